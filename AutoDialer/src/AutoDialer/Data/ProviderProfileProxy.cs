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

        public string GetDomain() { return section.Domain; }
        public void SetDomain(string value) { section.Domain = value; }

        public string GetPort() { return section.Port > 0 ? section.Port.ToString() : string.Empty; }
        public void SetPort(string value) { int port; section.Port = int.TryParse(value, out port) ? port : 0; }

        public string GetUserName() { return section.UserName; }
        public void SetUserName(string value) { section.UserName = value; }

        public string GetLogin() { return section.Login; }
        public void SetLogin(string value) { section.Login = value; }

        public string GetPassword() { return section.Password; }
        public void SetPassword(string value) { section.Password = value; }

        public bool GetUseProxy() { return useProxy; }
        public void SetUseProxy(bool value) { useProxy = value; }

        public string GetProxy() { return JoinPort(section.ProxyDomain, section.ProxyPort); }
        public void SetProxy(string value)
        {
            if (!useProxy) value = null;
            int colon = value == null ? -1 : value.LastIndexOf(':');
            int port;
            if (colon > 0 && int.TryParse(value.Substring(colon + 1), out port)) { section.ProxyDomain = value.Substring(0, colon); section.ProxyPort = port; }
            else { section.ProxyDomain = value; section.ProxyPort = 0; }
        }

        public string GetPrefix() { return section.Prefix; }
        public void SetPrefix(string value) { section.Prefix = value; }

        public int GetRetryCount() { return 0; }
        public void SetRetryCount(int value) { }

        public int GetCapacity() { return section.Capacity; }
        public void SetCapacity(int value) { section.Capacity = value; }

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
