// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingBatchMission of the host application's SDK: a mission of a mobile mapping batch file.
using System;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping.Batch;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingBatchMission : EntityContainerBase, IMobileMappingBatchFileMember
    {
        public MobileMappingBatchMission(uint serialNumber)
            : base(serialNumber)
        {
        }

        public MobileMappingBatchFile ContainingBatchFile => GetSite() as MobileMappingBatchFile;

        public MobileMappingBatchFile MyBatchFile => ContainingBatchFile;

        /// <summary>The mission database (mxdb) the batch processes.</summary>
        public string MissionDatabasePath { get; set; }

        public string ExternalCalibrationFile { get; set; }

        /// <summary>The navigation (SBET) file proposed for the mission, its frame and epoch.</summary>
        public string ProposedNavigationFile { get; set; }
        public object SbetFrameId { get; set; }
        public object SbetEpoch { get; set; }

        private bool visible = true;

        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value)
                    return;
                visible = value;
                VisibilityUpdated?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler VisibilityUpdated;

        public void Refresh() => (Concordance as Concordance)?.NotifyObservers(SerialNumber, Brimeto.Vce.Interfaces.SnapIn.NotificationMessage.NM_ItemChanged, SerialNumber);
    }
}
