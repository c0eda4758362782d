// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): cutting part of a geoid grid: the stand-in reads no grid file format, so opening one fails.
using System;
using System.IO;

namespace Brimeto.Core.CSD
{
    public class SubgridderClass : ISubgridder
    {
        public double MinimumLatitude { get; private set; }

        public double MaximumLatitude { get; private set; }

        public double MinimumLongitude { get; private set; }

        public double MaximumLongitude { get; private set; }

        public string Description { get; private set; }

        public void OpenGrid(string FileName)
        {
            if (!File.Exists(FileName)) throw new FileNotFoundException("No geoid grid file", FileName);
            throw new NotSupportedException("The geoid grid format is not read by this stand-in: " + FileName);
        }

        public int SubgridSize(double MinimumLatitude, double MinimumLongitude, double MaximumLatitude, double MaximumLongitude)
        {
            throw new InvalidOperationException("No geoid grid is open");
        }

        public int WriteSubgrid(string FileName, string Description, double MinimumLatitude, double MinimumLongitude, double MaximumLatitude, double MaximumLongitude)
        {
            throw new InvalidOperationException("No geoid grid is open");
        }

        public void CloseGrid() { }
    }
}
