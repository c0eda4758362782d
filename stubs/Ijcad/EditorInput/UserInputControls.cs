// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.UserInputControls.
using System;
namespace Itjp.Ijcad.EditorInput
{
    [Flags]
    public enum UserInputControls
    {
        Accept3dCoordinates = 0x80,
        NullResponseAccepted = 0x08,
        DoNotEchoCancelForCtrlC = 0x04,
        DoNotUpdateLastPoint = 0x02,
        NoZeroResponseAccepted = 0x10,
        NoNegativeResponseAccepted = 0x20,
        GovernedByOrthoMode = 0x400
    }
}
