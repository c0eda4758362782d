// Stand-in for Brimeto.Vce.Data.FeatureCoding.FeatureCodeImportHelper of the host application's SDK: gives an imported point the feature code read with it.
using System.Linq;

namespace Brimeto.Vce.Data.FeatureCoding
{
    public static class FeatureCodeImportHelper
    {
        /// <summary>Adds the code to the point's feature codes and its code text (codes after the first are joined with a space); the feature library is not consulted.</summary>
        public static void CreateFeatureCodes(Brimeto.Vce.Coordinates.Point point, FeatureCode featureCode, object featureLibrary)
        {
            point.FeatureCodes = point.FeatureCodes.Concat(new Brimeto.Vce.Interfaces.FeatureCoding.IFeatureCode[] { featureCode }).ToArray();
            point.FeatureCode = string.IsNullOrEmpty(point.FeatureCode) ? featureCode.Code : point.FeatureCode + " " + featureCode.Code;
        }
    }
}
