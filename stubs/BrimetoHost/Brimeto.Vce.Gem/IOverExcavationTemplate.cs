// Stand-in for Brimeto.Vce.Gem.IOverExcavationTemplate of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>A template an over-excavation is cut to.</summary>
    public interface IOverExcavationTemplate
    {
    }
}
