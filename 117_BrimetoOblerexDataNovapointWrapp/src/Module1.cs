using System.Runtime.InteropServices;

/// <summary>
/// Calls into the native road design model library, one declaration for each function the
/// wrappers call. The entry points keep the names the wrappers use; results and sections other
/// than the named model types pass as untyped pointers.
/// </summary>
internal static unsafe class Module1
{
    private const string NpDesignModelLibrary = "NpDesignModel";

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool ahp(NpDesignModel.CDesignModel* designModel);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void* ahq(NpDesignModel.CDesignModel* designModel);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern NpDesignModel.CRResultSection* agi(void* result);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern NpDesignModel.CRResultSection* agj(void* result, NpDesignModel.CRResultSection* section);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern NpDesignModel.CRResultSection* agk(void* result);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern NpDesignModel.CRResultSection* agl(void* result, NpDesignModel.CRResultSection* section);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool agc(NpDesignModel.CDataRetention* data);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern double ahk(NpDesignModel.CRResultSection* section);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern double ahl(NpDesignModel.CRResultSection* section);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern double ahm(NpDesignModel.CRResultSection* section);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern double ahn(NpDesignModel.CRResultSection* section);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void* aho(NpDesignModel.CRResultSection* section);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern double agq(void* sectionData);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern double agr(void* sectionData);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern double ags(void* sectionData);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern double agv(void* sectionData);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern double ahh(void* sectionData);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern double ahi(void* sectionData);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern double ahj(void* sectionData);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int ahe(void* sectionData);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern long aht(NpDesignModel.CDesignModel* designModel);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int ahr(NpDesignModel.CDesignModel* designModel);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern long ahs(NpDesignModel.CDesignModel* designModel);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void* aga(NpDesignModel.CDesignModel* designModel);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void* aez(void* roadModel);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern double afs(void* lines);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int HorizontalElementCount(void* lines);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int VerticalElementCount(void* lines);
}
