namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Distance measured in plan (XY), as a 3D slope (XYZ), or vertically (Z).
    /// </summary>
    public enum DistanceType
    {
        XY,
        XYZ,
        Z,
        Delta_Z,
        Distance_2D,
        // The name the scanning commands use for a plain length.
        Linear,
        // The length along an arc (094's arc panel).
        Arc,
    }
}
