// Stand-in for Brimeto.Vce.Scanning.CloudClassification.PointCloudClassificationJob of the host application's scanning
// engine: a run of one classification algorithm on a job's regions. The classification engine (a native library of the
// host) is not here: running a job fails.
namespace Brimeto.Vce.Scanning.CloudClassification
{
    public abstract class PointCloudClassificationJob
    {
        protected PointCloudClassificationJob(Brimeto.Vce.Scanning.Classification.eAlgoClassificationType type)
        {
            Type = type;
        }

        public Brimeto.Vce.Scanning.Classification.eAlgoClassificationType Type { get; }

        public virtual void Run(Brimeto.Vce.Scanning.Classification.ClassificationJob job, bool autoSaveToDisk)
            => throw new System.NotSupportedException("The point cloud classification engine is not here (" + GetType().Name + ").");
    }
}
