// Stand-in for Brimeto.Vce.Coordinates.ImportedCoord of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Coordinates
{
    /// <summary>Imported coordinates of project points.</summary>
    public static class ImportedCoord
    {
        /// <summary>Gives the point the coordinate imported with a raw data record of a file's block (once: the record may have given it already).</summary>
        public static void AddImportedCoord(IProject project, Point point, ResultCoordinate coordinate, uint rawRecordSerialNumber, RawDataBlock block)
        {
            if (!point.Coordinates.Contains(coordinate))
                point.AddCoordinate(coordinate);
            if (!block.Members.Contains(rawRecordSerialNumber))
                block.Members.Add(rawRecordSerialNumber);
        }
    }
}
