namespace Sip.Messaging
{
    public sealed class ValueContact : ValueUri
    {
        public ValueContact(SipUri uri)
            : base(uri)
        {
        }

        public ValueContact(string value)
            : base(value)
        {
        }
    }
}
