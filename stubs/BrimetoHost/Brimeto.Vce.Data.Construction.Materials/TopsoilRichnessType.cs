// Stand-in for Brimeto.Vce.Data.Construction.Materials.TopsoilRichnessType of the host application's SDK: how rich a topsoil is.
namespace Brimeto.Vce.Data.Construction.Materials
{
    /// <summary>How rich a topsoil is.</summary>
    public enum TopsoilRichnessType
    {
        Poor,
        Good,
    }
}
