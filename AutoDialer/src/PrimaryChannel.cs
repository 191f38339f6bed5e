using System;
using System.Net;

public sealed class PrimaryChannel : ReceivedMessageEventArgs<SipMessage2>
{
    public PrimaryChannel(string rawMessage, IPEndPoint endPoint) : base(rawMessage, endPoint)
    {
        try
        {
            SetMessage(new SipMessage2(rawMessage));
            if (Message.Via.Host != endPoint.Address.ToString())
            {
                Message.Via.SetReceived(endPoint.Address.ToString());
            }
        }
        catch (Exception exception)
        {
            SetError(exception);
        }
    }
}
