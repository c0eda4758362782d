// Stand-in for Brimeto.Vce.Data.Construction.Takeoff.MSIDataType of the host application's SDK: how a library material or site improvement is measured.
namespace Brimeto.Vce.Data.Construction.Takeoff
{
    /// <summary>How a library material or site improvement is measured.</summary>
    public enum MSIDataType
    {
        NotDefined,
        EarthenMaterial,
        Area,
        Linear,
        Linear_X,
        Count,
        Volume2,
    }
}
