// Stand-in for the SXF access library's composite figure placement record (SxfAccessLib.SfiglocStruct): the fields the
// importer reads.
using System.Runtime.InteropServices;

public static partial class SxfAccessLib
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SfiglocStruct
    {
        public string name;
        public double x;
        public double y;
        public double angle;
        public double ratio_x;
        public double ratio_y;
    }
}
