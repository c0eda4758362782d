// Stand-in for Brimeto.Vce.Core.Components.DefaultViewFilter of the host application's SDK: serial numbers of the host's own view filters.
namespace Brimeto.Vce.Core.Components
{
    public enum DefaultViewFilter : uint
    {
        /// <summary>The computed filter (see ComputedViewFilter.serialNumber).</summary>
        DefaultLinear = 1,
    }
}
