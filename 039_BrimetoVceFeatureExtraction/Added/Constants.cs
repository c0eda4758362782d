// Added: the names and limits the feature extraction shares with its rule sets.
namespace Brimeto.Vce.FeatureExtraction
{
    public static class Constants
    {
        /// <summary>The point cloud layer in which the rule sets leave their classified points.</summary>
        public const string PCI_ANALYSIS_RESULTS = "Analysis Results";

        /// <summary>The graphics memory (MB) one inference batch may take.</summary>
        public const int LIMIT_MEMORY_SCALE_DIVISOR = 1024;

        /// <summary>The keys of the clouds handed to the rule sets.</summary>
        public static class Filters
        {
            /// <summary>The processed (visible) point cloud.</summary>
            public const string ProcessedPointCloud = "ProcessedPointCloud";
        }
    }
}
