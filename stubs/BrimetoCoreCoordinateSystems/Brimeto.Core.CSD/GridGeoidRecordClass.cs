// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a geoid model in a grid file.
namespace Brimeto.Core.CSD
{
    public class GridGeoidRecordClass : RecordBase, IGridGeoidRecord
    {
        public GridGeoidRecordClass() : base(csdRecordTypes.csdGridGeoidRecord) { GridFileName = ""; }

        public string GridFileName { get; set; }
    }
}
