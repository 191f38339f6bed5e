using Sip.Messaging;

public sealed class CSeqHeader2 : TypedHeader<ValueCSeq>
{
    public CSeqHeader2(int number, string method)
        : base("CSeq")
    {
        GetValueList().Add(new ValueCSeq(number, method));
    }

    internal CSeqHeader2(string name)
        : base(name)
    {
    }

    public int GetNumber()
    {
        return GetFirstValue().Number;
    }

    public void SetNumber(int number)
    {
        GetFirstValue().Number = number;
    }

    public string GetMethod()
    {
        return GetFirstValue().Method;
    }
}
