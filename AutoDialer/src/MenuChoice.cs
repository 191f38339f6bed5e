using System;

// An RTP payload format of an SDP offer or answer, e.g. "0 PCMU/8000".
public sealed class MenuChoice
{
    public static readonly MenuChoice Pcmu = new MenuChoice(0, "PCMU/8000");
    public static readonly MenuChoice Pcma = new MenuChoice(8, "PCMA/8000");
    public static readonly MenuChoice TelephoneEvent = new MenuChoice(101, "telephone-event/8000");

    private readonly int payloadType;
    private readonly string name;

    public MenuChoice(int payloadType, string name)
    {
        this.payloadType = payloadType;
        this.name = name;
    }

    public int GetPayloadType()
    {
        return payloadType;
    }

    public string GetName()
    {
        return name;
    }

    public static explicit operator int(MenuChoice choice)
    {
        return choice.payloadType;
    }

    public override string ToString()
    {
        return payloadType + " " + name;
    }
}
