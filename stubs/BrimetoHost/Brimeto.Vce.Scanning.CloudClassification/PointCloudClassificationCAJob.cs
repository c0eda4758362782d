// Stand-in for Brimeto.Vce.Scanning.CloudClassification.PointCloudClassificationCAJob of the host application's scanning engine: a run of
// the core algorithm (the engine is not here: running fails).
namespace Brimeto.Vce.Scanning.CloudClassification
{
    public class PointCloudClassificationCAJob : PointCloudClassificationJob
    {
        public PointCloudClassificationCAJob(Brimeto.Vce.Scanning.Classification.eAlgoClassificationType type)
            : base(type)
        {
        }
    }
}
