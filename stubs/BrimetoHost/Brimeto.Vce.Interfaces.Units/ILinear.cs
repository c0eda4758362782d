// Stand-in for Brimeto.Vce.Interfaces.Units.ILinear of the host application's SDK: the project's length unit.
namespace Brimeto.Vce.Interfaces.Units
{
    public interface ILinear : IUnit<LinearType, double>
    {
    }
}
