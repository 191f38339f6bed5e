using System;
using System.IO;

/// <summary>The report of a campaign run: one line a call in a file under the temp folder.</summary>
internal sealed class ResultLogger
{
    LogWriter.LogFile _report;

    public void Reset()
    {
        if (_report != null)
            _report.Dispose();
        string name = string.Format("{0}-{1:yyyyMMdd-HHmmss}.csv", UiResources.ProductName(), DateTime.Now);
        _report = new LogWriter.LogFile(Path.Combine(Path.GetTempPath(), name), FileMode.Create, true);
    }

    public void Add(CallSettings settings, string phone, CallStatus status, string name, string details)
    {
        if (_report != null)
            _report.Submit(settings, phone, name, status, details);
    }

    public string GetReportPath()
    {
        return _report == null ? null : _report.GetFilename();
    }
}
