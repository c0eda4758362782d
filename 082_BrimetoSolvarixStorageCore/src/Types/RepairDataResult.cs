/*
 * Records a repair attempt: whether it ran, the save outcome and two backup paths. Success needs
 * Repaired, a passing save and both paths non-empty, while the warning depends only on the save.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public class RepairDataResult
    {
        public bool Repaired { get; set; } = false;
        public SerializeDataResult SerializeDataResult { get; set; } = null;
        public string BackupPdt { get; set; } = null;
        public string BackupRec { get; set; } = null;
        public bool RepairSuccessful => Repaired && SerializeDataResult != null && SerializeDataResult.SaveResult && !string.IsNullOrEmpty(BackupRec) && !string.IsNullOrEmpty(BackupPdt);
        public bool RepairedWithWarning => SerializeDataResult == null || SerializeDataResult.SaveResult == false;
    }
}
