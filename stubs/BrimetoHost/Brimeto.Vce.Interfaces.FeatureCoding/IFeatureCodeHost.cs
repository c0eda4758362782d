// Stand-in for Brimeto.Vce.Interfaces.FeatureCoding.IFeatureCodeHost of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.FeatureCoding
{
    /// <summary>Something that carries feature codes.</summary>
    public interface IFeatureCodeHost
    {
        IFeatureCode[] FeatureCodes { get; }
    }
}
