// Stand-in for Brimeto.Vce.Interfaces.Components.SerialNumber of the host application's SDK: serial numbers of the members every project holds.
namespace Brimeto.Vce.Interfaces.Components
{
    public enum SerialNumber : uint
    {
        /// <summary>The project's default layer.</summary>
        DefaultLayer = unchecked((uint)Brimeto.Vce.Core.Components.InvariantComponentIds.DefaultLayer),
    }
}
