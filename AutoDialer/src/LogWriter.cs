/*
 * Keeps one process-wide CSV call log behind a lock. Open disposes any current LogFile and creates
 * a new one, and Write hands a call's settings, contact, status and details to the open file.
 * Close detaches the file and disposes it. A Write with no file open does nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using LorriNor.Library.Helpers;

sealed partial class LogWriter
{
    sealed partial class LogFile : IDisposable
    {
        readonly string _filename;
        readonly FileStream _outputFile;
        readonly StreamWriter _writer;

        readonly Dictionary<CallSettings, DateTime> _callStartTimes = new Dictionary<CallSettings, DateTime>();

        /// <summary>
        /// Taken from the constructing thread's culture, so the column separator is, for example, a
        /// comma under en-US and a semicolon under de-DE.
        /// </summary>
        readonly string _csvDataSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;

        public LogFile(string filename, FileMode writeMode, bool withHeader)
        {
            Guard.ArgumentNotNullOrWhiteString(filename, "fileName");

            this._filename = ResolvePath(filename);

            // Example: withHeader true with FileMode.Append on an existing file writes no header,
            // while FileMode.Create or a missing file writes one.
            bool writeHeader = withHeader && (!File.Exists(this._filename) || writeMode == FileMode.Create);

            this._outputFile = new FileStream(this._filename, writeMode, FileAccess.Write);
            // AutoFlush pushes every line to the FileStream as soon as it is written.
            this._writer = new StreamWriter(this._outputFile) { AutoFlush = true };

            if (writeHeader)
            {
                string header = string.Format(UiResources.TextResource010(), this._csvDataSeparator);

                this._writer.WriteLine(header);
            }
        }

        #region IDisposable Members
        public void Dispose()
        {
            GC.SuppressFinalize(this);
            Dispose(true);
        }

        ~LogFile()
        {
            Dispose(false);
        }
        #endregion
    }

    static LogFile _instance;
    static readonly object _syncHelper = new object();

    public static void Open(string filename, FileMode writeMode, bool withHeader)
    {
        Guard.ArgumentNotNullOrWhiteString(filename, "fileName");

        lock (_syncHelper)
        {
            // The lock is reentrant, so Close runs here and disposes the old file before the new
            // one opens, which lets the same path be reopened.
            Close();

            if (!Guard.IsNullOrWhiteString(filename))
                _instance = new LogFile(filename, writeMode, withHeader);
        }
    }

    public static void Close()
    {
        lock (_syncHelper)
        {
            LogFile previous = Interlocked.Exchange(ref _instance, null);
            if (previous != null)
                previous.Dispose();
        }
    }

    public static void Write(CallSettings settings, ContactRow contact, CallStatus status, string details)
    {
        Guard.ArgumentNotNull(settings, "item");
        Guard.ArgumentNotNull(contact, "converter");

        lock (_syncHelper)
        {
            // Any exception from Submit is discarded, so logging errors do not reach the caller.
            try
            {
                LogFile instance = _instance;
                if (instance != null)
                {
                    instance.Submit(settings, contact, status, details);
                }
            }
            catch (Exception)
            {
                // Swallow!
            }
        }
    }
}
