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
        Process sipp = StartSipp(challenge == null ? "-sn uas" : "-sf \"" + WriteScenario(challenge, header) + "\"");
        try
        {
            CallSettings account = new CallSettings("sipp");
            account.SetDomain("127.0.0.1:5080");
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
            Assert.True(WaitFor(delegate { return call.GetState() == SipCallState.Terminated; }, 10000));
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

    // SipAuthUas.xml with the challenge given (status and header name).
    private static string WriteScenario(string challenge, string header)
    {
        string dir = Path.GetDirectoryName(new Uri(typeof(SipTests).Assembly.CodeBase).LocalPath);
        string text = File.ReadAllText(Path.Combine(dir, "..", "..", "..", "SipAuthUas.xml"));
        string path = Path.Combine(Path.GetTempPath(), "SipAuthUas.xml");
        File.WriteAllText(path, text.Replace("407 Proxy Authentication Required", challenge).Replace("Proxy-Authenticate:", header));
        return path;
    }

    private static Process StartSipp(string scenario)
    {
        ProcessStartInfo info = new ProcessStartInfo("sipp", scenario +
            " -i 127.0.0.1 -p 5080 -m 1 -mp 6100 -rtp_echo -nostdin -timeout 30s -timeout_error");
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        info.RedirectStandardError = true;
        Process process = Process.Start(info);
        process.OutputDataReceived += delegate { };
        process.ErrorDataReceived += delegate { };
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        Thread.Sleep(300);
        return process;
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
