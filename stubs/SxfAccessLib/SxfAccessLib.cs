// Stand-in for the SXF access library's entry class (SxfAccessLib): the library is native code that is not here. Plain:
// a handle can be made, opening a file fails (non-zero), no assembly, feature or version is read.
using System;
using System.Text;

public static partial class SxfAccessLib
{
    /// <summary>The assembly kinds the importer reads: sheets, composite figures, composite curves.</summary>
    public const int ST_SheetOrg = 1;
    public const int ST_SfigOrg = 2;
    public const int ST_CurveOrg = 3;

    private static int handles;

    /// <summary>A reader handle (a number; the library holds nothing behind it).</summary>
    public static IntPtr SxfAccess_Initialize() => new IntPtr(++handles);

    public static void SxfAccess_Finalize(IntPtr handle) { }

    /// <summary>Opens a drawing: the reader is not here, so it fails (-1) and leaves the texts empty.</summary>
    public static int SxfAccess_OpenFile(IntPtr handle, string fileName, int mode, double tolerance1, double tolerance2, double tolerance3,
        int level, int fileType, StringBuilder text1, StringBuilder text2, StringBuilder text3, StringBuilder text4) => -1;

    public static void SxfAccess_CloseFile(IntPtr handle) { }

    /// <summary>The next assembly of a kind: none (-1, at the end).</summary>
    public static int SxfAccess_ReadAssemblyName(IntPtr handle, int assemblyType, out IntPtr assembly, out bool endOfAssemblies)
    {
        assembly = IntPtr.Zero;
        endOfAssemblies = true;
        return -1;
    }

    /// <summary>The next feature of the current assembly: none (-1, at the end).</summary>
    public static int SxfAccess_ReadNextFeature(IntPtr handle, StringBuilder featureName, out IntPtr feature, out bool endOfFeatures)
    {
        feature = IntPtr.Zero;
        endOfFeatures = true;
        return -1;
    }

    /// <summary>The open file's version: none (no file is open).</summary>
    public static int SxfAccess_GetFileVersion(IntPtr handle, StringBuilder version) => -1;
}
