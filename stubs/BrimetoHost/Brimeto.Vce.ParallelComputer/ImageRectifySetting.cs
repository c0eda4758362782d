// Stand-in for Brimeto.Vce.ParallelComputer.ImageRectifySetting of the host application's SDK (its image rectification engine):
// the settings an engine is created with (none the parts set).
namespace Brimeto.Vce.ParallelComputer
{
    public class ImageRectifySetting
    {
    }
}
