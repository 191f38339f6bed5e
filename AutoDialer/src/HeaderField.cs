public abstract class HeaderField
{
    private readonly string name;

    protected HeaderField(string name)
    {
        ArgumentGuard3.ArgumentNotNullOrEmpty(name);
        this.name = name;
    }

    public string Name
    {
        get { return name; }
    }

    public abstract string GetValue();

    internal abstract void Parse(string value);

    public override string ToString()
    {
        return name + ": " + GetValue();
    }
}
