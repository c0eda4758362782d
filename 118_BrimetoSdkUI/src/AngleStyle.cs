namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Ranges an angle may be restricted to.
    /// </summary>
    public enum AngleStyle
    {
        /// <summary>
        /// The values are powers of two, but the enum has no Flags attribute.
        /// </summary>
        FullCircle = 1,
        HalfCircle = 2,
        Obtuse = 4,
        Acute = 8,
        Limits = 16,
        AngleTo,
        CustomConstrainedAngle,
        Directional,
        FixedLength,
        FixedLengthDirectional,
        RubberAngleBaseline,
        Signed,
        Unconstrained,
        WrapByHalfTo360,
        Arc,
        Decimal,
        HorzVert,
        // The name the scanning commands' designer sets for no rubber-band angle.
        None = 0,
        // The angle style 054's coordinate edits set, on a value of its own.
        Controller = 32,
        // The crack editor's angle styles, on values of their own.
        BottomRight = 64,
        Straight = 128,
        // The designer setting of 084's target extraction dialog: a value of its own.
        InDegreesMinutesSeconds = 4096,
        // The point-cloud mesh report panel's range edits: a value of its own.
        RubberBox = 8192,
        // The accuracy verification and TLS location panels' angle edits: values of their own.
        North = 16384,
        PlanCutFlat = 32768,
        Line = 65536,
        Zenith = 131072,
        // 094's circle, arc and rectangle panels: values of their own.
        Direction = 262144,
        Azimuth = 524288,
        AzimuthNorth = 1048576,
        // The vertical clearance panel's cursor: a plain point, no angle style.
        ePointStyles = None,
        // The subgrade adjustment panel's location cursor: a value of its own.
        TopLeft = 2097152,
        // The boring log panel's location cursor: a value of its own.
        MouseInput = 4194304,
        // The site-regions panel's location cursors: a value of its own.
        Degrees = 8388608,
        // 084's coordinate control: the angle cursor as the designer settings say, a value of its own.
        UseAngleDesignerSettings = 16777216,
        // The use-excess-topsoil panel's location cursor: a value of its own.
        NoneCross = 33554432,
        // The region-of-interest panel's location cursor: a value of its own.
        NorthAxisClockwise = 67108864
    }
}
