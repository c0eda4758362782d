// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingBatchRun2 of the host application's SDK: a run of a batch file's mission: which run of the mission database to process.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingBatchRun2 : EntityBase, IMobileMappingBatchMissionMember
    {
        public MobileMappingBatchRun2(uint serialNumber)
            : base(serialNumber)
        {
        }

        public MobileMappingBatchMission ContainingMission => GetSite() as MobileMappingBatchMission;

        /// <summary>The run's id in the mission database.</summary>
        public int OriginalRunId { get; set; }

        /// <summary>Shown, and processed by the batch.</summary>
        public bool Visible { get; set; } = true;

        public void Refresh() => (Concordance as Concordance)?.NotifyObservers(SerialNumber, Brimeto.Vce.Interfaces.SnapIn.NotificationMessage.NM_ItemChanged, SerialNumber);
    }
}
