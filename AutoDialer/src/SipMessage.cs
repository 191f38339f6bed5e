using System;
using System.Globalization;

// A SIP response.
public sealed class SipMessage : SipMessage3
{
    private int statusCode;
    private string reason;

    public SipMessage(string serializedMessage)
        : base(serializedMessage)
    {
    }

    internal SipMessage(int statusCode, string reason)
        : base()
    {
        this.statusCode = statusCode;
        this.reason = reason;
    }

    public int StatusCode
    {
        get { return statusCode; }
    }

    protected override string StartLine
    {
        get { return "SIP/2.0 " + statusCode.ToString(CultureInfo.InvariantCulture) + " " + reason; }
    }

    protected override void SetStartLine(string startLine)
    {
        string[] parts = startLine.Split(new char[] { ' ' }, 3);
        if (parts.Length < 2 || !parts[0].StartsWith("SIP/", StringComparison.Ordinal) ||
            !int.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out statusCode))
        {
            throw new SipMessageException(ErrorMessages.InvalidSerializedMessage);
        }
        reason = parts.Length > 2 ? parts[2] : string.Empty;
    }

    public override SipMessage3 Clone()
    {
        return new SipMessage(ToString());
    }
}
