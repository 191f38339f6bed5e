using System.Windows.Forms;
using LorriNor.Library.Helpers;

internal sealed class ConnectionDetails
{
    private readonly string m_Prefix;
    private readonly string m_Name;
    private readonly string m_Suffix;
    private readonly object m_Tag;

    public ConnectionDetails(string prefix, string name, string suffix, object tag)
    {
        LorriNor.Library.Helpers.Guard.ArgumentNotNullOrWhiteString(prefix, "prefix");
        LorriNor.Library.Helpers.Guard.ArgumentNotNullOrWhiteString(name, "name");
        LorriNor.Library.Helpers.Guard.ArgumentNotNullOrWhiteString(suffix, "suffix");

        this.m_Prefix = prefix;
        this.m_Name = name;
        this.m_Suffix = suffix;
        this.m_Tag = tag;
    }

    public string Host()
    {
        return this.m_Prefix;
    }

    public string Username()
    {
        return this.m_Suffix;
    }

    public string Port()
    {
        return this.m_Name;
    }
    public object Tag()
    {
        return this.m_Tag;
    }

}
