/*
 * Enumerates two CAD file formats, DXF as 0 and DWG as 1.
 */
namespace GARTEBEX.Imaging.Processor.Helpers
{
    public enum CADDataType
    {
        DXF = 0,
        DWG = 1,
    }
}
