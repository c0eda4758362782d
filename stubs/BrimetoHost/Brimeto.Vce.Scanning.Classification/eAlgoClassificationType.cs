// Stand-in for Brimeto.Vce.Scanning.Classification.eAlgoClassificationType of the host application's SDK: the point cloud classification algorithms (outdoor classes go to the core algorithm, indoor ones to its light form).
namespace Brimeto.Vce.Scanning.Classification
{
    public enum eAlgoClassificationType
    {
        Outdoor = CoreAlgo,
        Indoor = CoreAlgoLite,
        Tunnel = CoreAlgoTunnel,
        /// <summary>The algorithm panel lists these first, by index.</summary>
        CoreAlgo = 0,
        CoreAlgoLite,
        CoreAlgoTunnel,
    }
}
