using System;
using System.IO;

partial class LogWriter
{
    internal sealed partial class LogFile
    {
        public static string GetFilename(string filename)
        {
            string path = Path.GetFullPath(Environment.ExpandEnvironmentVariables(filename));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            return path;
        }

        public string GetFilename() { return _filename; }

        public void Submit(CallSettings settings, ContactRow contact, CallStatus status, string details)
        {
            Submit(settings, contact.GetPhone(), contact.GetName(), status, details);
        }

        // One line a call (the header's columns): its first dialling gives its time, its final status (>= 768) writes the line.
        public void Submit(CallSettings settings, string phone, string name, CallStatus status, string details)
        {
            DateTime start;
            if (status < CallStatus.ExecutingCalling)
                return;
            if (!_lastWorkItemResultCache.TryGetValue(settings, out start))
                start = DateTime.Now;
            if ((int)status < 768)
            {
                _lastWorkItemResultCache[settings] = start;
                return;
            }
            _lastWorkItemResultCache.Remove(settings);
            string[] fields = { start.ToString(), phone, name, new CallStatusConverter().ConvertToString(status), details };
            for (int i = 0; i < fields.Length; i++)
            {
                string f = fields[i] ?? string.Empty;
                if (f.Contains(_csvDataSeparator) || f.Contains("\"") || f.Contains("\n"))
                    f = "\"" + f.Replace("\"", "\"\"") + "\"";
                fields[i] = f;
            }
            _stream.WriteLine(string.Join(_csvDataSeparator, fields));
        }

        void Dispose(bool disposing)
        {
            if (disposing)
            {
                _stream.Dispose();
                _outputFile.Dispose();
            }
        }
    }
}
