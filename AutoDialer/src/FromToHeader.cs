using Sip;
using Sip.Messaging;

public sealed class FromToHeader : TypedHeader<ValueFromTo>
{
    public FromToHeader(string name, SipUri uri, string tag)
        : base(name)
    {
        GetValueList().Add(new ValueFromTo(uri, tag));
    }

    internal FromToHeader(string name)
        : base(name)
    {
    }

    public SipUri GetUri()
    {
        return GetFirstValue().Uri;
    }

    public string GetTag()
    {
        return GetFirstValue().Tag;
    }
}
