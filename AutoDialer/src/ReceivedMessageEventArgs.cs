using System;
using System.Net;

// A message received by a transport: where it came from, and the parsed message or the parse error.
public abstract class ReceivedMessageEventArgs<T> : EventArgs where T : SipMessage3
{
    private readonly IPEndPoint remoteEndPoint;
    private T message;
    private Exception error;

    protected ReceivedMessageEventArgs(string rawMessage, IPEndPoint endPoint)
    {
        this.remoteEndPoint = endPoint;
    }

    public IPEndPoint RemoteEndPoint
    {
        get { return remoteEndPoint; }
    }

    public T Message
    {
        get { return message; }
    }

    public Exception Error
    {
        get { return error; }
    }

    protected void SetMessage(T value)
    {
        message = value;
    }

    protected void SetError(Exception value)
    {
        error = value;
    }
}
