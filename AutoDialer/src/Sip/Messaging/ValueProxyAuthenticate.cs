using System;

namespace Sip.Messaging
{
    // One name=value item of a digest challenge or answer; the first item carries the scheme.
    public sealed class ValueProxyAuthenticate : HeaderValue
    {
        private const string Scheme = "Digest ";
        private readonly string data;
        private readonly bool hasScheme;

        public ValueProxyAuthenticate(string name, string data)
            : this(name, data, false)
        {
        }

        public ValueProxyAuthenticate(string name, string data, bool hasScheme)
            : base()
        {
            this.name = name;
            this.data = data;
            this.hasScheme = hasScheme;
        }

        public ValueProxyAuthenticate(string value)
            : base()
        {
            string text = value.Trim();
            if (text.StartsWith(Scheme, StringComparison.OrdinalIgnoreCase))
            {
                hasScheme = true;
                text = text.Substring(Scheme.Length).Trim();
            }
            int equals = text.IndexOf('=');
            name = equals < 0 ? text : text.Substring(0, equals).Trim();
            data = equals < 0 ? string.Empty : text.Substring(equals + 1).Trim();
        }

        public string Name
        {
            get { return name; }
        }

        public string Data
        {
            get { return data; }
        }

        public override string ToString()
        {
            return (hasScheme ? Scheme : string.Empty) + name + "=" + data;
        }
    }
}
