// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.UnitsValue: drawing insertion units.
namespace Itjp.Ijcad.DatabaseServices
{
    public enum UnitsValue
    {
        Undefined = 0,
        Inches = 1,
        Feet = 2,
        Millimeters = 4,
        Centimeters = 5,
        Meters = 6
    }
}
