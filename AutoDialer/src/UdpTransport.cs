using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public sealed class UdpTransport : SipTransport
{
    private readonly Socket socket;

    // Binds the port on every address; throws SocketException when the port is taken.
    public UdpTransport(int port)
    {
        socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        try
        {
            // Mono turns SO_REUSEADDR on, which would let two programs share the port.
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
            socket.Bind(new IPEndPoint(IPAddress.Any, port));
        }
        catch
        {
            socket.Close();
            throw;
        }
        Thread thread = new Thread(Receive);
        thread.IsBackground = true;
        thread.Name = "SIP UDP " + port;
        thread.Start();
    }

    public override string GetTransportName()
    {
        return "UDP";
    }

    public override IPEndPoint GetLocalEndPoint()
    {
        return (IPEndPoint)socket.LocalEndPoint;
    }

    public override void BeginSend(SipMessage3 message, IPEndPoint remoteEndPoint, AsyncCallback callback, object state)
    {
        byte[] data = Encoding.UTF8.GetBytes(message.ToString());
        socket.BeginSendTo(data, 0, data.Length, SocketFlags.None, remoteEndPoint, delegate(IAsyncResult result)
        {
            try
            {
                socket.EndSendTo(result);
            }
            catch (Exception)
            {
            }
            if (callback != null)
            {
                callback(result);
            }
        }, state);
    }

    private void Receive()
    {
        byte[] buffer = new byte[65535];
        while (true)
        {
            EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
            int count;
            try
            {
                count = socket.ReceiveFrom(buffer, ref remote);
            }
            catch (SocketException)
            {
                continue;
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            try
            {
                OnReceived(buffer, count, (IPEndPoint)remote);
            }
            catch (Exception)
            {
            }
        }
    }
}
