// Stand-in for Brimeto.Vce.Interfaces.Units.IVolume of the host application's SDK: the project's volume unit.
namespace Brimeto.Vce.Interfaces.Units
{
    public interface IVolume : IUnit<VolumeType, double>
    {
    }
}
