using System;
using System.Globalization;

namespace Sip.Messaging
{
    public sealed class ValueVia : HeaderValue
    {
        private string transport;
        private string host;
        private int port = -1;

        public ValueVia(string transport, string host)
            : base()
        {
            this.transport = transport;
            this.host = host;
        }

        public ValueVia(string value)
            : base(value)
        {
            string[] parts = name.Trim().Split(new char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 2)
            {
                throw new FormatException(value);
            }
            transport = parts[0].Substring(parts[0].LastIndexOf('/') + 1).Trim();
            string sentBy = parts[1].Trim();
            int colon = sentBy.LastIndexOf(':');
            if (colon > sentBy.LastIndexOf(']'))
            {
                port = int.Parse(sentBy.Substring(colon + 1), CultureInfo.InvariantCulture);
                sentBy = sentBy.Substring(0, colon);
            }
            host = sentBy;
        }

        public string Transport
        {
            get { return transport; }
        }

        public string Host
        {
            get { return host; }
        }

        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        public string Branch
        {
            get { return GetParameters().Get("branch"); }
            set { GetParameters().Set("branch", value); }
        }

        public string Received
        {
            get { return GetParameters().Get("received"); }
            set { GetParameters().Set("received", value); }
        }

        public override string ToString()
        {
            string text = "SIP/2.0/" + transport + " " + host;
            if (port > 0)
            {
                text += ":" + port.ToString(CultureInfo.InvariantCulture);
            }
            string parameters = GetParameters().ToString();
            return parameters.Length == 0 ? text : text + ";" + parameters;
        }
    }
}
