/*
 * Holds one set of connection values (host, port, user name and a free-form tag) that are fixed at
 * construction and only read back afterwards through accessor methods.
 */
using System.Windows.Forms;
using LorriNor.Library.Helpers;

internal sealed class ConnectionDetails
{
    private readonly string m_Host;
    private readonly string m_Port;
    private readonly string m_Username;
    private readonly object m_Tag;

    /// <summary>
    /// The three strings go through the guard calls before any field is assigned. The tag gets no
    /// check and is stored as given, null included.
    /// </summary>
    public ConnectionDetails(string host, string port, string username, object tag)
    {
        LorriNor.Library.Helpers.Guard.ArgumentNotNullOrWhiteString(host, "host");
        LorriNor.Library.Helpers.Guard.ArgumentNotNullOrWhiteString(port, "port");
        LorriNor.Library.Helpers.Guard.ArgumentNotNullOrWhiteString(username, "username");

        this.m_Host = host;
        this.m_Port = port;
        this.m_Username = username;
        this.m_Tag = tag;
    }

    public string Host()
    {
        return this.m_Host;
    }

    public string Username()
    {
        return this.m_Username;
    }

    public string Port()
    {
        return this.m_Port;
    }
    public object Tag()
    {
        return this.m_Tag;
    }

}
