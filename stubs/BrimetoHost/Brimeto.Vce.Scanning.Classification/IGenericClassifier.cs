// Stand-in for Brimeto.Vce.Scanning.Classification.IGenericClassifier of the host application's scanning engine: a command that
// classifies point cloud regions, as the host's container resolves it (no member is called through it).
namespace Brimeto.Vce.Scanning.Classification
{
    public interface IGenericClassifier
    {
    }
}
