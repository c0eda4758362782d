// Stand-in for Brimeto.Vce.Data.ReceiverRaw.RRDImportSettings of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.ReceiverRaw
{
    /// <summary>How a receiver raw data file is read.</summary>
    public class RRDImportSettings
    {
        /// <summary>Read every occupation as kinematic.</summary>
        public bool ForceKinematic { get; set; }
    }
}
