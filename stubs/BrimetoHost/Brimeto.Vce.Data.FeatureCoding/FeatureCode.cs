// Stand-in for Brimeto.Vce.Data.FeatureCoding.FeatureCode of the host application's SDK: a feature code as an importer reads it from a file (the host's feature code, Brimeto.Vce.Interfaces.FeatureCoding.FeatureCode).
namespace Brimeto.Vce.Data.FeatureCoding
{
    public class FeatureCode : Brimeto.Vce.Interfaces.FeatureCoding.FeatureCode
    {
        public FeatureCode(string code) : base(code) { }
    }
}
