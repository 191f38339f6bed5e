using System;
using System.Net;
using System.Text;

// An SDP session description (RFC 4566): the offer the program sends, or the answer it parses.
public sealed class DialogScript
{
    private readonly EntryList entries;

    public DialogScript(EntryList entries)
    {
        this.entries = entries;
    }

    public DialogScript(string text)
    {
        entries = new EntryList();
        foreach (string item in text.Split('\n'))
        {
            string line = item.TrimEnd('\r');
            if (line.Length >= 2 && line[1] == '=')
            {
                entries.Add(Parse(line.Substring(0, 1), line.Substring(2)));
            }
        }
    }

    public EntryList GetEntries()
    {
        return entries;
    }

    // The address and port the far end receives its audio on (c= and m=audio).
    public IPEndPoint GetEndPoint()
    {
        ConfigEntry[] addresses = entries.GetByName("c");
        DialRule audio = GetAudio();
        if (addresses.Length == 0 || audio == null)
        {
            return null;
        }
        return new IPEndPoint((IPAddress)((AddressRecord)addresses[0]).GetAddress(), audio.GetPort());
    }

    // The payload type numbers of the audio stream, in order of preference.
    public int[] GetFormats()
    {
        DialRule audio = GetAudio();
        return audio == null ? new int[0] : audio.GetFormats().ToArray();
    }

    // The payload type an a=rtpmap line gives the encoding (e.g. "telephone-event"), or -1.
    public int GetFormat(string encoding)
    {
        foreach (ValueHeader header in entries.GetByTag("rtpmap"))
        {
            HostEndpoint map = header as HostEndpoint;
            if (map != null && map.GetFormat().GetName().StartsWith(encoding + "/", StringComparison.OrdinalIgnoreCase))
            {
                return map.GetFormat().GetPayloadType();
            }
        }
        return -1;
    }

    public override string ToString()
    {
        StringBuilder text = new StringBuilder();
        foreach (ConfigEntry entry in entries)
        {
            text.Append(entry.GetName()).Append('=').Append(entry.ToString()).Append("\r\n");
        }
        return text.ToString();
    }

    private DialRule GetAudio()
    {
        foreach (ConfigEntry entry in entries.GetByName("m"))
        {
            DialRule rule = entry as DialRule;
            if (rule != null && rule.GetMedia() == "audio")
            {
                return rule;
            }
        }
        return null;
    }

    private static ConfigEntry Parse(string name, string value)
    {
        try
        {
            switch (name)
            {
                case "c": return new AddressRecord(value);
                case "m": return new DialRule(value);
                case "t": return new NumberRange(value);
                case "o": return new SessionRecord(value);
                case "a": return ValueHeader.ParseHeader(value);
            }
        }
        catch (Exception)
        {
            if (name == "a")
            {
                return new ValueHeader(value);
            }
        }
        return new ConfigEntry(name, value);
    }
}
