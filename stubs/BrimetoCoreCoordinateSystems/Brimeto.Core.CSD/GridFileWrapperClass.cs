// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a geoid or shift grid file: the stand-in reads no grid file format, so opening one fails.
using System;
using System.IO;

namespace Brimeto.Core.CSD
{
    public class GridFileWrapperClass : IGridFileWrapper
    {
        private string path;

        public void PutFilePath(string FilePath)
        {
            if (!File.Exists(FilePath)) throw new FileNotFoundException("No grid file", FilePath);
            throw new NotSupportedException("The grid file format is not read by this stand-in: " + FilePath);
        }

        public bool GetIsGridWrapped()
        {
            throw new InvalidOperationException("No grid file is open" + (path == null ? "" : ": " + path));
        }

        public double GetNativeGridBoundaries(out double MinimumLatitude, out double MinimumLongitude, out double MaximumLatitude)
        {
            throw new InvalidOperationException("No grid file is open");
        }
    }
}
