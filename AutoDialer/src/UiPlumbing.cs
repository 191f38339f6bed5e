public delegate void CommandHandler();

internal enum MessageKind
{
    Error,
    Unknown
}

// The edition named in the version line.
internal static class Edition
{
    public const string Name = "Professional";
}

internal static class WinMessages
{
    // WM_NCHITTEST
    public static int NcHitTest()
    {
        return 0x84;
    }

    // The edition, sent with the licence check.
    public static string adc()
    {
        return Edition.Name;
    }
}
