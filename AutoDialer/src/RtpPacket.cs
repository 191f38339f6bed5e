using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;

public sealed class RtpPacket
{
    private int m_version;

    private bool m_padding;

    private bool m_extension;

    private int m_contributingSourceCount;

    private bool m_marker;

    private uint m_payloadType;

    private int m_sequenceNumber;

    private uint m_timestamp;

    private uint m_ssrc;

    private uint[] m_contributingSources;

    private byte[] m_payload;

    internal RtpPacket()
    {
        SetVersion(2);
        SetPadding(false);
        SetExtension(false);
        SetCsrcCount(0);
        SetMarker(false);
        SetPayloadType(0u);
        SetSequenceNumber(0);
        SetTimestamp(0u);
        SetSsrc(0u);
        SetCsrcList(new uint[0]);
        SetPayload(new byte[0]);
    }

    public int GetVersion()
    {
        return m_version;
    }

    internal void SetVersion(int value)
    {
        m_version = value;
    }

    public bool GetPadding()
    {
        return m_padding;
    }

    internal void SetPadding(bool value)
    {
        m_padding = value;
    }

    public bool GetExtension()
    {
        return m_extension;
    }

    internal void SetExtension(bool value)
    {
        m_extension = value;
    }

    public int GetCsrcCount()
    {
        return m_contributingSourceCount;
    }

    internal void SetCsrcCount(int value)
    {
        m_contributingSourceCount = value;
    }

    public bool GetMarker()
    {
        return m_marker;
    }

    internal void SetMarker(bool value)
    {
        m_marker = value;
    }

    public uint GetPayloadType()
    {
        return m_payloadType;
    }

    internal void SetPayloadType(uint value)
    {
        m_payloadType = value;
    }

    public int GetSequenceNumber()
    {
        return m_sequenceNumber;
    }

    internal void SetSequenceNumber(int value)
    {
        m_sequenceNumber = value;
    }

    public uint GetTimestamp()
    {
        return m_timestamp;
    }

    internal void SetTimestamp(uint value)
    {
        m_timestamp = value;
    }

    public uint GetSsrc()
    {
        return m_ssrc;
    }

    internal void SetSsrc(uint value)
    {
        m_ssrc = value;
    }

    public uint[] GetCsrcList()
    {
        return m_contributingSources;
    }

    internal void SetCsrcList(uint[] value)
    {
        m_contributingSources = value;
    }

    public byte[] GetPayload()
    {
        return m_payload;
    }

    internal void SetPayload(byte[] value)
    {
        m_payload = value;
    }

    public byte[] ToBytes()
    {
        List<byte> bytes = new List<byte>();

        int csrcCount = (GetCsrcList() == null) ? 0 : GetCsrcList().Length;
        bytes.Add((byte)((GetVersion() << 6) | (csrcCount & 0xF))); // set version and csrc count

        bytes.Add((byte)((Convert.ToInt32(GetMarker()) << 7) | (GetPayloadType() & 0x7Fu))); // set marker and payload type

        bytes.Add(((byte)((GetSequenceNumber() >> 8)))); // set seq number
        bytes.Add(((byte)((GetSequenceNumber() & 0xFF))));

        bytes.Add(((byte)(((GetTimestamp() >> 24) & 0xFF)))); // set timestamp
        bytes.Add(((byte)(((GetTimestamp() >> 16) & 0xFF))));
        bytes.Add(((byte)(((GetTimestamp() >> 8) & 0xFF))));
        bytes.Add(((byte)((GetTimestamp() & 0xFF))));

        bytes.Add(((byte)(((GetSsrc() >> 24) & 0xFF)))); // set ssrc
        bytes.Add(((byte)(((GetSsrc() >> 16) & 0xFF))));
        bytes.Add(((byte)(((GetSsrc() >> 8) & 0xFF))));
        bytes.Add(((byte)((GetSsrc() & 0xFF))));

        if (GetCsrcList() != null)
        {
            foreach (uint csrc in GetCsrcList())
            {
                int id = ((int)(csrc));
                bytes.Add(((byte)(((id >> 24) & 0xFF))));
                bytes.Add(((byte)(((id >> 16) & 0xFF))));
                bytes.Add(((byte)(((id >> 8) & 0xFF))));
                bytes.Add(((byte)((id & 0xFF))));
            }
        }

        if (GetPayload() != null && GetPayload().Length > 0)
        {
            bytes.AddRange(GetPayload());
        }

        return bytes.ToArray();
    }
}

public sealed class RtpPacketFactory
{
    private ushort m_sequence;

    private uint m_timestamp;

    private uint m_ssrc;

    private int m_marker;

    private System.Random m_random = new System.Random();

    public RtpPacketFactory()
    {
        m_ssrc = GetUniqueSynchSource();
        m_sequence = ((ushort)(m_random.Next(32767)));
    }

    private static List<uint> m_synchSources = new List<uint>();

    public RtpPacket Parse(byte[] data)
    {
        RtpPacket packet = new RtpPacket();
        int length = data.Length;

        if (length < 12)
        {
            return null;
        }

        int index = 0;

        packet.SetVersion(data[index] >> 6);
        packet.SetPadding(((data[index] >> 5) & 1) == 1);
        packet.SetExtension(((data[index] >> 4) & 1) == 1);
        packet.SetCsrcCount(data[index++] & 0xF);
        packet.SetMarker((data[index] >> 7) == 1);
        packet.SetPayloadType(data[index++] & 0x7Fu);
        packet.SetSequenceNumber((data[index++] << 8) | data[index++]);
        packet.SetTimestamp((uint)((data[index++] << 24) | (data[index++] << 16) | (data[index++] << 8) | data[index++]));
        packet.SetSsrc((uint)((data[index++] << 24) | (data[index++] << 16) | (data[index++] << 8) | data[index++]));

        if (((packet.GetCsrcCount() * Marshal.SizeOf(typeof(int))) + index) >= length)
        {
            return null;
        }

        packet.SetCsrcList(new uint[packet.GetCsrcCount()]);
        for (int i = 0; i < packet.GetCsrcCount(); i++)
        {
            packet.GetCsrcList()[i] = (uint)((data[index++] << 24) | (data[index++] << 16) | (data[index++] << 8) | (data[index++]));
        }

        if (packet.GetExtension())
        {
            if ((index + 4) > length)
            {
                return null;
            }

            index += 2;
            index += ((data[index++] << 8) | data[index++]) * Marshal.SizeOf(typeof(int));
        }

        int rtpPayloadSize = (length - index);
        if (rtpPayloadSize <= 0)
        {
            packet.SetPayload(new byte[0]);
        }
        else
        {
            packet.SetPayload(new byte[rtpPayloadSize]);
            System.Array.Copy(data, index, packet.GetPayload(), 0, rtpPayloadSize);
        }

        return packet;
    }

    public RtpPacket Create(byte[] payload, uint payloadType)
    {
        ArgumentValidator.RequireNonEmptyArray(payload, "payload");
        RtpPacket packet = new RtpPacket();
        // first time should always be true so we tell the
        // receiver it's new audio.
        packet.SetMarker(System.Threading.Interlocked.CompareExchange(ref m_marker, 1, 0) == 0);
        packet.SetPayloadType(payloadType);
        packet.SetPayload(payload);
        packet.SetTimestamp(m_timestamp = (m_timestamp + AudioChannel.FrameSamples));
        packet.SetSequenceNumber(m_sequence++);
        packet.SetSsrc(m_ssrc);
        return packet;
    }

    public DtmfTone Decode(RtpPacket packet)
    {
        if (packet == null)
        {
            return null;
        }

        DtmfTone tone = null;
        DtmfTone.TryParse(packet.GetPayload(), out tone);
        return tone;
    }

    private uint GetUniqueSynchSource()
    {
        int attempts = 0;
        while (attempts < 100)
        {
            uint guess = ((uint)(m_random.Next(32767)));
            if (!m_synchSources.Contains(guess))
            {
                return guess;
            }
        }

        throw new System.Exception("Unable to generate synchronization sources.");
    }
}

public class ValueHeader : ConfigEntry
{
    private string m_attributeName;

    private string m_attributeValue;

    static ValueHeader()
    {
        AttributeParsers.Add("rtpmap", new HeaderFactory(CreateHostEndpoint));
        AttributeParsers.Add("udp", new HeaderFactory(CreateCSeqHeader));
    }

    internal ValueHeader(string value)
        : base("a", value)
    {
        SetAttributeName(value);
    }

    internal ValueHeader(string attributeName, string attributeValue)
        : base("a", attributeName)
    {
        SetAttributeName(attributeName);
        SetAttributeValue(attributeValue);
    }

    public override string ToString()
    {
        string toReturn = GetAttributeName();
        if (!string.IsNullOrEmpty(GetAttributeValue()))
        {
            toReturn = ((toReturn + ":") + GetAttributeValue());
        }

        return toReturn;
    }

    public string GetAttributeName()
    {
        return m_attributeName;
    }

    private void SetAttributeName(string value)
    {
        m_attributeName = value;
    }

    public string GetAttributeValue()
    {
        return m_attributeValue;
    }

    private void SetAttributeValue(string value)
    {
        m_attributeValue = value;
    }

    internal static ConfigEntry ParseHeader(string text)
    {
        ArgumentGuard2.RequireNotEmpty(text, "uriString");

        string[] parts = text.Split(new char[] { ':' }, 2, StringSplitOptions.RemoveEmptyEntries);

        switch (parts.Length)
        {
            case 1:
                {
                    return new ValueHeader(text);
                }

            case 2:
                {
                    string attributeName = parts[0].Trim();
                    string attributeValue = parts[1].Trim();

                    if (!AttributeParsers.ContainsKey(attributeName.ToLower()))
                    {
                        return new ValueHeader(attributeName, attributeValue);
                    }

                    return AttributeParsers[attributeName.ToLower()](attributeValue);
                }

            default:
                {
                    throw new ArgumentException();
                }
        }
    }

    private static ConfigEntry CreateHostEndpoint(string value)
    {
        return new HostEndpoint(value);
    }

    private static ConfigEntry CreateCSeqHeader(string value)
    {
        return new CSeqHeader(value);
    }
}

public sealed class CSeqHeader : ValueHeader
{
    private int m_port;

    private NetAddress m_address;

    public CSeqHeader(int port, NetAddress address)
        : base("udp")
    {
        ArgumentGuard2.RequireValidPort(port, "number");
        ArgumentGuard2.RequireNotNull(address, "request");
        SetPort(port);
        SetAddress(address);
    }

    internal CSeqHeader(string value)
        : base("udp", value)
    {
        ArgumentGuard2.RequireNotEmpty(value, "value");

        string[] parts = value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

        if (parts == null || parts.Length != 4)
        {
            throw new ArgumentException();
        }

        SetPort(Int32.Parse(parts[0].Trim()));
        SetAddress(new NetAddress(parts[1].Trim(), parts[2].Trim(), parts[3].Trim()));
    }

    public int GetPort()
    {
        return m_port;
    }

    private void SetPort(int value)
    {
        m_port = value;
    }

    public NetAddress GetAddress()
    {
        return m_address;
    }

    private void SetAddress(NetAddress value)
    {
        m_address = value;
    }

    public override string ToString()
    {
        return string.Format("{0} {1} {2}", GetAttributeName(), GetPort(), GetAddress());
    }
}
