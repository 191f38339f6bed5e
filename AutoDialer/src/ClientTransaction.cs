using System;
using System.Net;
using System.Threading;

// An RFC 3261 client transaction over UDP: sends the request again until an answer comes (an INVITE only
// until a provisional one), gives up after 64*T1, and acknowledges a final non-2xx answer to an INVITE.
internal sealed class ClientTransaction
{
    private const int T1 = 500;
    private const int T2 = 4000;

    private readonly SipCall owner;
    private readonly SipTransport transport;
    private readonly SipMessage2 request;
    private readonly IPEndPoint remoteEndPoint;
    private readonly bool isInvite;
    private readonly string key;
    private readonly object sync = new object();
    private Timer timer;
    private int interval = T1;
    private int elapsed;
    private bool provisional;
    private int finalStatus;
    private SipMessage2 ack;

    public ClientTransaction(SipCall owner, SipTransport transport, SipMessage2 request, IPEndPoint remoteEndPoint)
    {
        this.owner = owner;
        this.transport = transport;
        this.request = (SipMessage2)request.Clone();
        this.remoteEndPoint = remoteEndPoint;
        this.isInvite = SipMethodUtil.IsInvite(request);
        this.key = GetKey(request.Via.Branch, request.CSeq.GetMethod());
    }

    public static string GetKey(string branch, string method)
    {
        return branch + " " + method.ToUpperInvariant();
    }

    public string GetKey()
    {
        return key;
    }

    public SipCall GetOwner()
    {
        return owner;
    }

    public void Start()
    {
        lock (sync)
        {
            transport.BeginSend(request, remoteEndPoint, null, null);
            timer = new Timer(OnTimer, null, T1, Timeout.Infinite);
        }
    }

    // Whether the response goes on to the call: a repeated final answer does not, save a 2xx to an INVITE
    // (each one needs its ACK from the call).
    public bool Process(SipMessage response)
    {
        lock (sync)
        {
            int code = response.StatusCode;
            if (code < 200)
            {
                provisional = true;
                if (isInvite)
                {
                    Stop();
                }
                return finalStatus == 0;
            }
            bool first = finalStatus == 0;
            finalStatus = code;
            Stop();
            if (isInvite && code >= 300)
            {
                if (ack == null)
                {
                    ack = CreateRequest(request, "ACK", response.Headers.GetTo());
                }
                transport.BeginSend(ack, remoteEndPoint, null, null);
            }
            return first || (isInvite && code < 300);
        }
    }

    public void Dispose()
    {
        lock (sync)
        {
            Stop();
        }
    }

    // An ACK or CANCEL for an INVITE: its Request-URI, top Via, From, Call-ID, CSeq number and Route.
    internal static SipMessage2 CreateRequest(SipMessage2 invite, string method, FromToHeader to)
    {
        SipMessage2 result = new SipMessage2(method, invite.RequestUri.Clone());
        result.Headers.AddAll(new HeaderField[] { invite.Headers.GetVia(), new NumericHeader("Max-Forwards", 70),
            invite.Headers.GetFrom(), to, invite.CallId, new CSeqHeader2(invite.CSeq.GetNumber(), method) });
        result.Headers.AddAll(invite.Headers.FindByName<UriHeader>("Route"));
        result.Headers.AddAll(new HeaderField[] { new NumericHeader("Content-Length", 0) });
        return result;
    }

    private void OnTimer(object state)
    {
        lock (sync)
        {
            if (timer == null)
            {
                return;
            }
            elapsed += interval;
            if (elapsed < 64 * T1)
            {
                transport.BeginSend(request, remoteEndPoint, null, null);
                interval = isInvite ? interval * 2 : (provisional ? T2 : Math.Min(interval * 2, T2));
                interval = Math.Min(interval, 64 * T1 - elapsed);
                timer.Change(interval, Timeout.Infinite);
                return;
            }
            Stop();
        }
        owner.OnTimeout();
    }

    private void Stop()
    {
        if (timer != null)
        {
            timer.Dispose();
            timer = null;
        }
    }
}
