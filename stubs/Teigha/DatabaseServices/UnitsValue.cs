// Stand-in for the CAD library's Teigha.DatabaseServices.UnitsValue: drawing insertion units.
namespace Teigha.DatabaseServices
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
