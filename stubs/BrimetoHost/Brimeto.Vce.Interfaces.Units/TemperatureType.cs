// Stand-in for Brimeto.Vce.Interfaces.Units.TemperatureType of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Units
{
    /// <summary>Temperature units (the project stores degrees Celsius).</summary>
    public enum TemperatureType
    {
        Celsius = 0,
        Celcius = Celsius,
        Fahrenheit = 2,
        Display = 3,
        Absolute = 4
    }
}
