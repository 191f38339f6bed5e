using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Sip;

// One outgoing call through the account's SIP provider (CallManager.CreateCall, then Start), and its audio:
// G.711 in 20 ms RTP frames on a local port pair, to and from the address of the answer's SDP.
public sealed class SipCall : IDisposable
{
    private readonly CallManager manager;
    private readonly SipTransport transport;
    private readonly CallSettings account;
    private readonly SipMessage2 invite;
    private readonly IPEndPoint remoteEndPoint;
    private readonly IPAddress localAddress;
    private readonly UdpEndpointPair media;
    private readonly ProbeSession probe;
    private readonly RtpPacketFactory packets = new RtpPacketFactory();
    private readonly object sync = new object();
    private SipCallState state = SipCallState.Created;
    private int statusCode;
    private bool terminating;
    private bool cancelled;
    private volatile bool mediaClosed;
    private IPEndPoint mediaEndPoint;
    private int payloadType;
    private int volume = 1;
    private int eventType = -1;
    private long lastEvent = -1;
    private Timer removal;

    public event EventHandler<SipCallStateEventArgs> StateChanged;
    public event EventHandler<RtpPacket> RtpReceived;
    public event EventHandler<CharEventArgs> DtmfReceived;

    internal SipCall(CallManager manager, SipTransport transport, CallSettings account, string number)
    {
        this.manager = manager;
        this.transport = transport;
        this.account = account;
        string domain = account.GetDomain();
        invite = new SipMessage2("INVITE", SipUri.Parse("sip:" + number + "@" + domain));
        string proxy = account.GetProxy();
        if (!StringUtil.IsNullOrBlank(proxy))
        {
            SipUri route = SipUri.Parse(proxy.StartsWith("sip", StringComparison.OrdinalIgnoreCase) ? proxy : "sip:" + proxy);
            route.Parameters.Set("lr", null);
            invite.Headers.AddAll(new HeaderField[] { new UriHeader("Route", route) });
        }
        remoteEndPoint = SipEndpointResolver.GetRemoteEndPoint(invite);
        localAddress = GetLocalAddress(remoteEndPoint.Address);
        media = EndpointPairFactory.CreatePairFor(localAddress);

        invite.Headers.InsertAt(0, new ViaHeader(transport.GetTransportName(), GetLocalEndPoint()));
        invite.Headers.AddAll(new HeaderField[]
        {
            new NumericHeader("Max-Forwards", 70),
            new FromToHeader("From", SipUri.Parse("sip:" + account.GetUsername() + "@" + domain), StringUtil.NewToken()),
            new FromToHeader("To", invite.RequestUri.Clone(), null),
            new TextHeader("Call-ID", StringUtil.NewToken() + "@" + localAddress),
            new CSeqHeader2(StringUtil.RandomSequenceNumber(), "INVITE"),
            new ContactHeader(new SipUri(account.GetUsername(), localAddress.ToString(), GetLocalEndPoint().Port))
        });
        invite.SetBody(CreateOffer(), "application/sdp");
        probe = new ProbeSession(this);
    }

    public SipCallState GetState()
    {
        return state;
    }

    // The final status code of the INVITE (200 when answered; 408 when nothing answered); 0 before.
    public int GetStatusCode()
    {
        return statusCode;
    }

    public SipMessage2 GetRequest()
    {
        return invite;
    }

    public SipTransport GetTransport()
    {
        return transport;
    }

    public IPEndPoint GetRemoteEndPoint()
    {
        return remoteEndPoint;
    }

    public IPEndPoint GetLocalEndPoint()
    {
        return new IPEndPoint(localAddress, transport.GetLocalEndPoint().Port);
    }

    public VoicePrompt[] GetCredentials()
    {
        string realm = StringUtil.IsNullOrBlank(account.GetAuthRealm()) ? ResourceKeys.Get(2018011803) : account.GetAuthRealm();
        return new VoicePrompt[] { new VoicePrompt(account.GetUsername(), account.GetPassword(), realm) };
    }

    public void Start()
    {
        Run(delegate
        {
            if (state == SipCallState.Created)
            {
                state = SipCallState.Calling;
                SendRequest(invite);
            }
        });
    }

    public void SendRequest(SipMessage2 request)
    {
        manager.Send(this, request, remoteEndPoint);
    }

    // Hangs up: CANCEL before the answer (once the far end has sent a provisional answer), BYE after it.
    public void Terminate()
    {
        Run(delegate
        {
            if (terminating || state == SipCallState.Terminated)
            {
                return;
            }
            terminating = true;
            if (state == SipCallState.Connected)
            {
                SendBye();
            }
            else if (state == SipCallState.Proceeding || state == SipCallState.Ringing)
            {
                SendCancel();
            }
            else if (state == SipCallState.Created)
            {
                SetTerminated(0);
            }
        });
    }

    // Sends one frame of 16-bit 8 kHz samples (160 for 20 ms) G.711-encoded as the answer chose.
    public void SendAudio(short[] samples)
    {
        IPEndPoint target = mediaEndPoint;
        if (target == null || mediaClosed)
        {
            return;
        }
        if (volume != 1)
        {
            samples = Array.ConvertAll(samples, sample => (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, sample * volume)));
        }
        byte[] data = packets.Create(G711.Encode(samples, payloadType), (uint)payloadType).ToBytes();
        try
        {
            media.GetRtpClient().Send(data, data.Length, target);
        }
        catch (Exception)
        {
        }
    }

    // The factor the samples sent are scaled by: 0 silent, 1 as they are.
    public void SetVolume(int value)
    {
        volume = value;
    }

    public void Dispose()
    {
        CloseMedia();
        manager.Remove(this);
    }

    internal void OnResponse(SipMessage response)
    {
        Run(delegate
        {
            int code = response.StatusCode;
            string method = response.CSeq.GetMethod();
            if (SipMethodUtil.IsBye(method))
            {
                SetTerminated(statusCode);
                return;
            }
            if (!string.Equals(method, invite.Method, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            try
            {
                probe.Process(response);
            }
            catch (Exception)
            {
            }
            if (code < 200)
            {
                SipCallState next = code > SipUtil.Trying ? SipCallState.Ringing : SipCallState.Proceeding;
                if (state < next)
                {
                    state = next;
                }
                if (terminating && !cancelled)
                {
                    SendCancel();
                }
            }
            else if (code < 300)
            {
                if (state < SipCallState.Connected)
                {
                    statusCode = code;
                    StartMedia(probe.GetAnswer());
                    state = SipCallState.Connected;
                    if (terminating)
                    {
                        SendBye();
                    }
                }
            }
            else if (!SipUtil.IsAuthenticationRequired(response) || probe.GetState() == ProbeState.Failed)
            {
                SetTerminated(code);
            }
        });
    }

    internal bool OnRequest(SipMessage2 request, SipTransport source, IPEndPoint endPoint)
    {
        if (SipMethodUtil.IsAck(request))
        {
            return true;
        }
        if (!SipMethodUtil.IsBye(request.Method))
        {
            return false;
        }
        source.BeginSend(request.CreateResponse(200), endPoint, null, null);
        Run(delegate { SetTerminated(statusCode); });
        return true;
    }

    internal void OnTimeout()
    {
        Run(delegate { SetTerminated(statusCode == 0 ? 408 : statusCode); });
    }

    // Does the work under the lock and tells StateChanged of the change it made, still under it: the changes are told in their order.
    private void Run(ThreadStart work)
    {
        lock (sync)
        {
            SipCallState before = state;
            work();
            EventHandler<SipCallStateEventArgs> handler = StateChanged;
            if (before != state && handler != null)
            {
                handler(this, new SipCallStateEventArgs(before, state));
            }
        }
    }

    private void SetTerminated(int code)
    {
        if (state == SipCallState.Terminated)
        {
            return;
        }
        statusCode = code;
        state = SipCallState.Terminated;
        CloseMedia();
        removal = new Timer(delegate { manager.Remove(this); }, null, 32000, Timeout.Infinite);
    }

    private void SendCancel()
    {
        cancelled = true;
        SendRequest(ClientTransaction.CreateRequest(invite, "CANCEL", invite.Headers.GetTo()));
    }

    private void SendBye()
    {
        SipMessage2 bye = probe.GetDialog().BuildRequest("BYE");
        bye.Headers.InsertAt(0, new ViaHeader(transport.GetTransportName(), GetLocalEndPoint()));
        bye.Headers.InsertAt(1, new NumericHeader("Max-Forwards", 70));
        bye.Headers.AddAll(new HeaderField[] { new NumericHeader("Content-Length", 0) });
        manager.Send(this, bye, SipEndpointResolver.GetRemoteEndPoint(bye));
    }

    private string CreateOffer()
    {
        NetAddress address = (NetAddress)localAddress;
        MenuChoice[] formats = new MenuChoice[] { MenuChoice.Pcmu, MenuChoice.Pcma, MenuChoice.TelephoneEvent };
        EntryList entries = new EntryList();
        entries.Add(new ConfigEntry("v", "0"));
        entries.Add(new SessionRecord(address));
        entries.Add(new ConfigEntry("s", "-"));
        entries.Add(new AddressRecord(address));
        entries.Add(new NumberRange());
        entries.Add(new DialRule(media.GetRtpEndpoint().Port, formats));
        foreach (MenuChoice format in formats)
        {
            entries.Add(new HostEndpoint(format));
        }
        return new DialogScript(entries).ToString();
    }

    private void StartMedia(DialogScript answer)
    {
        if (answer == null || mediaClosed)
        {
            return;
        }
        foreach (int format in answer.GetFormats())
        {
            if (format == MenuChoice.Pcmu.GetPayloadType() || format == MenuChoice.Pcma.GetPayloadType())
            {
                payloadType = format;
                break;
            }
        }
        eventType = answer.GetFormat("telephone-event");
        mediaEndPoint = answer.GetEndPoint();
        Thread thread = new Thread(ReceiveMedia);
        thread.IsBackground = true;
        thread.Name = "RTP " + media.GetRtpEndpoint().Port;
        thread.Start();
    }

    private void ReceiveMedia()
    {
        while (!mediaClosed)
        {
            try
            {
                IPEndPoint from = null;
                RtpPacket packet = packets.Parse(media.GetRtpClient().Receive(ref from));
                if (packet == null)
                {
                    continue;
                }
                DtmfTone tone = (int)packet.GetPayloadType() == eventType ? packets.Decode(packet) : null;
                EventHandler<CharEventArgs> dtmf = DtmfReceived;
                if (tone != null && packet.GetTimestamp() != lastEvent && dtmf != null)
                {
                    lastEvent = packet.GetTimestamp();
                    dtmf(this, new CharEventArgs(tone.GetSymbol()));
                }
                EventHandler<RtpPacket> received = RtpReceived;
                if (received != null)
                {
                    received(this, packet);
                }
            }
            catch (Exception)
            {
            }
        }
    }

    private void CloseMedia()
    {
        if (mediaClosed)
        {
            return;
        }
        mediaClosed = true;
        media.GetRtpClient().Close();
        media.GetRtcpClient().Close();
    }

    private static IPAddress GetLocalAddress(IPAddress remote)
    {
        using (Socket socket = new Socket(remote.AddressFamily, SocketType.Dgram, ProtocolType.Udp))
        {
            socket.Connect(remote, 9);
            return ((IPEndPoint)socket.LocalEndPoint).Address;
        }
    }

    private CallMonitor mediaSink;
    private AudioChannel mediaSource;

    // The media sink: audio sent to the far end.
    internal CallMonitor GetMediaSink()
    {
        lock (sync)
        {
            return mediaSink ?? (mediaSink = new CallMonitor(SendAudio));
        }
    }

    // The media source: audio received from the far end.
    internal AudioChannel GetMediaSource()
    {
        lock (sync)
        {
            if (mediaSource == null)
            {
                mediaSource = new AudioChannel();
                RtpReceived += delegate (object sender, RtpPacket packet)
                {
                    int type = (int)packet.GetPayloadType();
                    if (type == MenuChoice.Pcmu.GetPayloadType() || type == MenuChoice.Pcma.GetPayloadType())
                    {
                        mediaSource.Write(G711.Decode(packet.GetPayload(), type));
                    }
                };
            }
            return mediaSource;
        }
    }
}
