// Stand-in for Bentley.EC.Plugin.ECService of the EC plug-in framework (not available here): written from what the Bentley parts call.
using System;
using System.Collections.Generic;
using Bentley.Collections;
using Bentley.ECSystem;
using Bentley.ECSystem.Extensibility;

namespace Bentley.EC.Plugin
{
    /// <summary>
    /// Base of a service: holds its providers (given, or else the [ECExtension] classes deriving from
    /// TProvider) and picks them by name, filtered by a ProviderFilter in the extended parameters.
    /// </summary>
    public abstract class ECService<TPolicy, TProvider>
        where TPolicy : ECPolicy
        where TProvider : ECProvider<TPolicy>
    {
        readonly List<TProvider> _providers;

        protected ECService()
        {
            _providers = new List<TProvider>((TProvider[])ExtensionDirectory.GetSharedImplementationsOf(typeof(TProvider)));
        }

        protected ECService(IList<TProvider> providers)
        {
            _providers = new List<TProvider>(providers);
        }

        public abstract TPolicy DefaultPolicy { get; }

        protected ICollection<string> FilterProviderCollection(IExtendedParameters extendedParameters)
        {
            ProviderFilter filter = null;
            if (extendedParameters != null)
                NamedValueAccessor<ProviderFilter, ProviderFilter>.TryGetFrom(extendedParameters, out filter);
            List<string> names = new List<string>();
            foreach (TProvider provider in _providers)
                if (filter == null || filter.Allows(provider.FriendlyName))
                    names.Add(provider.FriendlyName);
            return names;
        }

        protected TProvider GetProviderInstance(string friendlyName)
        {
            return _providers.Find(p => p.FriendlyName == friendlyName);
        }
    }
}
