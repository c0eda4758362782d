// Stand-in for Brimeto.Vce.Units.TemperatureFormatProperties of the host application's SDK: how temperatures are shown.
namespace Brimeto.Vce.Units
{
    public class TemperatureFormatProperties : FormatProperties
    {
        public new TemperatureFormatProperties Copy() => (TemperatureFormatProperties)MemberwiseClone();
    }
}
