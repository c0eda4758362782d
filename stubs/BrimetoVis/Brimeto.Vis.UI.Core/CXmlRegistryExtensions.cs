// Stand-in for the host's Vis SDK: reading a registry value into an out variable (default where it is not set).
using Brimeto.Vis.Model;

namespace Brimeto.Vis.UI.Core
{
    public static class CXmlRegistryExtensions
    {
        public static CResult Get<T>(this CXmlRegistry oRegistry, string sKey, string sValue, out T oValue)
        {
            oValue = default(T);
            return oRegistry.Get(sKey, sValue, ref oValue);
        }
    }
}
