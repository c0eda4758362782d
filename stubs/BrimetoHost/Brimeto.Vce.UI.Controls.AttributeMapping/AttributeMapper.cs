// Stand-in for Brimeto.Vce.UI.Controls.AttributeMapping.AttributeMapper of the host application: the panel that maps a feature code's
// attributes (a plain user control that asks its getters for the project, the feature code and its observation when it is read).
using System.Windows.Forms;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.UI.Controls.AttributeMapping
{
    public class AttributeMapper : UserControl, IAttributeMapper
    {
        private readonly GetProject getProject;
        private readonly GetFeatureCode getFeatureCode;
        private readonly GetFeatureCodeObservation getFeatureCodeObservation;

        public AttributeMapper() { }

        /// <summary>A mapper reading its project, feature code and observation through these getters (the last three are the host's optional hooks).</summary>
        public AttributeMapper(GetProject getProject, GetFeatureCode getFeatureCode, GetFeatureCodeObservation getFeatureCodeObservation,
            object hook1, object hook2, object hook3)
        {
            this.getProject = getProject;
            this.getFeatureCode = getFeatureCode;
            this.getFeatureCodeObservation = getFeatureCodeObservation;
        }

        public IProject Project => getProject?.Invoke();
        public string FeatureCode => getFeatureCode?.Invoke();
        public Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation FeatureCodeObservation => getFeatureCodeObservation?.Invoke();
    }
}
