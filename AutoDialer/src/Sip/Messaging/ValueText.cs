namespace Sip.Messaging
{
    public sealed class ValueText : HeaderValue
    {
        private string text;

        public ValueText(string value)
            : base()
        {
            text = value == null ? string.Empty : value.Trim();
        }

        public string Value
        {
            get { return text; }
            set { text = value; }
        }

        public override string ToString()
        {
            return text ?? string.Empty;
        }
    }
}
