using LorriNor.Library.ProviderManagement;

// The dialer settings and the SIP provider profiles, kept in the program's configuration.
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
    public bool TraceEnabled;
    public string TraceFolder;
    public bool ListsEnabled;
    public string[] ListFiles = new string[0];
    public bool Mute;
    public int Volume = 1;
    public bool PlayMessage;
    public string MessageText;
    public int RepeatCount = 1;
    public int Wait;
    public string Greeting;
    public ProviderSection[] Providers = new ProviderSection[0];
}
