/*
 * Carries a feature code and its project as edit data for an embeddable control; the code is set
 * once in the constructor and is only read afterwards, while the project is stored in Project.
 */
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.FeatureCoding;

namespace Brimeto.Sdk.UI
{
    public class FeatureCodeAttributeLabelData : EmbeddableControlEditDataBase
    {
        public FeatureCodeAttributeLabelData(IFeatureCode featureCode, IProject project)
        {
            _featureCode = featureCode;
            Project = project;
        }

        public IFeatureCode FeatureCode
        {
            get
            {
                return _featureCode;
            }
        }

        private readonly IFeatureCode _featureCode;
    }
}
