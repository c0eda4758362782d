using Brimeto.Vce.Geometry;
using GARTEBEX.UI.Commands.TargetExtraction;

namespace GARTEBEX.UI.Commands.SubDialogs
{
    /// <summary>
    /// Hands the coordinate the target extraction dialog extracted, and the kind of target it was extracted as, to the
    /// panel that opened the dialog (the dialog and its callers name it).
    /// </summary>
    public delegate void SetExtractedCoordiante(Point3D coordinate, ExtractType extractType);
}
