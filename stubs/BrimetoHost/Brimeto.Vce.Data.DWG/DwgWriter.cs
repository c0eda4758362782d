// Stand-in for Brimeto.Vce.Data.DWG.DwgWriter of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.DWG
{
    /// <summary>The host's drawing writer: here only its versions.</summary>
    public class DwgWriter
    {
        public enum DwgVersions
        {
            ACAD13_14,
            ACAD15,
            ACAD18,
            ACAD21,
            ACAD24
        }
    }
}
