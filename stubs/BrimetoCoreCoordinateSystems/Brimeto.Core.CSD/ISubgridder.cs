// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): cutting part of a geoid grid into a file of its own.
namespace Brimeto.Core.CSD
{
    public interface ISubgridder
    {
        double MinimumLatitude { get; }
        double MaximumLatitude { get; }
        double MinimumLongitude { get; }
        double MaximumLongitude { get; }
        string Description { get; }
        void OpenGrid(string FileName);
        int SubgridSize(double MinimumLatitude, double MinimumLongitude, double MaximumLatitude, double MaximumLongitude);
        int WriteSubgrid(string FileName, string Description, double MinimumLatitude, double MinimumLongitude, double MaximumLatitude, double MaximumLongitude);
        void CloseGrid();
    }
}
