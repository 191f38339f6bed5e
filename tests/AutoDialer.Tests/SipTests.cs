using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

public class SipTests
{
    // One stack per process, as the program keeps one (it binds 5060 or the next free even port).
    private static readonly SipStack Stack = new SipStack();

    [Theory]
    [InlineData(null, null, "secret", 200)]
    [InlineData("401 Unauthorized", "WWW-Authenticate:", "secret", 200)]
    [InlineData("401 Unauthorized", "WWW-Authenticate:", "wrong", 403)]
    [InlineData("407 Proxy Authentication Required", "Proxy-Authenticate:", "secret", 200)]
    public void CallToSippEndsAsTheProviderAnswers(string challenge, string header, string password, int status)
    {
        int port = Sipp.FreePort();
        Process sipp = Sipp.Start(challenge == null ? "-sn uas" : "-sf \"" + WriteScenario(challenge, header) + "\"", port, 1);
        try
        {
            CallSettings account = new CallSettings("sipp");
            account.SetDomain("127.0.0.1:" + port);
            account.SetUsername("alice");
            account.SetPassword(password);
            account.SetAuthRealm(challenge == null ? null : "sipp.test");
            SipCall call = Stack.Dialogs.CreateCall(account, "100");
            List<SipCallState> states = new List<SipCallState>();
            StringBuilder keys = new StringBuilder();
            int echoed = 0;
            call.StateChanged += delegate(object sender, SipCallStateEventArgs e) { lock (states) states.Add(e.GetNewState()); };
            call.DtmfReceived += delegate(object sender, CharEventArgs e) { lock (keys) keys.Append(e.GetSymbol()); };
            call.RtpReceived += delegate(object sender, RtpPacket e) { if (e.GetPayloadType() == 0) Interlocked.Increment(ref echoed); };

            Assert.Matches(new Regex("^v=0\r\no=\\S+ \\d+ \\d+ IN IP4 127\\.0\\.0\\.1\r\ns=\\S+\r\nc=IN IP4 127\\.0\\.0\\.1\r\nt=0 0\r\n" +
                "m=audio \\d+ RTP/AVP 0 8 101\r\na=rtpmap:0 PCMU/8000\r\na=rtpmap:8 PCMA/8000\r\na=rtpmap:101 telephone-event/8000\r\n$"),
                call.GetRequest().Body);
            call.Start();
            Assert.True(WaitFor(delegate { return call.GetState() >= SipCallState.Connected; }, 10000));
            if (status == 200)
            {
                Assert.Equal(SipCallState.Connected, call.GetState());
                for (int i = 0; i < 10 && call.GetState() == SipCallState.Connected; i++)
                {
                    call.SendAudio(new short[160]);
                    Thread.Sleep(20);
                }
                Assert.True(WaitFor(delegate { return echoed > 0; }, 1000));
                if (challenge == null)
                {
                    call.Terminate();
                }
                else
                {
                    Assert.True(WaitFor(delegate { lock (keys) return keys.ToString() == "12"; }, 5000), keys.ToString());
                }
            }
            Assert.True(WaitFor(delegate { lock (states) return states.Contains(SipCallState.Terminated); }, 10000));
            Assert.Equal(status, call.GetStatusCode());
            lock (states)
            {
                Assert.Equal(status == 200 ? new[] { SipCallState.Calling, SipCallState.Ringing, SipCallState.Connected, SipCallState.Terminated }
                    : new[] { SipCallState.Calling, SipCallState.Terminated }, states.ToArray());
            }
            Assert.True(sipp.WaitForExit(15000));
            Assert.Equal(0, sipp.ExitCode);
        }
        finally
        {
            if (!sipp.HasExited)
            {
                sipp.Kill();
            }
        }
    }

    [Fact]
    public void HangingUpWhileItRingsCancelsTheCall()
    {
        int port = Sipp.FreePort();
        Process sipp = Sipp.Start("-sf \"" + Path.Combine(GetDataDirectory(), "SipCancelUas.xml") + "\"", port, 1);
        try
        {
            CallSettings account = new CallSettings("sipp");
            account.SetDomain("127.0.0.1:" + port);
            SipCall call = Stack.Dialogs.CreateCall(account, "100");
            call.Start();
            Assert.True(WaitFor(delegate { return call.GetState() == SipCallState.Ringing; }, 5000));
            call.Terminate();
            Assert.True(WaitFor(delegate { return call.GetState() == SipCallState.Terminated; }, 5000));
            Assert.Equal(487, call.GetStatusCode());
            Assert.True(sipp.WaitForExit(5000));
            Assert.Equal(0, sipp.ExitCode);
        }
        finally
        {
            if (!sipp.HasExited)
            {
                sipp.Kill();
            }
        }
    }

    [Fact]
    public void InviteAndAnswerAreReadAndWrittenAsOnTheWire()
    {
        string sdp = "v=0\r\no=alice 2890844526 2890844526 IN IP4 192.0.2.101\r\ns=Звонок\r\nc=IN IP4 192.0.2.101\r\nt=0 0\r\n" +
            "m=audio 49172 RTP/AVP 0 8 101\r\na=rtpmap:0 PCMU/8000\r\na=rtpmap:8 PCMA/8000\r\na=rtpmap:101 telephone-event/8000\r\n" +
            "a=fmtp:101 0-15\r\na=sendrecv\r\n";
        int length = Encoding.UTF8.GetByteCount(sdp);
        SipMessage2 invite = new SipMessage2("INVITE sip:bob@biloxi.example.com SIP/2.0\r\n" +
            "v: SIP/2.0/UDP pc33.atlanta.example.com;branch=z9hG4bK776asdhds, SIP/2.0/UDP 10.0.0.1:5062;branch=z9hG4bKnashds8\r\n" +
            "Max-Forwards: 70\r\nf: \"Alice\" <sip:alice@atlanta.example.com>;tag=1928301774\r\nt: <sip:bob@biloxi.example.com>\r\n" +
            "i: a84b4c76e66710@pc33.atlanta.example.com\r\nCSeq: 314159 INVITE\r\nm: <sip:alice@pc33.atlanta.example.com;transport=udp>\r\n" +
            "Subject: a folded\r\n  header line\r\nc: application/sdp\r\nl: " + length + "\r\n\r\n" + sdp);

        Assert.True(invite.IsValid);
        Assert.Equal("bob", invite.RequestUri.User);
        ViaHeader via = invite.Headers.GetVia();
        Assert.Equal(new[] { "z9hG4bK776asdhds", "z9hG4bKnashds8" }, Array.ConvertAll(via.GetValueList().GetValues(), v => v.Branch));
        Assert.Equal(5062, via.GetValueList()[1].Port);
        Assert.Equal("1928301774", invite.Headers.GetFrom().GetTag());
        Assert.Equal("a84b4c76e66710@pc33.atlanta.example.com", invite.CallId.GetValue());
        Assert.Equal("udp", invite.Contact.GetUri().Parameters.Get("transport"));
        Assert.Equal("a folded header line", invite.Headers.FindByName<TextHeader>("Subject")[0].Text);
        Assert.Equal(sdp, invite.Body);
        DialogScript offer = new DialogScript(invite.Body);
        Assert.Equal(sdp, offer.ToString());
        Assert.Equal(new IPEndPoint(IPAddress.Parse("192.0.2.101"), 49172), offer.GetEndPoint());
        Assert.Equal(new[] { 0, 8, 101 }, offer.GetFormats());
        Assert.Equal(101, offer.GetFormat("telephone-event"));

        string written = invite.ToString();
        Assert.DoesNotMatch("[^\r]\n", written);
        Assert.Contains("\r\nVia: SIP/2.0/UDP pc33.atlanta.example.com;branch=z9hG4bK776asdhds, SIP/2.0/UDP 10.0.0.1:5062;branch=z9hG4bKnashds8\r\n", written);
        Assert.Contains("\r\nFrom: \"Alice\" <sip:alice@atlanta.example.com>;tag=1928301774\r\nTo: <sip:bob@biloxi.example.com>\r\nCall-ID: ", written);
        Assert.EndsWith("\r\nContent-Type: application/sdp\r\nContent-Length: " + length + "\r\n\r\n" + sdp, written);
        Assert.Equal(written, new SipMessage2(written).ToString());

        string text = "SIP/2.0 200 OK\r\nVia: SIP/2.0/UDP pc33.atlanta.example.com;branch=z9hG4bK776asdhds;received=192.0.2.1\r\n" +
            "Record-Route: <sip:p2.example.com;lr>, <sip:p1.example.com;lr>\r\nTo: <sip:bob@biloxi.example.com>;tag=a6c85cf\r\n" +
            "From: \"Alice\" <sip:alice@atlanta.example.com>;tag=1928301774\r\nCall-ID: a84b4c76e66710@pc33.atlanta.example.com\r\n" +
            "CSeq: 314159 INVITE\r\nContact: <sip:127.0.0.1:5080;transport=UDP>\r\nContent-Length: 0\r\n\r\n";
        SipMessage answer = new SipMessage(text);
        Assert.True(answer.IsValid);
        Assert.Equal(200, answer.StatusCode);
        Assert.Equal(text, answer.ToString());
        Assert.Equal("BYE sip:127.0.0.1:5080;transport=UDP SIP/2.0\r\nRoute: <sip:p1.example.com;lr>\r\nRoute: <sip:p2.example.com;lr>\r\n" +
            "From: <sip:alice@atlanta.example.com>;tag=1928301774\r\nTo: <sip:bob@biloxi.example.com>;tag=a6c85cf\r\n" +
            "Call-ID: a84b4c76e66710@pc33.atlanta.example.com\r\nCSeq: 314160 BYE\r\n\r\n",
            new DialogState(invite, answer).BuildRequest("BYE").ToString());
    }

    [Theory]
    [InlineData(0, 0, 0xFF)]
    [InlineData(0, 32767, 0x80)]
    [InlineData(8, 0, 0xD5)]
    [InlineData(8, -32768, 0x2A)]
    public void G711EncodesAsTheStandardAndDecodesNearTheSample(int payloadType, short sample, int code)
    {
        Assert.Equal(new[] { (byte)code }, G711.Encode(new[] { sample }, payloadType));
        foreach (short value in new short[] { 5, -5, 1000, -1000, 30000, -30000 })
        {
            short decoded = G711.Decode(G711.Encode(new[] { value }, payloadType), payloadType)[0];
            Assert.InRange(decoded - value, -Math.Abs(value) / 16 - 16, Math.Abs(value) / 16 + 16);
        }
    }

    // SipAuthUas.xml with the challenge given (status and header name).
    private static string WriteScenario(string challenge, string header)
    {
        string text = File.ReadAllText(Path.Combine(GetDataDirectory(), "SipAuthUas.xml"));
        string path = Path.Combine(Path.GetTempPath(), "SipAuthUas.xml");
        File.WriteAllText(path, text.Replace("407 Proxy Authentication Required", challenge).Replace("Proxy-Authenticate:", header));
        return path;
    }

    private static string GetDataDirectory()
    {
        return Path.Combine(Path.GetDirectoryName(new Uri(typeof(SipTests).Assembly.CodeBase).LocalPath), "..", "..", "..");
    }

    private static bool WaitFor(Func<bool> condition, int milliseconds)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!condition())
        {
            if (watch.ElapsedMilliseconds > milliseconds)
            {
                return false;
            }
            Thread.Sleep(20);
        }
        return true;
    }
}
