// Stand-in for Bentley.ECSystem.ProviderFilter of the EC system framework (not available here): written from what the Bentley parts call.
using System.Collections.Generic;

namespace Bentley.ECSystem
{
    /// <summary>Names the providers a service call may use (or, when excluding, may not use).</summary>
    public class ProviderFilter
    {
        public ProviderFilter(bool exclude, IList<string> providerNames)
        {
            Exclude = exclude;
            ProviderNames = new List<string>(providerNames ?? new string[0]);
        }

        public bool Exclude { get; private set; }
        public IList<string> ProviderNames { get; private set; }

        public bool Allows(string providerName)
        {
            return ProviderNames.Contains(providerName) != Exclude;
        }
    }
}
