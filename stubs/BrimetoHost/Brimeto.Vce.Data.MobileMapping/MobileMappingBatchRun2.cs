// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingBatchRun2 of the host application's SDK: a run of a batch file's mission: which run of the mission database to process.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingBatchRun2 : EntityBase, IMobileMappingBatchMissionMember, System.Collections.Generic.IEnumerable<Brimeto.Vce.Interfaces.SnapIn.ISnapIn>
    {
        public MobileMappingBatchRun2(uint serialNumber)
            : base(serialNumber)
        {
        }

        public MobileMappingBatchMission ContainingMission => GetSite() as MobileMappingBatchMission;

        /// <summary>The run's id in the mission database.</summary>
        public int OriginalRunId { get; set; }

        private bool visible = true;

        /// <summary>Shown, and processed by the batch; a change raises VisibilityUpdated.</summary>
        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value)
                    return;
                visible = value;
                VisibilityUpdated?.Invoke(this, System.EventArgs.Empty);
            }
        }

        public void Refresh() => (Concordance as Concordance)?.NotifyObservers(SerialNumber, Brimeto.Vce.Interfaces.SnapIn.NotificationMessage.NM_ItemChanged, SerialNumber);

        public event System.EventHandler VisibilityUpdated;

        /// <summary>The project's members the run holds (those whose site is the run).</summary>
        public System.Collections.Generic.IEnumerator<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> GetEnumerator()
            => System.Linq.Enumerable.Where(System.Linq.Enumerable.OfType<Brimeto.Vce.Core.Transactions.SnapInTransact>((Concordance as Concordance)?.All ?? new Brimeto.Vce.Interfaces.SnapIn.ISnapIn[0]), m => m.GetSite() == this)
                .GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
