using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Parts of the cursor to draw.
    /// </summary>
    [Flags]
    public enum CursorStyle : long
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
        Globe = 1099511627776,
        // The cursor styles 027 names take bits of their own, so the style converter keeps writing the existing names.
        Empty = 134217728,
        SelectPoint = 8388608,
        TextCursor = 16777216,
        PickEntityCursor = 33554432,
        SketchArrow = 67108864,
        Dynamic = 268435456,
        // The command-line commands' cursor styles, on bits of their own (the enum is 64-bit to hold them).
        MouseOnlyCursor = 536870912,
        MouseAndKeyboardCursor = 1073741824,
        Star = 2147483648,
        // The circle cursor 054's distance edits set takes a bit of its own.
        Circle = 4294967296,
        // The crack editor's cursor styles, on bits of their own.
        Generic = 8589934592,
        DistanceWithCircle = 17179869184,
        Rubberband = 34359738368,
        // The designer settings of 084's panels: bits of their own too.
        Select = 68719476736,
        Default = 137438953472,
        // The point-cloud mesh report panel's distance and coordinate edits: bits of their own.
        Distance = 274877906944,
        Coordinate = 549755813888,
        // The accuracy verification panels' edits: bits of their own.
        EntitySnap = 2199023255552,
        Digital = 4398046511104,
        Horizontal = 8796093022208,
        SelectEntity = 17592186044416,
        // The closed-linestrings panel's search distance edit: a bit of its own.
        PrecisionCrossHair = 35184372088832,
        // 094's circle, arc and rectangle panels: bits of their own.
        Floating = 70368744177664,
        Normal = 140737488355328,
        Elevation = 281474976710656,
        // The line-string helpers' cursors: bits of their own.
        AntiAliasedCrosshairWithBox = 562949953421312,
        PlusCursorNoBox = 1125899906842624,
        MouseAndGdiCoordinateSnap = 2251799813685248,
        // 027's offset distance edit: a bit of its own.
        FixedSlope = 4503599627370496,
        // 027's elevate-lines search distance edit: a bit of its own.
        Design = 9007199254740992,
        // 027's topsoil stripping depth edit: a bit of its own.
        Move = 18014398509481984,
        // The boring log panel's elevation edit: a bit of its own.
        MouseInputAngle = 36028797018963968,
        // 027's site-regions search radius edit: the rubber line under its short name.
        Line = RubberLine,
        // The finished-pavement panel's alignment picker: a bit of its own.
        Task = 72057594037927936,
        // 084's coordinate control: its line picker's plain cursor and its coordinate edit's cursor, bits of their own.
        Cursor = 288230376151711744,
        CoordSysDependentAngle = 576460752303423488,
        // 027's use-excess-topsoil distance and elevation edits: a bit of its own.
        NoneRubberbandLine = 144115188075855872,
        // The region-of-interest panel's size edits: no cursor, a bit of its own.
        NoCursor = 1152921504606846976
    }
}
