// Stand-in for the maker's coordinate-system library (Brimeto.Core.SCCalc): a site calibration: point pairs on a zone give a site.
namespace Brimeto.Core.SCCalc
{
    public interface ICalibrator
    {
        void SetZone(Brimeto.Core.CSD.IZoneRecord Zone);
        void Add(Brimeto.Core.CSD.PointPair Pair);
        void SetMaxIteration(int Count);
        void SetMaxResidual(double Residual);
        void Calculate(out IResult Result);
    }
}
