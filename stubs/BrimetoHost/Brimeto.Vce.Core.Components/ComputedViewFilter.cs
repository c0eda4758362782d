// Stand-in for Brimeto.Vce.Core.Components.ComputedViewFilter of the host application's SDK: the filter the host works out from
// what the project holds, kept under a fixed serial number in the view filter collection.
namespace Brimeto.Vce.Core.Components
{
    public class ComputedViewFilter : ViewFilter
    {
        /// <summary>The serial number the computed filter is kept under.</summary>
        public static readonly uint serialNumber = 1;

        public ComputedViewFilter(uint serialNumber) : base(serialNumber) { }
    }
}
