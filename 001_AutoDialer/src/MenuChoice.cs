using System;

// An RTP payload format of an SDP offer or answer, e.g. "0 PCMU/8000".
public sealed class MenuChoice
{
    public static readonly MenuChoice Pcmu = new MenuChoice(0, "PCMU/8000");
    public static readonly MenuChoice Pcma = new MenuChoice(8, "PCMA/8000");
    public static readonly MenuChoice TelephoneEvent = new MenuChoice(101, "telephone-event/8000");

    private readonly int number;
    private readonly string name;

    public MenuChoice(int number, string name)
    {
        this.number = number;
        this.name = name;
    }

    public int GetNumber()
    {
        return number;
    }

    public string GetName()
    {
        return name;
    }

    public static explicit operator int(MenuChoice choice)
    {
        return choice.number;
    }

    public override string ToString()
    {
        return number + " " + name;
    }
}
