// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a geoid or shift grid file.
namespace Brimeto.Core.CSD
{
    public interface IGridFileWrapper
    {
        void PutFilePath(string FilePath);
        bool GetIsGridWrapped();
        /// <summary>The grid's east edge; the other edges come back through the out values (radians).</summary>
        double GetNativeGridBoundaries(out double MinimumLatitude, out double MinimumLongitude, out double MaximumLatitude);
    }
}
