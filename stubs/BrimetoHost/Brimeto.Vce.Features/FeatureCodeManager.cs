// Stand-in for Brimeto.Vce.Features.FeatureCodeManager of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.FeatureCoding;

namespace Brimeto.Vce.Features
{
    /// <summary>Makes and keeps a project's feature codes.</summary>
    public class FeatureCodeManager
    {
        private readonly List<IFeatureCode> featureCodes = new List<IFeatureCode>();

        public IEnumerable<IFeatureCode> FeatureCodes => featureCodes;

        /// <summary>A new feature code, with no code text or attributes yet.</summary>
        public IFeatureCode Add()
        {
            var featureCode = new FeatureCode(string.Empty);
            featureCodes.Add(featureCode);
            return featureCode;
        }
    }
}
