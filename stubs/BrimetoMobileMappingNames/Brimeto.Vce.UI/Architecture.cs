// Stand-in for the host's product architectures as the MX7 calibration command (083) names them (Brimeto.Vce.UI.Architecture
// here: the command's Architecture would otherwise find the host stand-in's Brimeto.Vce.Architecture namespace). Only the one
// the command asks for.
namespace Brimeto.Vce.UI
{
    public enum Architecture
    {
        Mx7
    }
}
