using System;

public sealed class SecondaryChannel : ReceivedMessageEventArgs<SipMessage>
{
    public SecondaryChannel(string rawMessage, System.Net.IPEndPoint endPoint) : base(rawMessage, endPoint)
    {
        try
        {
            SetMessage(new SipMessage(rawMessage));
        }
        catch (Exception exception)
        {
            SetError(exception);
        }
    }
}
