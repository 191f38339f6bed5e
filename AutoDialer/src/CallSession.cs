using System;
using System.ComponentModel;
using System.Diagnostics;

/// <summary>The spoken preview of the message text, by Debian's espeak-ng (without a sound card it ends at once).</summary>
internal sealed class CallSession : IDisposable
{
    readonly string _text;
    readonly ISynchronizeInvoke _owner;
    Process _process;
    CommandHandler _done;

    public CallSession(string text, ISynchronizeInvoke owner)
    {
        _text = text;
        _owner = owner;
    }

    public void Start(CommandHandler done)
    {
        _done = done;
        ProcessStartInfo info = new ProcessStartInfo("espeak-ng") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardError = true };
        _process = new Process { StartInfo = info, EnableRaisingEvents = true };
        _process.Exited += OnExited;
        _process.Start();
        _process.BeginErrorReadLine();
        _process.StandardInput.Write(_text);
        _process.StandardInput.Close();
    }

    void OnExited(object sender, EventArgs e)
    {
        CommandHandler done = _done;
        if (done != null)
            _owner.BeginInvoke(done, null);
    }

    public void Dispose()
    {
        _done = null;
        Process process = _process;
        if (process == null)
            return;
        try
        {
            if (!process.HasExited)
                process.Kill();
        }
        catch (InvalidOperationException)
        {
        }
        process.Dispose();
    }
}
