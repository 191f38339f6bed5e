// A telephone event (RFC 4733): the key pressed, whether the event ended, and its duration in timestamp units.
public sealed class DtmfTone
{
    private const string Symbols = "0123456789*#ABCD";

    private readonly int code;
    private readonly bool end;
    private readonly int duration;

    private DtmfTone(int code, bool end, int duration)
    {
        this.code = code;
        this.end = end;
        this.duration = duration;
    }

    public static bool TryParse(byte[] payload, out DtmfTone tone)
    {
        tone = null;
        if (payload == null || payload.Length != 4 || payload[0] >= Symbols.Length)
        {
            return false;
        }
        tone = new DtmfTone(payload[0], (payload[1] & 0x80) != 0, (payload[2] << 8) | payload[3]);
        return true;
    }

    public char GetSymbol()
    {
        return Symbols[code];
    }

    public bool IsEnd()
    {
        return end;
    }

    public int GetDuration()
    {
        return duration;
    }
}
