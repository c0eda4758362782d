namespace Takeoff.Reports
{
    /// <summary>
    /// Used to track the status codes of the checks that are done to verify a site plan workbook can be generated!
    /// </summary>
    public enum SAStatusCode
    {
        /// <summary>
        /// OK is zero, so this is also the default value before any check runs.
        /// </summary>
        OK,
        NoLayers,
        NoAreaSiteImprovements,
        // The names the shading check uses.
        Ok = OK,
        NoLinings,
        // The names the site-areas validation panel reads.
        Success = OK,
        SurfaceMissing = NoLinings,
        SurfaceIncomplete
    }
}
