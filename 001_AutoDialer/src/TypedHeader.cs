using System.Collections.Generic;
using Sip.Messaging;

public abstract class TypedHeader<TValue> : HeaderField where TValue : HeaderValue
{
    private readonly HeaderValueList<TValue> holder = new HeaderValueList<TValue>();

    protected TypedHeader(string name)
        : base(name)
    {
    }

    public HeaderValueList<TValue> GetHolder()
    {
        return holder;
    }

    public TValue GetFirstValue()
    {
        return holder.Count == 0 ? null : holder[0];
    }

    public override string GetValue()
    {
        return string.Join(", ", holder.ConvertAll(delegate(TValue value) { return value.ToString(); }).ToArray());
    }

    internal override void Parse(string value)
    {
        holder.Clear();
        bool list = typeof(TValue) == typeof(ValueVia) || typeof(TValue) == typeof(ValueUri)
            || typeof(TValue) == typeof(ValueContact) || typeof(TValue) == typeof(ValueProxyAuthenticate);
        foreach (string item in list ? StringUtil.SplitList(value) : new string[] { value })
        {
            holder.Add(HeaderValue.FromString<TValue>(item));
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
