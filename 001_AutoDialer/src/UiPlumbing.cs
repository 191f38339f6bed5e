using System.Reflection;

public delegate void CommandHandler();

internal enum MessageKind
{
    Error,
    Unknown
}

// The edition named in the version line.
internal static class cu
{
    public const string ade = "Professional";
}

internal static class WinMessages
{
    // WM_NCHITTEST
    public static int NcHitTest()
    {
        return 0x84;
    }

    // The program's version, sent with the licence check.
    public static string adc()
    {
        return Assembly.GetExecutingAssembly().GetName().Version.ToString();
    }
}
