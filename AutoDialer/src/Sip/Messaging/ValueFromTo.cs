namespace Sip.Messaging
{
    public sealed class ValueFromTo : ValueUri
    {
        public ValueFromTo(SipUri uri, string tag)
            : base(uri)
        {
            if (!string.IsNullOrEmpty(tag))
            {
                GetParameters().Set("tag", tag);
            }
        }

        public ValueFromTo(string value)
            : base(value)
        {
        }

        public string Tag
        {
            get { return GetParameters().Get("tag"); }
        }
    }
}
