namespace GARTEBEX.UI.Commands.Dorsatra
{
    /// <summary>
    /// The kinds of file an exported package holds (the file manager sorts the files it finds into them).
    /// </summary>
    public enum FileType
    {
        CAD,
        CadModel,
        Road,
        RoadModel,
        Surface,
        SurfaceModel,
        Point,
        PointCollection,
        PointCloud,
        Image,
        CalFile,
        Other,
    }
}
