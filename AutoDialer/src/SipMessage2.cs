using System;
using Sip;

// A SIP request.
public sealed class SipMessage2 : SipMessage3
{
    private string method;
    private SipUri requestUri;

    public SipMessage2(string serializedMessage)
        : base(serializedMessage)
    {
    }

    public SipMessage2(string method, SipUri requestUri)
        : base()
    {
        ArgumentGuard3.ArgumentNotNullOrEmpty(method);
        ArgumentGuard3.ArgumentNotNull(requestUri, "requestUri");
        this.method = method;
        this.requestUri = requestUri;
    }

    public string Method
    {
        get { return method; }
    }

    public SipUri RequestUri
    {
        get { return requestUri; }
    }

    protected override string StartLine
    {
        get { return method + " " + requestUri + " SIP/2.0"; }
    }

    protected override void SetStartLine(string startLine)
    {
        string[] parts = startLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length != 3 || !parts[2].StartsWith("SIP/", StringComparison.Ordinal))
        {
            throw new SipMessageException(ErrorMessages.InvalidSerializedMessage);
        }
        method = parts[0];
        requestUri = SipUri.Parse(parts[1]);
    }

    public override SipMessage3 Clone()
    {
        return new SipMessage2(ToString());
    }

    // A response with the request's Via, From, To, Call-ID and CSeq.
    public SipMessage CreateResponse(int statusCode)
    {
        SipMessage response = new SipMessage(statusCode, SipUtil.GetReason(statusCode));
        foreach (string name in new string[] { "Via", "From", "To", "Call-ID", "CSeq" })
        {
            foreach (HeaderField header in Headers.FindByName<HeaderField>(name))
            {
                response.Headers.AddAll(new HeaderField[] { HeaderCollection.Create(header.Name, header.GetValue()) });
            }
        }
        response.Headers.AddAll(new HeaderField[] { new NumericHeader("Content-Length", 0) });
        return response;
    }
}
