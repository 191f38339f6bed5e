/*
 * Holds the connection details for one provider account: a required domain plus an optional user
 * name, credential, dialing prefix, proxy and display name. Every field is readonly and exposed
 * only through getters, so an instance does not change after construction. ProviderManager uses
 * the copy constructor to give each pool slot its own instance.
 */
using LorriNor.Library.CommonEntities;
using LorriNor.Library.Helpers;

namespace LorriNor.Library.ProviderManagement
{
    public class  ProviderInfo
    {
        private readonly string _domain;
        private readonly string _userName;
        private readonly Credential _credential;
        private readonly string _prefix;
        private readonly string _proxy;
        private readonly string _displayName;
        /// <summary>
        /// Prefix, proxy and display name are left null.
        /// </summary>
        public ProviderInfo(string domain, string userName, Credential credential)
            : this(domain, userName, credential, null, null, null)
        {

        }

        public ProviderInfo(string domain, string userName, Credential credential, string prefix, string proxy, string displayName)
        {
            // Only the domain is checked; every other argument may be null.
            Guard.ArgumentNotNullOrWhiteString(domain, "domain");
            _domain = domain;
            _userName = userName;
            _credential = credential;
            _prefix = prefix;
            _proxy = proxy;
            _displayName = displayName;
        }

        /// <summary>
        /// Field values are copied across. A present credential is rebuilt through Credential's own
        /// constructor, so the copy refers to a new Credential object, and a null credential stays
        /// null.
        /// </summary>
        public ProviderInfo(ProviderInfo providerInfo)
        {
            Guard.ArgumentNotNull(providerInfo, "providerInfo");
            _domain = providerInfo.Domain;
            _userName = providerInfo.UserName;
            _credential = providerInfo.Credential == null ? null : new Credential(providerInfo.Credential);
            _prefix = providerInfo.Prefix;
            _proxy = providerInfo.Proxy;
            _displayName = providerInfo.DisplayName;
        }

        public string Domain
        {
            get { return _domain; }
        }
        
        public string UserName
        {
            get { return _userName; }
        }

        public Credential Credential
        {
            get { return _credential; }
        }

        public string Prefix
        {
            get { return _prefix; }
        }

        public string Proxy
        {
            get { return _proxy; }
        }

        public string DisplayName
        {
            get { return _displayName; }
        }
    }
}
