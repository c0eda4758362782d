// Stand-in for Brimeto.Vce.Interfaces.Units.IUnitBase of the host application's SDK: a unit with its format properties.
namespace Brimeto.Vce.Interfaces.Units
{
    public interface IUnitBase
    {
        IFormatProperties Properties { get; }
    }
}
