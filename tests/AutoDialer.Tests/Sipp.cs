using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

// Debian's sipp on 127.0.0.1, the SIP provider of the tests.
internal static class Sipp
{
    // A free UDP port (other programs on this machine may run sipp on its usual ports).
    public static int FreePort()
    {
        using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
    }

    // sipp with a scenario ("-sn uas" or "-sf file") on port, ending after calls calls.
    public static Process Start(string scenario, int port, int calls)
    {
        ProcessStartInfo info = new ProcessStartInfo("sipp", string.Format(
            "{0} -i 127.0.0.1 -p {1} -m {2} -mp {3} -rtp_echo -nostdin -timeout 60s -timeout_error", scenario, port, calls, FreePort()));
        info.WorkingDirectory = Path.GetTempPath();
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

    public static void Kill(params Process[] processes)
    {
        foreach (Process process in processes)
        {
            if (!process.HasExited)
                process.Kill();
            process.Dispose();
        }
    }
}
