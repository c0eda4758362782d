// Stand-in for Brimeto.Vce.Interfaces.Construction.ISupplementalUnits of the host application's SDK: a material priced in a unit
// the user names (its packed cost type, the user unit's name and its factor from the priced unit).
namespace Brimeto.Vce.Interfaces.Construction
{
    public interface ISupplementalUnits
    {
        uint CostType { get; }
        string UserUnitName { get; }
        double UnitConversionFactor { get; }
    }
}
