/*
 * Settings record for one provider, shaped for XmlSerializer. ProviderName, Capacity and Default
 * become XML attributes, while the domain, ports, proxy, login, password, user name, display name
 * and prefix become child elements. Nothing here validates or converts values.
 */
using System.Xml.Serialization;

namespace LorriNor.Library.ProviderManagement
{
    public class ProviderSection
    {
        [XmlAttribute]
        public string ProviderName { get; set; }

        [XmlAttribute]
        public int Capacity { get; set; }

        [XmlAttribute]
        public bool Default { get; set; }

        [XmlElement]
        public string Domain { get; set; }

        [XmlElement]
        public int Port { get; set; }

        [XmlElement]
        public string ProxyDomain { get; set; }

        [XmlElement]
        public int ProxyPort { get; set; }

        [XmlElement]
        public string Login { get; set; }

        [XmlElement]
        public string Password { get; set; }

        [XmlElement]
        public string UserName { get; set; }

        [XmlElement]
        public string DisplayName { get; set; }

        [XmlElement]
        public string Prefix { get; set; }
    }
}
