using System;
using System.Collections;
using System.Collections.Generic;

// The headers of a SIP message in their order.
public sealed class HeaderCollection : IEnumerable<HeaderField>
{
    private readonly List<HeaderField> items = new List<HeaderField>();

    public HeaderCollection()
    {
    }

    // Takes the header lines (unfolding continuation lines) up to the empty line, which stays in the list.
    public HeaderCollection(ref List<string> lines)
    {
        string current = null;
        while (lines.Count > 0 && lines[0].Length > 0)
        {
            string line = lines[0];
            lines.RemoveAt(0);
            if (current != null && (line[0] == ' ' || line[0] == '\t'))
            {
                current += " " + line.Trim();
                continue;
            }
            if (current != null)
            {
                items.Add(Parse(current));
            }
            current = line;
        }
        if (current != null)
        {
            items.Add(Parse(current));
        }
    }

    public TField[] FindByName<TField>(string name) where TField : HeaderField
    {
        List<TField> found = new List<TField>();
        foreach (HeaderField item in items)
        {
            TField field = item as TField;
            if (field != null && string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase))
            {
                found.Add(field);
            }
        }
        return found.ToArray();
    }

    public void AddAll(HeaderField[] headers)
    {
        items.AddRange(headers);
    }

    public void InsertAt(int index, HeaderField header)
    {
        items.Insert(index, header);
    }

    public ViaHeader GetVia()
    {
        return First<ViaHeader>("Via");
    }

    public FromToHeader GetFrom()
    {
        return First<FromToHeader>("From");
    }

    public FromToHeader GetTo()
    {
        return First<FromToHeader>("To");
    }

    public TextHeader GetCallId()
    {
        return First<TextHeader>("Call-ID");
    }

    public CSeqHeader2 GetCSeq()
    {
        return First<CSeqHeader2>("CSeq");
    }

    public NumericHeader GetContentLength()
    {
        return First<NumericHeader>("Content-Length");
    }

    public TextHeader GetContentType()
    {
        return First<TextHeader>("Content-Type");
    }

    public ProxyAuthenticateHeader GetWwwAuthenticate()
    {
        return First<ProxyAuthenticateHeader>("WWW-Authenticate");
    }

    public ProxyAuthenticateHeader GetProxyAuthenticate()
    {
        return First<ProxyAuthenticateHeader>("Proxy-Authenticate");
    }

    public ProxyAuthenticateHeader GetAuthorization()
    {
        return First<ProxyAuthenticateHeader>("Authorization");
    }

    public ProxyAuthenticateHeader GetProxyAuthorization()
    {
        return First<ProxyAuthenticateHeader>("Proxy-Authorization");
    }

    public IEnumerator<HeaderField> GetEnumerator()
    {
        return items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    // A header of the type its name calls for; a value that does not parse stays as text.
    internal static HeaderField Create(string name, string value)
    {
        HeaderField header;
        switch (name.ToLowerInvariant())
        {
            case "via": header = new ViaHeader(name); break;
            case "from":
            case "to": header = new FromToHeader(name); break;
            case "cseq": header = new CSeqHeader2(name); break;
            case "content-length":
            case "max-forwards": header = new NumericHeader(name); break;
            case "contact": header = new ContactHeader(name); break;
            case "route":
            case "record-route": header = new UriHeader(name); break;
            case "www-authenticate":
            case "proxy-authenticate":
            case "authorization":
            case "proxy-authorization": header = new ProxyAuthenticateHeader(name); break;
            default: header = new TextHeader(name); break;
        }
        try
        {
            header.Parse(value);
        }
        catch (Exception)
        {
            header = new TextHeader(name, value);
        }
        return header;
    }

    private static HeaderField Parse(string line)
    {
        int colon = line.IndexOf(':');
        if (colon <= 0)
        {
            throw new SipMessageException(ErrorMessages.InvalidSerializedMessage);
        }
        string name = line.Substring(0, colon).Trim();
        if (name.Length == 1)
        {
            name = CompactHeaderNames.ExpandHeaderName(name.ToLowerInvariant()) ?? name;
        }
        return Create(name, line.Substring(colon + 1).Trim());
    }

    private TField First<TField>(string name) where TField : HeaderField
    {
        TField[] found = FindByName<TField>(name);
        return found.Length == 0 ? null : found[0];
    }
}
