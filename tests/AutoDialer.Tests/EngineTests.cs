using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

// The dialer (AppContext2) against sipp on 127.0.0.1: sipp plays the numbers called.
public class EngineTests
{
    [Fact]
    public void CampaignCallsEachNumberRetriesAndEndsWithItsStatus()
    {
        string folder = Path.Combine(Path.GetTempPath(), "engine-recordings-" + Guid.NewGuid().ToString("N"));
        int[] ports = { Sipp.FreePort(), Sipp.FreePort(), Sipp.FreePort() };
        Process answer = Sipp.Start("-sn uas", ports[0], 1);
        Process busy = Sipp.Start(Scenario("busy.xml"), ports[1], 2);
        Process ringing = Sipp.Start(Scenario("noanswer.xml"), ports[2], 2);
        UiThread ui = new UiThread();
        try
        {
            CallSettings[] calls = { Number("100", ports[0]), Number("200", ports[1]), Number("300", ports[2]) };
            calls[2].SetConnectTimeout(1500);
            CampaignOptions options = new CampaignOptions();
            options.SetFileMode(false);
            options.SetMessageText("Hello, this is the auto dialer calling.");
            options.SetAttempts(2);
            options.SetRecordingFolder(folder);

            List<CallEventArgs> events = Run(calls, options, ui, null);

            Assert.Equal(new[] { CallStatus.Ready, CallStatus.ExecutingCalling, CallStatus.ExecutingRingback, CallStatus.ExecutingConnect, CallStatus.CompletedAnswered },
                Statuses(events, calls[0]));
            Assert.Equal(new[] { CallStatus.Ready, CallStatus.ExecutingCalling, CallStatus.SuspendedRejected, CallStatus.ReadyRejected, CallStatus.ExecutingCalling, CallStatus.CompletedRejected },
                Statuses(events, calls[1]));
            Assert.Equal(new[] { CallStatus.Ready, CallStatus.ExecutingCalling, CallStatus.ExecutingRingback, CallStatus.SuspendedUnAnswered,
                CallStatus.ReadyUnAnswered, CallStatus.ExecutingCalling, CallStatus.ExecutingRingback, CallStatus.CompletedUnAnswered },
                Statuses(events, calls[2]));
            Assert.Equal(2, events.Last(e => e.GetSettings() == calls[1]).GetAttempt());
            Assert.Equal("486", events.Last(e => e.GetSettings() == calls[1]).GetDetails());

            // The spoken message went to sipp, which echoed it back into the recording.
            string[] recordings = Directory.GetFiles(folder);
            Assert.Single(recordings);
            Assert.True(Loudest(WaveFile.Read(recordings[0])) > 1000);

            foreach (Process sipp in new[] { answer, busy, ringing })
            {
                Assert.True(sipp.WaitForExit(10000));
                Assert.Equal(0, sipp.ExitCode);
            }
        }
        finally
        {
            ui.Dispose();
            Sipp.Kill(answer, busy, ringing);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void StopNowHangsUpTheRunningCallConfirmedByTheKeyPressed()
    {
        string message = Path.Combine(Path.GetTempPath(), "engine-message.wav");
        using (WaveFile file = new WaveFile(message))
        {
            short[] tone = new short[8000 * 30];
            for (int i = 0; i < tone.Length; i++)
                tone[i] = (short)(8000 * Math.Sin(i * 0.3));
            file.Write(tone);
        }
        int port = Sipp.FreePort();
        Process answer = Sipp.Start(Scenario("confirm.xml"), port, 1);
        UiThread ui = new UiThread();
        try
        {
            CallSettings[] calls = { Number("100", port), Number("200", Sipp.FreePort()) };
            CampaignOptions options = new CampaignOptions();
            options.SetMessageFile(message);
            options.SetConfirmationKey("5");
            Stopwatch watch = Stopwatch.StartNew();

            List<CallEventArgs> events = Run(calls, options, ui, delegate(CallEventArgs e)
            {
                if (e.GetStatus() == CallStatus.ExecutingConnect)
                    new Timer(delegate { AppContext2.GetDialer().Stop(true); }, null, 3000, Timeout.Infinite);
            });

            Assert.True(watch.ElapsedMilliseconds < 10000);
            Assert.Equal(CallStatus.CompletedConfirmed, events.Last(e => e.GetSettings() == calls[0]).GetStatus());
            Assert.Equal(new[] { CallStatus.Ready, CallStatus.CompletedUnProcessed }, Statuses(events, calls[1]));
            Assert.True(answer.WaitForExit(5000));
            Assert.Equal(0, answer.ExitCode);
        }
        finally
        {
            ui.Dispose();
            Sipp.Kill(answer);
            File.Delete(message);
        }
    }

    [Fact]
    public void MessageThatCannotBePlayedHangsUpAtOnce()
    {
        string message = Path.Combine(Path.GetTempPath(), "engine-message.txt");
        File.WriteAllText(message, "not a wave file");
        int port = Sipp.FreePort();
        Process answer = Sipp.Start("-sn uas", port, 1);
        UiThread ui = new UiThread();
        try
        {
            CallSettings[] calls = { Number("100", port) };
            CampaignOptions options = new CampaignOptions();
            options.SetMessageFile(message);

            List<CallEventArgs> events = Run(calls, options, ui, null);

            Assert.Equal(CallStatus.CompletedUnexpectedError, events.Last().GetStatus());
            Assert.True(answer.WaitForExit(5000));
            Assert.Equal(0, answer.ExitCode);
        }
        finally
        {
            ui.Dispose();
            Sipp.Kill(answer);
            File.Delete(message);
        }
    }

    [Fact]
    public void SilenceDetectorPassesOnlyAfterTheVoiceHasStoppedLongEnough()
    {
        ExpressionConditionIf detector = new ExpressionConditionIf(new SessionContext(), 500, 400, false);
        int finished = 0;
        detector.SubscribeFinished(delegate { Interlocked.Increment(ref finished); });
        short[] voice = Enumerable.Repeat((short)3000, 160).ToArray();
        try
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 800)
            {
                detector.GetMonitor().Write(voice);
                Assert.False(detector.IsPassed());
                Thread.Sleep(20);
            }
            Assert.Equal(0, finished);
            Thread.Sleep(200);
            detector.GetMonitor().Write(new short[160]);
            Assert.False(detector.IsPassed());
            Thread.Sleep(400);
            Assert.True(detector.IsPassed());
            Assert.Equal(1, finished);
        }
        finally
        {
            detector.Dispose();
        }
    }

    // Starts the campaign and waits until it is done; checks that every event came on the UI thread and completed came once.
    private static List<CallEventArgs> Run(CallSettings[] calls, CampaignOptions options, UiThread ui, Action<CallEventArgs> onEvent)
    {
        AppContext2 dialer = AppContext2.GetDialer();
        List<CallEventArgs> events = new List<CallEventArgs>();
        int completed = 0;
        bool elsewhere = false;
        EventHandler<CallEventArgs> progress = delegate(object sender, CallEventArgs e)
        {
            elsewhere |= !ui.IsCurrent();
            lock (events) events.Add(e);
            if (onEvent != null) onEvent(e);
        };
        EventHandler<EventArgs> done = delegate
        {
            elsewhere |= !ui.IsCurrent() || dialer.IsActive();
            Interlocked.Increment(ref completed);
        };
        dialer.SetSynchronizingObject(ui);
        dialer.AddProgressHandler(progress);
        dialer.AddCompletedHandler(done);
        try
        {
            dialer.Start(calls, 1, options);
            Assert.True(dialer.IsActive());
            Stopwatch watch = Stopwatch.StartNew();
            while (completed == 0 && watch.ElapsedMilliseconds < 60000)
                Thread.Sleep(50);
            Thread.Sleep(500);
        }
        finally
        {
            dialer.RemoveProgressHandler(progress);
            dialer.RemoveCompletedHandler(done);
            dialer.SetSynchronizingObject(null);
        }
        Assert.Equal(1, completed);
        Assert.False(elsewhere);
        return events;
    }

    private static CallStatus[] Statuses(List<CallEventArgs> events, CallSettings call)
    {
        return events.Where(e => e.GetSettings() == call).Select(e => e.GetStatus()).ToArray();
    }

    private static CallSettings Number(string number, int port)
    {
        CallSettings call = new CallSettings(number);
        call.SetDomain("127.0.0.1:" + port);
        call.SetUsername("alice");
        call.SetPassword("secret");
        call.SetPlaybackDelay(500);
        call.SetPollInterval(500);
        return call;
    }

    internal static double Loudest(short[] samples)
    {
        double loudest = 0;
        for (int i = 0; i + 160 <= samples.Length; i += 160)
            loudest = Math.Max(loudest, Math.Sqrt(samples.Skip(i).Take(160).Sum(s => (double)s * s) / 160));
        return loudest;
    }

    internal static string Scenario(string name)
    {
        string dir = Path.GetDirectoryName(new Uri(typeof(EngineTests).Assembly.CodeBase).LocalPath);
        return "-sf \"" + Path.GetFullPath(Path.Combine(dir, "..", "..", "..", "Sipp", name)) + "\"";
    }

    // A UI thread: runs what is posted to it one after the other, as a form's message loop does.
    private sealed class UiThread : ISynchronizeInvoke, IDisposable
    {
        private readonly System.Collections.Concurrent.BlockingCollection<Action> queue = new System.Collections.Concurrent.BlockingCollection<Action>();
        private readonly Thread thread;

        public UiThread()
        {
            thread = new Thread(delegate() { foreach (Action action in queue.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.Start();
        }

        public bool IsCurrent()
        {
            return Thread.CurrentThread == thread;
        }

        public bool InvokeRequired
        {
            get { return !IsCurrent(); }
        }

        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            queue.Add(delegate { method.DynamicInvoke(args); });
            return null;
        }

        public object EndInvoke(IAsyncResult result)
        {
            throw new NotSupportedException();
        }

        public object Invoke(Delegate method, object[] args)
        {
            throw new NotSupportedException();
        }

        public void Dispose()
        {
            queue.CompleteAdding();
        }
    }
}
