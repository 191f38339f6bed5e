using System;
using System.IO;

partial class LogWriter
{
    internal sealed partial class LogFile
    {
        public static string ResolvePath(string filename)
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

        // One line a call (the header's columns): its first dialling gives its time, its final status (Completed*) writes the line.
        public void Submit(CallSettings settings, string phone, string name, CallStatus status, string details)
        {
            DateTime start;
            if (status < CallStatus.ExecutingCalling)
                return;
            if (!_callStartTimes.TryGetValue(settings, out start))
                start = DateTime.Now;
            if (status < CallStatus.CompletedUnProcessed)
            {
                _callStartTimes[settings] = start;
                return;
            }
            _callStartTimes.Remove(settings);
            string[] fields = { start.ToString(), phone, name, new CallStatusConverter().ConvertToString(status), details };
            for (int i = 0; i < fields.Length; i++)
            {
                string field = fields[i] ?? string.Empty;
                if (field.Contains(_csvDataSeparator) || field.Contains("\"") || field.Contains("\n"))
                    field = "\"" + field.Replace("\"", "\"\"") + "\"";
                fields[i] = field;
            }
            _writer.WriteLine(string.Join(_csvDataSeparator, fields));
        }

        void Dispose(bool disposing)
        {
            if (disposing)
            {
                _writer.Dispose();
                _outputFile.Dispose();
            }
        }
    }
}
