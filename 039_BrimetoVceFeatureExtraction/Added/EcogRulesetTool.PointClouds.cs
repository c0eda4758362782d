// Added: the point cloud loading the extraction tools call, over the layer-and-server form EcogRulesetTool holds.
using System.Collections.Generic;
using System.Linq;
using Brimeto.eCog.API;
using Brimeto.Sde;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.FeatureExtraction
{
    public partial class EcogRulesetTool
    {
        /// <summary>Gives the engine the cloud as its only point cloud layer (the default layer when none is named).</summary>
        public static bool UpdateEcogPointCloud(ECognitionApi eCogApi, IProject project, Cloud pointCloud, string layer)
        {
            var name = string.IsNullOrEmpty(layer) ? eCogDefaultLayer : layer;
            return AddEcogPointCloud(eCogApi, project, new Dictionary<(string, string), Cloud> { [(name, null)] = pointCloud });
        }

        /// <summary>Gives the engine the clouds, one layer each; overWrite drops what it holds first, so every cloud is loaded again.</summary>
        public static bool AddEcogPointCloud(ECognitionApi eCogApi, IProject project, Dictionary<string, Cloud> clouds, bool overWrite = false)
        {
            if (overWrite)
                ClearEcogPointClouds();
            return AddEcogPointCloud(eCogApi, project, clouds.ToDictionary(x => (x.Key, (string)null), x => x.Value));
        }
    }
}
