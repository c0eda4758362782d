// Stand-in for Brimeto.Vce.Scanning.CloudClassification.ClassifyPointCloudsCmd of the host application's scanning
// engine: runs a classification job with the algorithm its factory list makes for the job's kind (the core algorithm
// for outdoor classes, the light one for indoor and tunnel classes), and reports the run.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Scanning.Classification;

namespace Brimeto.Vce.Scanning.CloudClassification
{
    public class ClassifyPointCloudsCmd
    {
        private readonly IAnalyticsReporter analyticsReporter;
        private readonly Dictionary<eAlgoClassificationType, Func<eAlgoClassificationType, PointCloudClassificationJob>> jobs;

        public ClassifyPointCloudsCmd(IAnalyticsReporter analyticsReporter, Dictionary<eAlgoClassificationType, Func<eAlgoClassificationType, PointCloudClassificationJob>> jobs)
        {
            this.analyticsReporter = analyticsReporter;
            this.jobs = jobs;
        }

        /// <summary>The algorithm a job's classes call for.</summary>
        public static eAlgoClassificationType AlgorithmOf(ClassificationJob job)
            => job.Classes.FirstOrDefault() is ClassificationOutdoorType ? eAlgoClassificationType.CoreAlgo : eAlgoClassificationType.CoreAlgoLite;

        public void Classify(ClassificationJob job, bool autoSaveToDisk)
        {
            var type = AlgorithmOf(job);
            if (!jobs.TryGetValue(type, out var make))
                throw new NotSupportedException("No classification algorithm is given for " + type);
            analyticsReporter?.Report("Scanning", "Classify", type.ToString(), AnalyticsReportLevel.Low);
            make(type).Run(job, autoSaveToDisk);
        }
    }
}
