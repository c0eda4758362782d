// Stand-in for Brimeto.Vce.Core.Features.FeatureSettings of the host application's SDK: the project's feature settings under the name the exporters cast the project's member to (the settings themselves are Brimeto.Vce.Features.FeatureSettings).
namespace Brimeto.Vce.Core.Features
{
    public class FeatureSettings : Brimeto.Vce.Features.FeatureSettings
    {
        public FeatureSettings(uint serialNumber) : base(serialNumber) { }
    }
}
