using System;

public sealed class SecondaryChannel : cq<SipMessage>
{
    public SecondaryChannel(string rawMessage, System.Net.IPEndPoint endPoint) : base(rawMessage, endPoint)
    {
        try
        {
            acl(new SipMessage(rawMessage));
        }
        catch (Exception exception)
        {
            acf(exception);
        }
    }
}
