// Stand-in for Brimeto.Vce.Core.Components.SerialNumbers of the host application's SDK: the reserved serial numbers.
namespace Brimeto.Vce.Core.Components
{
    /// <summary>Reserved serial numbers.</summary>
    public enum SerialNumbers : uint
    {
        None = 0,
    }
}
