// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a datum on an ellipsoid (SemiMajorAxis, InverseFlattening; WGS 84 unless set), with an optional shift grid file.
namespace Brimeto.Core.CSD
{
    public class DatumRecordClass : RecordBase, IDatumRecord, IShiftGridParameters
    {
        public DatumRecordClass() : base(csdRecordTypes.csdDatumRecord) { }

        IParameterCollection IDatumRecord.Parameters { get { return Parameters; } }

        public string ShiftGridFileName { get; set; }

        public double SemiMajorAxis { get { return Parameters.GetDouble("SemiMajorAxis", 6378137.0); } }

        public double InverseFlattening { get { return Parameters.GetDouble("InverseFlattening", 298.257223563); } }
    }
}
