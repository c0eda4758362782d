// Stand-in for the SXF access library's composite curve record (SxfAccessLib.CcurveOrgStruct): the fields the importer
// reads.
using System.Runtime.InteropServices;

public static partial class SxfAccessLib
{
    [StructLayout(LayoutKind.Sequential)]
    public struct CcurveOrgStruct
    {
        public int color;
        public int type;
        public int line_width;
        public int flag;
    }
}
