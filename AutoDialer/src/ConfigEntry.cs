using System.Collections.Generic;

public delegate ConfigEntry HeaderFactory(string value);

// One SDP line: its type letter (GetName) and its text (ToString, which the subclasses override).
public class ConfigEntry
{
    protected static readonly Dictionary<string, HeaderFactory> AttributeParsers = new Dictionary<string, HeaderFactory>();

    private readonly string name;
    private readonly string text;

    public ConfigEntry(string name)
        : this(name, null)
    {
    }

    public ConfigEntry(string name, string text)
    {
        ArgumentGuard2.RequireValidName(name);
        this.name = name;
        this.text = text;
    }

    public string GetName()
    {
        return name;
    }

    public override string ToString()
    {
        return text ?? string.Empty;
    }
}
