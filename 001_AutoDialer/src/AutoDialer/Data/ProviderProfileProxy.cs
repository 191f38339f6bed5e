using LorriNor.Library.CommonEntities;
using LorriNor.Library.ProviderManagement;

namespace AutoDialer.Data
{
    // One stored provider (ProviderSection) as ProviderProfileEditor reads and writes it.
    internal sealed class ProviderProfileProxy
    {
        private readonly ProviderSection section;
        private bool useProxy;

        public ProviderProfileProxy(ProviderSection value)
        {
            section = Copy(value ?? new ProviderSection());
            useProxy = !string.IsNullOrEmpty(section.ProxyDomain);
        }

        public ProviderSection GetSection() { return Copy(section); }

        public string GetProfileName() { return section.Domain; }
        public void SetProfileName(string value) { section.Domain = value; }

        public string GetPublicServerAddress() { return section.Port > 0 ? section.Port.ToString() : string.Empty; }
        public void SetPublicServerAddress(string value) { int port; section.Port = int.TryParse(value, out port) ? port : 0; }

        public string GetHttpAuthUsername() { return section.UserName; }
        public void SetHttpAuthUsername(string value) { section.UserName = value; }

        public string GetHttpAuthPassword() { return section.Login; }
        public void SetHttpAuthPassword(string value) { section.Login = value; }

        public string GetTelephonyServerAddress() { return section.Password; }
        public void SetTelephonyServerAddress(string value) { section.Password = value; }

        public bool GetRespectRegisterRequestExpiresParameter() { return useProxy; }
        public void SetRespectRegisterRequestExpiresParameter(bool value) { useProxy = value; }

        public string GetOutboundServerAddress() { return JoinPort(section.ProxyDomain, section.ProxyPort); }
        public void SetOutboundServerAddress(string value)
        {
            if (!useProxy) value = null;
            int i = value == null ? -1 : value.LastIndexOf(':');
            int port;
            if (i > 0 && int.TryParse(value.Substring(i + 1), out port)) { section.ProxyDomain = value.Substring(0, i); section.ProxyPort = port; }
            else { section.ProxyDomain = value; section.ProxyPort = 0; }
        }

        public string GetStunServerAddress() { return section.Prefix; }
        public void SetStunServerAddress(string value) { section.Prefix = value; }

        public int GetStunServerPort() { return 0; }
        public void SetStunServerPort(int value) { }

        public int GetProviderPort() { return section.Capacity; }
        public void SetProviderPort(int value) { section.Capacity = value; }

        public ConnectionDetails ToDetails()
        {
            string user = string.IsNullOrEmpty(section.UserName) ? section.Login : section.UserName;
            return new ConnectionDetails(section.Domain, section.Port > 0 ? section.Port.ToString() : "5060",
                string.IsNullOrEmpty(user) ? Consts.Username : user, GetSection());
        }

        public static ProviderProfile ToProfile(ProviderSection s)
        {
            string user = string.IsNullOrEmpty(s.UserName) ? s.Login : s.UserName;
            ProviderInfo info = new ProviderInfo(JoinPort(s.Domain, s.Port), string.IsNullOrEmpty(user) ? Consts.Username : user,
                string.IsNullOrEmpty(s.Login) ? null : new Credential(s.Login, s.Password, null),
                s.Prefix, string.IsNullOrEmpty(s.ProxyDomain) ? null : JoinPort(s.ProxyDomain, s.ProxyPort), s.DisplayName);
            return new ProviderProfile(info, s.Capacity, s.ProviderName);
        }

        private static string JoinPort(string host, int port)
        {
            return string.IsNullOrEmpty(host) || port <= 0 ? host ?? string.Empty : host + ":" + port;
        }

        private static ProviderSection Copy(ProviderSection s)
        {
            return new ProviderSection
            {
                ProviderName = s.ProviderName, Capacity = s.Capacity, Default = s.Default, Domain = s.Domain, Port = s.Port,
                ProxyDomain = s.ProxyDomain, ProxyPort = s.ProxyPort, Login = s.Login, Password = s.Password,
                UserName = s.UserName, DisplayName = s.DisplayName, Prefix = s.Prefix
            };
        }
    }
}
