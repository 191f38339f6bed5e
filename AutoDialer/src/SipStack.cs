/*
 * Brings up a SIP endpoint on the first free UDP port and sends each incoming message either to
 * existing dialogs or to subscriber events. The transport calls OnTransportRequest and
 * OnTransportResponse. Those try CallManager first, and they raise the Received events for errored
 * or invalid messages and the Forwarded events for valid messages no dialog claimed. Handlers are
 * added and removed through lock-free compare-and-swap updates of the delegate fields.
 */
using System;
using System.Net.Sockets;
using System.Threading;

public sealed class SipStack
{
    /// <summary>
    /// Each field is changed only through UpdateHandler and read once per raise.
    /// </summary>
    private EventHandler<PrimaryChannel> requestReceived;
    private EventHandler<SecondaryChannel> responseReceived;
    private EventHandler<PrimaryChannel> requestForwarded;
    private EventHandler<SecondaryChannel> responseForwarded;
    private readonly SipTransport transport;
    private readonly SessionContext media;
    private readonly CallManager dialogs;

    public SipStack()
    {
        // Tries even ports only, from 5060 upward; a SocketException moves to the next one. If
        // 5060 and 5062 are taken, 5064 is used, and 65534 is the last port tried.
        for (int port = 5060; port < 65535; port += 2)
        {
            try
            {
                this.transport = new UdpTransport(port);
            }
            catch (SocketException)
            {
                continue;
            }
            break;
        }
        if (this.transport == null)
        {
            throw new InvalidOperationException(ResourceKeys.Get(2017994013));
        }

        // When wiring fails, the media context is closed if it was already created and the
        // exception is rethrown.
        try
        {
            this.transport.AddRequestHandler(new EventHandler<PrimaryChannel>(this.OnTransportRequest));
            this.transport.AddResponseHandler(new EventHandler<SecondaryChannel>(this.OnTransportResponse));
            this.media = new SessionContext();
            this.dialogs = new CallManager(this);
        }
        catch
        {
            SessionContext context = this.Media;
            if (context != null)
            {
                context.Close();
            }
            throw;
        }
    }

    public SipTransport Transport
    {
        get
        {
            return this.transport;
        }
    }

    public SessionContext Media
    {
        get
        {
            return this.media;
        }
    }

    public CallManager Dialogs
    {
        get
        {
            return this.dialogs;
        }
    }

    public void AddRequestReceivedHandler(EventHandler<PrimaryChannel> handler)
    {
        UpdateHandler(ref this.requestReceived, handler, true);
    }

    public void RemoveRequestReceivedHandler(EventHandler<PrimaryChannel> handler)
    {
        UpdateHandler(ref this.requestReceived, handler, false);
    }

    public void AddResponseReceivedHandler(EventHandler<SecondaryChannel> handler)
    {
        UpdateHandler(ref this.responseReceived, handler, true);
    }

    public void RemoveResponseReceivedHandler(EventHandler<SecondaryChannel> handler)
    {
        UpdateHandler(ref this.responseReceived, handler, false);
    }

    public void AddRequestForwardedHandler(EventHandler<PrimaryChannel> handler)
    {
        UpdateHandler(ref this.requestForwarded, handler, true);
    }

    public void RemoveRequestForwardedHandler(EventHandler<PrimaryChannel> handler)
    {
        UpdateHandler(ref this.requestForwarded, handler, false);
    }

    public void AddResponseForwardedHandler(EventHandler<SecondaryChannel> handler)
    {
        UpdateHandler(ref this.responseForwarded, handler, true);
    }

    public void RemoveResponseForwardedHandler(EventHandler<SecondaryChannel> handler)
    {
        UpdateHandler(ref this.responseForwarded, handler, false);
    }

    /// <summary>
    /// Builds the new delegate from a snapshot and writes it only if the field still holds that
    /// snapshot. Otherwise it retries with the value it found, so concurrent adds or removes are
    /// not lost.
    /// </summary>
    private static void UpdateHandler<T>(ref EventHandler<T> field, EventHandler<T> handler, bool add)
    {
        EventHandler<T> current = field;
        EventHandler<T> original;
        do
        {
            original = current;
            EventHandler<T> updated = add
                ? (EventHandler<T>)Delegate.Combine(original, handler)
                : (EventHandler<T>)Delegate.Remove(original, handler);
            current = Interlocked.CompareExchange(ref field, updated, original);
        }
        while (current != original);
    }

    protected void OnRequestReceived(PrimaryChannel e)
    {
        EventRaiser.Raise(this.requestReceived, this, e);
    }

    protected void OnResponseReceived(SecondaryChannel e)
    {
        EventRaiser.Raise(this.responseReceived, this, e);
    }

    protected void OnResponseForwarded(SecondaryChannel e)
    {
        EventRaiser.Raise(this.responseForwarded, this, e);
    }

    protected void OnRequestForwarded(PrimaryChannel e)
    {
        EventRaiser.Raise(this.requestForwarded, this, e);
    }

    /// <summary>
    /// Ignores messages that are null or that did not come from a SipTransport.
    /// </summary>
    private void OnTransportRequest(object sender, PrimaryChannel e)
    {
        if (e.Message == null)
        {
            return;
        }
        SipTransport source = sender as SipTransport;
        if (source == null)
        {
            return;
        }
        // Requests with a transport error or that fail IsValid go to RequestReceived without
        // dialog dispatch or a reply.
        if (e.Error != null || !e.Message.IsValid)
        {
            this.OnRequestReceived(e);
            return;
        }
        // A request claimed by an existing dialog is finished here.
        if (this.Dialogs.TryDispatchRequest(e.Message, source, e.RemoteEndPoint))
        {
            return;
        }
        // Unclaimed requests other than INVITE and ACK get a CallDoesNotExist reply sent back to
        // the sender, with no event raised.
        if (!SipMethodUtil.IsInvite(e.Message) && !SipMethodUtil.IsAck(e.Message))
        {
            SipMessage response = e.Message.CreateResponse(SipUtil.CallDoesNotExist);
            source.BeginSend(response, e.RemoteEndPoint, null, null);
            return;
        }
        // Only an unclaimed INVITE or ACK reaches RequestForwarded subscribers.
        this.OnRequestForwarded(e);
    }

    /// <summary>
    /// Same order as requests: errored or invalid messages go to ResponseReceived, then dialog
    /// dispatch, then ResponseForwarded for everything unclaimed. Responses are never answered.
    /// </summary>
    private void OnTransportResponse(object sender, SecondaryChannel e)
    {
        SipMessage response = e.Message;
        if (response == null)
        {
            return;
        }
        if (e.Error != null || response != null && !response.IsValid)
        {
            this.OnResponseReceived(e);
            return;
        }
        if (this.Dialogs.TryDispatchResponse(response))
        {
            return;
        }
        this.OnResponseForwarded(e);
    }
}
