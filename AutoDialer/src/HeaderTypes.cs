using Sip;
using Sip.Messaging;

using System;

public sealed class NumericHeader : TypedHeader<ValueNumeric>
{
    public NumericHeader(string name, int number)
        : base(name)
    {
        GetValueList().Add(new ValueNumeric(number));
    }

    internal NumericHeader(string name)
        : this(name, -1)
    {
    }

    public int Value
    {
        get { return GetFirstValue().Value; }
        set { GetFirstValue().Value = value; }
    }
}

public sealed class ProxyAuthenticateHeader : TypedHeader<ValueProxyAuthenticate>
{
    public ProxyAuthenticateHeader(string name)
        : base(name)
    {
    }

    public string Algorithm
    {
        get { return GetParameterByName(ResourceKeys.Get(2017999640)); }
    }

    public string Realm
    {
        get { return GetParameterByName(ResourceKeys.Get(2017999731)); }
    }

    public string Nonce
    {
        get { return GetParameterByName(ResourceKeys.Get(2017999743)); }
    }

    public string Opaque
    {
        get { return GetParameterByName(ResourceKeys.Get(2018000762)); }
    }

    public string Qop
    {
        get { return GetParameterByName(ResourceKeys.Get(2017999671)); }
    }

    private string GetParameterByName(string paramName)
    {
        ValueProxyAuthenticate[] valueProxyAuthenticates = GetValueList().GetValues();

        foreach (ValueProxyAuthenticate valueProxyAuthenticate in valueProxyAuthenticates)
        {
            if (valueProxyAuthenticate != null
                && !string.IsNullOrEmpty(valueProxyAuthenticate.Name)
                && valueProxyAuthenticate.Name.Trim().ToLower() == paramName.Trim().ToLower())
            {
                return valueProxyAuthenticate.Data;
            }
        }

        return null;
    }
}

public sealed class UriHeader : TypedHeader<ValueUri>
{
    public UriHeader(string name, SipUri uri)
        : base(name)
    {
        GetValueList().Add(new ValueUri(uri));
    }

    internal UriHeader(string name)
        : base(name)
    {
    }

    public SipUri Uri
    {
        get { return GetFirstValue().Uri; }
    }
}

public sealed class TextHeader : TypedHeader<ValueText>
{
    public TextHeader(string name, string value)
        : base(name)
    {
        GetValueList().Add(new ValueText(value));
    }

    internal TextHeader(string name)
        : base(name)
    {
    }

    public string Text
    {
        get { return GetFirstValue().Value; }
        set { GetFirstValue().Value = value; }
    }
}

public sealed class ViaHeader : TypedHeader<ValueVia>
{
    #region Public constructors

    public ViaHeader(string transport, string host)
        : this(transport, host, -1, null)
    {
    }

    public ViaHeader(string transport, System.Net.IPEndPoint endPoint)
        : this(transport, StringUtil.GetDotNotationIpAddress(endPoint.Address), endPoint.Port, null)
    {
    }

    public ViaHeader(string transport, string host, int port, string branch)
        : this(ResourceKeys.Get(2018000364))
    {
        ArgumentGuard3.ArgumentNotNullOrEmpty(transport);
        ArgumentGuard3.ArgumentValidNotNull(host, ResourceKeys.Get(2018000745));

        // Create the header.
        GetValueList().Add(new ValueVia(transport, host));

        SetBranch(string.IsNullOrEmpty(branch) ? StringUtil.GenerateBranch() : branch);
        SetPort(port);
    }

    internal ViaHeader(string name)
        : base(name)
    {
    }

    #endregion

    #region Public methods

    public string Transport
    {
        get { return GetFirstValue().Transport; }
    }

    public string Host
    {
        get { return GetFirstValue().Host; }
    }

    public int Port
    {
        get { return GetFirstValue().Port; }
    }

    public void SetPort(int port)
    {
        GetFirstValue().Port = port;
    }

    public string Branch
    {
        get { return GetFirstValue().Branch; }
    }

    public void SetBranch(string branch)
    {
        GetFirstValue().Branch = branch;
    }

    public string Received
    {
        get { return GetFirstValue().Received; }
    }

    public void SetReceived(string received)
    {
        GetFirstValue().Received = received;
    }

    #endregion
}
