// Stand-in for the maker's coordinate-system library (Brimeto.Core.SCCalc): the outcome of a calibration.
namespace Brimeto.Core.SCCalc
{
    public interface IResult
    {
        bool Converged();
        Brimeto.Core.CSD.ISiteRecord GetSiteRecord();
    }
}
