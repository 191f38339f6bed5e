using System;

namespace Sip.Messaging
{
    // A name-addr value: ["display"] <uri> ;params, or addr-spec ;params.
    public class ValueUri : HeaderValue
    {
        private readonly SipUri uri;
        private readonly string displayName;

        public ValueUri(SipUri uri)
            : base()
        {
            this.uri = uri;
        }

        public ValueUri(string value)
            : base()
        {
            string text = value.Trim();
            string rest;
            int open = text.IndexOf('<');
            if (open >= 0)
            {
                int close = text.IndexOf('>', open);
                if (close < 0)
                {
                    throw new FormatException(value);
                }
                displayName = text.Substring(0, open).Trim();
                uri = SipUri.Parse(text.Substring(open + 1, close - open - 1));
                rest = text.Substring(close + 1);
            }
            else
            {
                int semicolon = text.IndexOf(';');
                uri = SipUri.Parse(semicolon < 0 ? text : text.Substring(0, semicolon));
                rest = semicolon < 0 ? string.Empty : text.Substring(semicolon);
            }
            SetParameters(new ValueExtensions(rest));
        }

        public SipUri Uri
        {
            get { return uri; }
        }

        public override string ToString()
        {
            string parameters = GetParameters().ToString();
            return (string.IsNullOrEmpty(displayName) ? string.Empty : displayName + " ") + "<" + uri + ">" +
                (parameters.Length == 0 ? string.Empty : ";" + parameters);
        }
    }
}
