using System.Collections.Generic;
using Sip.Messaging;

public abstract class TypedHeader<TValue> : HeaderField where TValue : HeaderValue
{
    private readonly HeaderValueList<TValue> values = new HeaderValueList<TValue>();

    protected TypedHeader(string name)
        : base(name)
    {
    }

    public HeaderValueList<TValue> GetValueList()
    {
        return values;
    }

    public TValue GetFirstValue()
    {
        return values.Count == 0 ? null : values[0];
    }

    public override string GetValue()
    {
        return string.Join(", ", values.ConvertAll(delegate(TValue value) { return value.ToString(); }).ToArray());
    }

    internal override void Parse(string value)
    {
        values.Clear();
        bool isList = typeof(TValue) == typeof(ValueVia) || typeof(TValue) == typeof(ValueUri)
            || typeof(TValue) == typeof(ValueContact) || typeof(TValue) == typeof(ValueProxyAuthenticate);
        foreach (string item in isList ? StringUtil.SplitList(value) : new string[] { value })
        {
            values.Add(HeaderValue.FromString<TValue>(item));
        }
    }
}

public sealed class HeaderValueList<TValue> : List<TValue> where TValue : HeaderValue
{
    public TValue[] GetValues()
    {
        return ToArray();
    }
}
