// Stand-in for the SXF access library's composite figure record (SxfAccessLib.SfigorgStruct): the fields the importer reads.
using System.Runtime.InteropServices;

public static partial class SxfAccessLib
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SfigorgStruct
    {
        public string name;
        public int flag;
    }
}
