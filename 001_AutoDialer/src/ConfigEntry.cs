using System.Collections.Generic;

public delegate ConfigEntry HeaderFactory(string value);

// One SDP line: its type letter (GetName) and its text. The subclasses write their text through one of the
// overridable methods below; ToString gives the text whichever they override.
public class ConfigEntry
{
    protected static readonly Dictionary<string, HeaderFactory> UriRequestHandlers = new Dictionary<string, HeaderFactory>();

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
        return ToString2();
    }

    public virtual string ToString2()
    {
        return ToString3();
    }

    public virtual string ToString3()
    {
        return ToHeaderString();
    }

    public virtual string ToHeaderString()
    {
        return text ?? string.Empty;
    }
}
