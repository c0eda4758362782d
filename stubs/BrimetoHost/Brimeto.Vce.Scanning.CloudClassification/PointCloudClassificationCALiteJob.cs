// Stand-in for Brimeto.Vce.Scanning.CloudClassification.PointCloudClassificationCALiteJob of the host application's scanning engine: a run of
// the light core algorithm (the engine is not here: running fails).
namespace Brimeto.Vce.Scanning.CloudClassification
{
    public class PointCloudClassificationCALiteJob : PointCloudClassificationJob
    {
        public PointCloudClassificationCALiteJob(Brimeto.Vce.Scanning.Classification.eAlgoClassificationType type)
            : base(type)
        {
        }
    }
}
