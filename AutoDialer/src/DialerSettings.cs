using System;
using AutoDialer.Data;
using LorriNor.Library.ProviderManagement;

// The dialer settings and the SIP provider profiles (AppSettings.Dialer; the trace log folder is AppSettings.LoggingDirectory).
public class DialerSettings
{
    public int Attempts = 3;
    public int Delay = 3;
    public int Timeout = 30;
    public bool RetryOnBusy;
    public bool SilentMode;
    public bool CallLogEnabled;
    public string CallLogFile;
    public bool CallLogOverwrite;
    public bool CallLogEmptyLines;
    public bool ListsEnabled;
    public string[] ListFiles = new string[0];
    public bool Mute;
    public int Volume = 1;
    public bool PlayMessage;
    public string MessageText;
    public int RepeatCount = 1;
    public int Wait = 2;
    public string Greeting;
    public ProviderSection[] Providers = new ProviderSection[0];

    public ProviderProfile[] GetProfiles()
    {
        return Array.ConvertAll(Providers ?? new ProviderSection[0], ProviderProfileProxy.ToProfile);
    }
}
