// Stand-in for Brimeto.Vce.Interfaces.Units.VelocityType of the host application's SDK: the speed kinds (vehicle speed in km/h, walking speed in m/s).
namespace Brimeto.Vce.Interfaces.Units
{
    public enum VelocityType
    {
        SpeedCar,
        SpeedPed
    }
}
