// Stand-in for Brimeto.Vce.Interfaces.Units.IArea of the host application's SDK: the project's area unit, as its change event hands it over.
namespace Brimeto.Vce.Interfaces.Units
{
    public interface IArea : IUnit<AreaType, double>
    {
        AreaType DisplayType { get; set; }
    }
}
