using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Parts of the cursor to draw.
    /// </summary>
    [Flags]
    public enum CursorStyle
    {
        /// <summary>
        /// Flags for the cursor parts to draw. They can be combined. For example, CrossHair |
        /// PickAperture is 9.
        /// </summary>
        None = 0,
        CrossHair = 1,
        RubberLine = 2,
        RubberBox = 4,
        PickAperture = 8,
        RubberCircle = 16,
        PickApertureCursor = 32,
        RubberBand = 64,
        RunningSnap = 128,
        ShowAll = 256,
        Window = 512,
        angle = 1024,
        arrow = 2048,
        handPointing = 4096,
        mouse = 8192,
        Arrow = 16384,
        Crosshair = 2097152,
        Drawing = 32768,
        File = 65536,
        Pick = 4194304,
        SelectPointOnScan = 131072,
        Tool4 = 262144,
        Values = 524288,
        ViewRotate = 1048576,
        Globe = 2097152,
        Dynamic = 8388608,
        MouseOnlyCursor = 16777216,
        MouseAndKeyboardCursor = 33554432,
        Star = 67108864,
    }
}
