/*
 * Keeps a pool of provider accounts and leases them out one at a time. Each entry maps a
 * ProviderInfo to whether it is currently leased. All dictionary access happens under _syncRoot,
 * so lease, release and rebuild do not interleave.
 */
using System.Collections.Generic;

namespace LorriNor.Library.ProviderManagement
{
    public class ProviderManager
    {
        private readonly object _syncRoot = new object();

        /// <summary>
        /// ProviderInfo does not override equality, so keys compare by reference and identical
        /// copies are separate slots.
        /// </summary>
        private readonly Dictionary<ProviderInfo, bool> _providers = new Dictionary<ProviderInfo, bool>();

        /// <summary>
        /// Hands out the first free entry in enumeration order and marks it leased, returning right
        /// after that write. Null means the pool is empty or every entry is leased.
        /// </summary>
        public ProviderInfo GetProviderInfo()
        {
            lock (_syncRoot)
            {
                foreach (KeyValuePair<ProviderInfo, bool> pair in _providers)
                {
                    if(pair.Value == false)
                    {
                        _providers[pair.Key] = true;
                        return pair.Key;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Null and entries not in the pool, such as ones leased before the last Update, are
        /// ignored.
        /// </summary>
        public void ReleaseProviderInfo(ProviderInfo providerInfo)
        {
            if (providerInfo == null)
                return;
            lock (_syncRoot)
            {
                if(_providers.ContainsKey(providerInfo))
                {
                    _providers[providerInfo] = false;
                }
            }

        }

        /// <summary>
        /// Drops every entry, leased or not, and then adds Capacity fresh copies per non-null
        /// profile. A capacity of 3 yields three slots, and zero or less yields none.
        /// </summary>
        public void Update(ProviderProfile[] profiles)
        {
            lock(_syncRoot)
            {
                _providers.Clear();
                if (profiles == null)
                    return;
                foreach (ProviderProfile profile in profiles)
                {
                    if (profile != null)
                    {
                        for (int i = 0; i < profile.Capacity; i++)
                        {
                            _providers.Add(new ProviderInfo(profile.ProviderInfo), false);
                        }
                    }
                }
            }
        }
    }
}
