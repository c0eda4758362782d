// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.LinetypeTableRecord.
namespace Itjp.Ijcad.DatabaseServices
{
    public class LinetypeTableRecord : SymbolTableRecord
    {
        private double[] _dashes = new double[0];

        public string AsciiDescription { get; set; } = "";
        public double PatternLength { get; set; }

        /// <summary>Number of dashes; setting it keeps the first dashes and pads with 0.</summary>
        public int NumDashes
        {
            get => _dashes.Length;
            set => System.Array.Resize(ref _dashes, value);
        }

        public double DashLengthAt(int index) => _dashes[index];
        public void SetDashLengthAt(int index, double value) => _dashes[index] = value;

    }
}
