// Stand-in for Brimeto.Vce.Data.RawData.RDNote of the host application's SDK: a note recorded in a job.
namespace Brimeto.Vce.Data.RawData
{
    public class RDNote : RDPoint
    {
        public RDNote(uint serialNumber) : base(serialNumber) { }
        public System.Collections.Generic.List<string> Notes { get; } = new System.Collections.Generic.List<string>();
    }
}
