using System;
using System.Collections.Generic;

// The media hub of the SIP stack (SipStack.Media): what plays into and listens to the calls.
// Close stops all of it when the program ends; Clear lets go of the sources that have ended.
public sealed class SessionContext
{
    private readonly List<IDisposable> items = new List<IDisposable>();

    public void Close()
    {
        IDisposable[] current;
        lock (items)
        {
            current = items.ToArray();
            items.Clear();
        }
        foreach (IDisposable item in current)
        {
            try
            {
                item.Dispose();
            }
            catch (Exception)
            {
            }
        }
    }

    public void Clear()
    {
        lock (items)
        {
            items.RemoveAll(item => item is AudioChannel && ((AudioChannel)item).IsDisposed());
        }
    }

    // Sends the audio of the source to the monitors; Close disposes the source.
    internal void Register(AudioChannel source, CallMonitor[] monitors)
    {
        ArgumentGuard.ThrowIfNullArguments(source, this);
        lock (items)
        {
            Clear();
            if (!items.Contains(source))
            {
                items.Add(source);
            }
        }
        source.Connect(monitors);
    }
}
