/*
 * Names digitizer buttons as flags that can be combined in one value.
 */
using System;

namespace Brimeto.Sdk.UI
{
    [Flags]
    public enum DigitizerButtons
    {
        None = 0,
        Pick = 1,
        ToggleMouseMode = 2,
        NextButtonSet = 4,
        One,
        PuckButton1,
    }
}
