/*
 * Pairs a provider account with the number of pool slots that ProviderManager.Update creates for
 * it, plus an optional name. Values are stored as given, without checks. The two-argument
 * constructor leaves the name null.
 */
using LorriNor.Library.Helpers;

namespace LorriNor.Library.ProviderManagement
{
    public class ProviderProfile
    {
        private readonly ProviderInfo _info;
        private readonly int _capacity;
        private readonly string _providerName;

        public ProviderProfile(ProviderInfo info, int capacity) : this(info, capacity, null)
        {
            
        }

        public ProviderProfile(ProviderInfo info, int capacity, string name)
        {
            _info = info;
            _capacity = capacity;
            _providerName = name;
        }

        public ProviderInfo ProviderInfo
        {
            get { return _info; }
        }

        public int Capacity
        {
            get { return _capacity; }
        }

        public string ProviderName
        {
            get {return _providerName;}
        }
    }
}
