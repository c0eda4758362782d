// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): the calibration point pairs a site keeps.
namespace Brimeto.Core.CSD
{
    public interface IPointPairCollection
    {
        int Count { get; }
        void Empty();
    }
}
