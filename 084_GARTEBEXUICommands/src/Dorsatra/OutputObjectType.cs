namespace GARTEBEX.UI.Commands.Dorsatra
{
    /// <summary>
    /// The kinds of object an export setting sends (the settings, dialogs and the export command name them). Their
    /// numbers make the settings' filter numbers.
    /// </summary>
    public enum OutputObjectType
    {
        Point,
        Line,
        Mesh,
        SurveyPoint,
        Alignment,
        CrossSection,
        Image,
        Surface,
        PointCloud,
        Structure,
        CADPoint,
        CADLine,
        CADText,
        OrthoImage,
        Poly,
        XS,
        PolyMesh,
        Model,
        SrfMesh,
        Bins,
        PointsOfInterest,
        ReferenceLidar,
        ControlLidar,
        IndividualElevationGrid,
        IndependentLpPointCloud,
        ArrinodePoint,
        DenchuDefault,
        DenchuForwardReference,
        IntensityPointCloud,
        Cross_Section,
        SlopeCrossSection,
        IntensityContour,
    }
}
