using Sip;
using Sip.Messaging;

public sealed class ContactHeader : TypedHeader<ValueContact>
{
    public ContactHeader(SipUri uri)
        : base("Contact")
    {
        GetValueList().Add(new ValueContact(uri));
    }

    internal ContactHeader(string name)
        : base(name)
    {
    }

    public SipUri GetUri()
    {
        return GetFirstValue().Uri;
    }
}
