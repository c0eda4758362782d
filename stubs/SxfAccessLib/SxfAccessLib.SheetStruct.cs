// Stand-in for the SXF access library's sheet record (SxfAccessLib.SheetStruct): the fields the importer reads.
using System.Runtime.InteropServices;

public static partial class SxfAccessLib
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SheetStruct
    {
        public string name;
        public int type;
        public int orient;
        public int x;
        public int y;
    }
}
