using System;
using System.IO;

/// <summary>The report of a campaign run: one line a call in a file under the temp folder.</summary>
internal sealed class ResultLogger
{
    LogWriter.LogFile _report;
    string _path;

    public void Reset()
    {
        if (_report != null)
            _report.Dispose();
        string name = string.Format("{0}-{1:yyyyMMdd-HHmmss}.csv", UiResources.ProductName(), DateTime.Now);
        _report = new LogWriter.LogFile(Path.Combine(Path.GetTempPath(), name), FileMode.Create, true);
        _path = _report.GetFilename();
    }

    public void Add(CallSettings settings, string phone, CallStatus status, string name, string details)
    {
        if (_report != null)
            _report.Submit(settings, phone, name, status, details);
    }

    // Ends the report (the page asks for it only between runs) and gives its file.
    public string GetReportPath()
    {
        if (_report != null)
            _report.Dispose();
        _report = null;
        return _path;
    }
}
