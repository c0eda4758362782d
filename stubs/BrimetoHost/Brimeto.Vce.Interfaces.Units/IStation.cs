// Stand-in for Brimeto.Vce.Interfaces.Units.IStation of the host application's SDK: the project's station units as IUnits hands
// them (the parts cast it to Brimeto.Vce.Units.Station); no member of it is called.
namespace Brimeto.Vce.Interfaces.Units
{
    public interface IStation
    {
    }
}
