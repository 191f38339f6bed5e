using System;
using System.Net;
using System.Text;

public abstract class SipTransport
{
    private event EventHandler<PrimaryChannel> requestReceived;
    private event EventHandler<SecondaryChannel> responseReceived;

    public void AddRequestHandler(EventHandler<PrimaryChannel> handler)
    {
        requestReceived += handler;
    }

    public void AddResponseHandler(EventHandler<SecondaryChannel> handler)
    {
        responseReceived += handler;
    }

    // The transport's name in a Via header ("UDP").
    public abstract string GetTransportName();

    public abstract IPEndPoint GetLocalEndPoint();

    public abstract void BeginSend(SipMessage3 message, IPEndPoint remoteEndPoint, AsyncCallback callback, object state);

    protected void OnReceived(byte[] data, int count, IPEndPoint remoteEndPoint)
    {
        string text = Encoding.UTF8.GetString(data, 0, count);
        if (text.Trim().Length == 0)
        {
            return;
        }
        if (text.StartsWith("SIP/", StringComparison.Ordinal))
        {
            EventHandler<SecondaryChannel> handler = responseReceived;
            if (handler != null)
            {
                handler(this, new SecondaryChannel(text, remoteEndPoint));
            }
        }
        else
        {
            EventHandler<PrimaryChannel> handler = requestReceived;
            if (handler != null)
            {
                handler(this, new PrimaryChannel(text, remoteEndPoint));
            }
        }
    }
}
