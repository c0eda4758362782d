// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a geoid at a constant separation (metres) above the ellipsoid.
namespace Brimeto.Core.CSD
{
    public class ConstantSeparationGeoidRecordClass : RecordBase, IConstantSeparationGeoidRecord
    {
        public ConstantSeparationGeoidRecordClass() : base(csdRecordTypes.csdConstantSeparationGeoidRecord) { }

        public double Separation
        {
            get { return Parameters.GetDouble("Separation", 0); }
            set { Parameters.Set("Separation", value); }
        }
    }
}
