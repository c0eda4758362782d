// Stand-in for Brimeto.Vce.Data.RawData.RDGenericObs of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.RawData
{
    /// <summary>An observation from a station to a point.</summary>
    public abstract class RDGenericObs : RDPoint
    {
        protected RDGenericObs(uint serialNumber) : base(serialNumber) { }

        public RDStation Station { get; set; }
        public EObsStatus Status { get; set; }
        /// <summary>The order in which the raw data was recorded.</summary>
        public uint RawDataRank { get; set; }

        /// <summary>The block the observation was imported with.</summary>
        public RawDataBlock RawDataBlock { get; set; }

        /// <summary>The statuses an observation is compared with.</summary>
        public static class RDStatus
        {
            public const EObsStatus Unused = EObsStatus.DisabledObs;
        }
    }
}
