using System;
using System.Diagnostics;
using System.IO;

namespace LorriNor.Library.Logging
{
    /// <summary>Sends the program's trace output to a file in a folder; an empty folder turns it off.</summary>
    public static class FileLogger
    {
        private static readonly object SyncRoot = new object();
        private static TextWriterTraceListener _listener;

        public static void ReInit(string directory)
        {
            lock (SyncRoot)
            {
                if (_listener != null)
                {
                    Trace.Listeners.Remove(_listener);
                    _listener.Close();
                    _listener = null;
                }
                if (string.IsNullOrEmpty(directory))
                    return;
                Directory.CreateDirectory(directory);
                string path = Path.Combine(directory, DateTime.Now.ToString("yyyyMMdd") + ".log");
                _listener = new TextWriterTraceListener(path);
                Trace.Listeners.Add(_listener);
                Trace.AutoFlush = true;
            }
        }
    }
}
