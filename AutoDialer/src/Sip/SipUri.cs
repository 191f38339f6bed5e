using System;
using System.Globalization;
using Sip.Messaging;

namespace Sip
{
    public sealed class SipUri
    {
        private bool secure;
        private string user;
        private string host;
        private int port;
        private ValueExtensions parameters = new ValueExtensions();
        private string headers = string.Empty;

        public SipUri(string user, string host, int port)
        {
            this.user = user;
            this.host = host;
            this.port = port;
        }

        private SipUri()
        {
        }

        public bool Secure
        {
            get { return secure; }
            set { secure = value; }
        }

        public string User
        {
            get { return user; }
        }

        public int Port
        {
            get { return port; }
        }

        public ValueExtensions Parameters
        {
            get { return parameters; }
        }

        public string Headers
        {
            get { return headers; }
            set { headers = value ?? string.Empty; }
        }

        public string DestinationHost
        {
            get { return parameters.Get("maddr") ?? host; }
        }

        public static SipUri Parse(string text)
        {
            SipUri uri;
            if (!TryParse(text, out uri))
            {
                throw new FormatException("Not a SIP URI: " + text);
            }
            return uri;
        }

        public static bool TryParse(string text, out SipUri uri)
        {
            uri = null;
            if (text == null)
            {
                return false;
            }
            string rest = text.Trim().TrimStart('<').TrimEnd('>').Trim();
            SipUri result = new SipUri();
            if (rest.StartsWith("sips:", StringComparison.OrdinalIgnoreCase))
            {
                result.secure = true;
                rest = rest.Substring(5);
            }
            else if (rest.StartsWith("sip:", StringComparison.OrdinalIgnoreCase))
            {
                rest = rest.Substring(4);
            }
            else
            {
                return false;
            }

            int index = rest.IndexOf('?');
            if (index >= 0)
            {
                result.headers = rest.Substring(index + 1);
                rest = rest.Substring(0, index);
            }
            index = rest.IndexOf(';');
            if (index >= 0)
            {
                result.parameters = new ValueExtensions(rest.Substring(index + 1));
                rest = rest.Substring(0, index);
            }
            index = rest.LastIndexOf('@');
            if (index >= 0)
            {
                result.user = rest.Substring(0, index);
                rest = rest.Substring(index + 1);
            }

            index = rest.LastIndexOf(':');
            if (index > rest.LastIndexOf(']'))
            {
                if (!int.TryParse(rest.Substring(index + 1), NumberStyles.None, CultureInfo.InvariantCulture, out result.port))
                {
                    return false;
                }
                rest = rest.Substring(0, index);
            }
            result.host = rest;
            if (rest.Length == 0)
            {
                return false;
            }
            uri = result;
            return true;
        }

        public SipUri Clone()
        {
            return Parse(ToString());
        }

        public override string ToString()
        {
            string text = (secure ? "sips:" : "sip:") + (string.IsNullOrEmpty(user) ? string.Empty : user + "@") + host;
            if (port > 0)
            {
                text += ":" + port.ToString(CultureInfo.InvariantCulture);
            }
            if (parameters.Count > 0)
            {
                text += ";" + parameters;
            }
            if (headers.Length > 0)
            {
                text += "?" + headers;
            }
            return text;
        }
    }
}
