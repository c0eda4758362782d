// Stand-in for Brimeto.Vce.Interfaces.Units.TimeType of the host application's SDK: how dates and times are shown.
namespace Brimeto.Vce.Interfaces.Units
{
    public enum TimeType
    {
        Display = 0,
        DateTime = 1
    }
}
