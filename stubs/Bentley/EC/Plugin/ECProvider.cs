// Stand-in for Bentley.EC.Plugin.ECProvider of the EC plug-in framework (not available here): written from what the Bentley parts call.
using Bentley.ECSystem;

namespace Bentley.EC.Plugin
{
    /// <summary>Base of a service's providers; a provider is known by its type name.</summary>
    public abstract class ECProvider<TPolicy> where TPolicy : ECPolicy
    {
        public virtual string FriendlyName { get { return GetType().Name; } }
    }
}
