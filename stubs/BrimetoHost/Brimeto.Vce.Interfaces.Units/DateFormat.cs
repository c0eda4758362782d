// Stand-in for Brimeto.Vce.Interfaces.Units.DateFormat of the host application's SDK: how the project writes dates
// (the even kinds count years in the Japanese era calendar).
namespace Brimeto.Vce.Interfaces.Units
{
    public enum DateFormat
    {
        JapaneseEra = 0,
        Western = 1,
    }
}
