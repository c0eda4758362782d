// Stand-in for Brimeto.Vce.Scanning.Classification.eAlgoClassificationType of the host application's SDK: the point cloud classification algorithms.
namespace Brimeto.Vce.Scanning.Classification
{
    public enum eAlgoClassificationType
    {
        Outdoor,
        Indoor,
        Tunnel,
        CoreAlgo,
        CoreAlgoLite,
        CoreAlgoTunnel,
    }
}
