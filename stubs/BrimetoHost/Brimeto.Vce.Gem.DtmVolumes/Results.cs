// Stand-in for Brimeto.Vce.Gem.DtmVolumes.Results of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem.DtmVolumes
{
    /// <summary>The results of a surface-to-surface volume computation.</summary>
    public class Results
    {
    }
}
