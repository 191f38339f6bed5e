using System;
using System.IO;
using System.Net;
using System.Xml;
using LorriNor.Library.Helpers;

internal sealed class ActivationResponse
{
    readonly string status;
    readonly int primaryCount;
    readonly int secondaryCount;

    public ActivationResponse(HttpWebResponse response)
    {
        Guard.ArgumentNotNull(response, ResourceKeys.bbe(2018008292));
        try
        {
            using (XmlReader reader = XmlReader.Create(response.GetResponseStream()))
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        if (reader.Name == ResourceKeys.bbe(2018008217))
                        {
                            status = reader.ReadElementString();
                            continue;
                        }

                        if (reader.Name == ResourceKeys.bbe(2018008196))
                        {
                            string count = reader.ReadElementString();
                            int.TryParse(count, out primaryCount);
                            continue;
                        }

                        if (reader.Name == ResourceKeys.bbe(2018008225))
                        {
                            string count = reader.ReadElementString();
                            int.TryParse(count, out secondaryCount);
                            continue;
                        }
                    }
                }
            }
        }
        finally
        {
            if (response != null)
            {
                response.Close();
            }
        }
    }

    public string Status()
    {
        return status;
    }

    public bool IsValid()
    {
        if (string.IsNullOrEmpty(Status()))
        {
            return false;
        }
        return ResourceKeys.bbe(2018008145).ToLower().Equals(Status().Trim().ToLower());
    }
}
