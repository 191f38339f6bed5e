// A telephone event (RFC 4733): the key pressed.
public sealed class DtmfTone
{
    private const string Symbols = "0123456789*#ABCD";

    private readonly int code;

    private DtmfTone(int code)
    {
        this.code = code;
    }

    public static bool TryParse(byte[] payload, out DtmfTone tone)
    {
        tone = null;
        if (payload == null || payload.Length != 4 || payload[0] >= Symbols.Length)
        {
            return false;
        }
        tone = new DtmfTone(payload[0]);
        return true;
    }

    public char GetSymbol()
    {
        return Symbols[code];
    }
}
