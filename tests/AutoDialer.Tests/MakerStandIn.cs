using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

// Runs the stand-in of the maker's servers (stubs/maker_server.py) on the port of the proxy that
// AutoDialer.exe.config names (the test assembly runs with the program's config) and keeps what it prints.
internal sealed class MakerStandIn : IDisposable
{
    private readonly Process process;
    private readonly StringBuilder printed = new StringBuilder();

    public MakerStandIn()
    {
        Uri proxy = WebRequest.DefaultWebProxy.GetProxy(new Uri(ResourceKeys.Get(2018007764)));
        string tests = Path.GetDirectoryName(new Uri(typeof(MakerStandIn).Assembly.CodeBase).LocalPath);
        string script = Path.GetFullPath(Path.Combine(tests, "..", "..", "..", "..", "..", "stubs", "maker_server.py"));
        ProcessStartInfo info = new ProcessStartInfo("python3", "-u \"" + script + "\" " + proxy.Port);
        info.UseShellExecute = false;
        info.RedirectStandardOutput = info.RedirectStandardError = true;
        process = Process.Start(info);
        process.OutputDataReceived += (sender, e) => { lock (printed) printed.AppendLine(e.Data); };
        process.ErrorDataReceived += (sender, e) => { lock (printed) printed.AppendLine(e.Data); };
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        for (int i = 0; i < 100; i++, Thread.Sleep(50))
        {
            try
            {
                new TcpClient(proxy.Host, proxy.Port).Close();
                return;
            }
            catch (SocketException)
            {
            }
        }
    }

    // Whether the stand-in has printed text (its request log and the records it keeps), within ten seconds.
    public bool Printed(string text)
    {
        for (int i = 0; i < 200; i++, Thread.Sleep(50))
        {
            lock (printed)
                if (printed.ToString().Contains(text))
                    return true;
        }
        return false;
    }

    public void Dispose()
    {
        if (!process.HasExited)
            process.Kill();
        process.WaitForExit();
        process.Dispose();
    }
}
