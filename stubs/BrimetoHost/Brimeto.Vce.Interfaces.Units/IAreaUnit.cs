// Stand-in for Brimeto.Vce.Interfaces.Units.IAreaUnit of the host application's SDK: an area unit's conversions from and to square metres.
namespace Brimeto.Vce.Interfaces.Units
{
    public interface IAreaUnit
    {
        double FromSquareMeters(double squareMeters);
        double ToSquareMeters(double value);
    }
}
