/*
 * Declares the native entry points of the road design model library for the wrappers. Calls chain
 * pointers: a design model yields a road result, whose sections are walked forward or backward,
 * and each section yields a data block that the value getters read; the design model also yields a
 * road model and then its lines, whose element counts the size wrappers return. Every declaration
 * uses cdecl, so the caller pops the arguments; a mismatched convention would unbalance the stack
 * on 32-bit x86.
 */
using System.Runtime.InteropServices;

/// <summary>
/// Calls into the native road design model library, one declaration for each function the
/// wrappers call. The entry points keep the names the wrappers use; results and sections other
/// than the named model types pass as untyped pointers.
/// </summary>
internal static unsafe class Module1
{
    /// <summary>
    /// Every declaration loads from this one module name, resolved by the runtime's normal native
    /// library probing, so renaming it moves all of them at once.
    /// </summary>
    private const string NpDesignModelLibrary = "NpDesignModel";

    /// <summary>
    /// U1 reads the result as a one-byte bool; without it the marshaller assumes a four-byte Win32
    /// BOOL and could misread the native return.
    /// </summary>
    [DllImport(NpDesignModelLibrary, EntryPoint = "ahp", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool IsOpen(NpDesignModel.CDesignModel* designModel);

    /// <summary>
    /// The result comes back untyped, so any pointer converts to it; only pass what this call
    /// returned into the section walkers below.
    /// </summary>
    [DllImport(NpDesignModelLibrary, EntryPoint = "ahq", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void* GetRoadResult(NpDesignModel.CDesignModel* designModel);

    /// <summary>
    /// Walking forward takes FirstSection's section, then hands both the result and the current
    /// section to NextSection for the one after it.
    /// </summary>
    [DllImport(NpDesignModelLibrary, EntryPoint = "agi", CallingConvention = CallingConvention.Cdecl)]
    internal static extern NpDesignModel.CRResultSection* FirstSection(void* result);

    [DllImport(NpDesignModelLibrary, EntryPoint = "agj", CallingConvention = CallingConvention.Cdecl)]
    internal static extern NpDesignModel.CRResultSection* NextSection(void* result, NpDesignModel.CRResultSection* section);

    /// <summary>
    /// LastSection and PrevSection mirror the forward pair for walking the same result backward.
    /// </summary>
    [DllImport(NpDesignModelLibrary, EntryPoint = "agk", CallingConvention = CallingConvention.Cdecl)]
    internal static extern NpDesignModel.CRResultSection* LastSection(void* result);

    [DllImport(NpDesignModelLibrary, EntryPoint = "agl", CallingConvention = CallingConvention.Cdecl)]
    internal static extern NpDesignModel.CRResultSection* PrevSection(void* result, NpDesignModel.CRResultSection* section);

    /// <summary>
    /// With no EntryPoint, the exported symbol looked up is the method name itself, so renaming
    /// this method breaks the binding.
    /// </summary>
    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool agc(NpDesignModel.CDataRetention* data);

    [DllImport(NpDesignModelLibrary, EntryPoint = "ahk", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double GetChainage(NpDesignModel.CRResultSection* section);

    [DllImport(NpDesignModelLibrary, EntryPoint = "ahl", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double GetCenterLineNorth(NpDesignModel.CRResultSection* section);

    [DllImport(NpDesignModelLibrary, EntryPoint = "ahm", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double GetCenterLineEast(NpDesignModel.CRResultSection* section);

    [DllImport(NpDesignModelLibrary, EntryPoint = "ahn", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double GetCenterLineGridBearing(NpDesignModel.CRResultSection* section);

    /// <summary>
    /// The pointer returned here is the sectionData argument that the getters from GetRefElevation
    /// through GetRoadPavementMaterial take.
    /// </summary>
    [DllImport(NpDesignModelLibrary, EntryPoint = "aho", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void* GetSectionData(NpDesignModel.CRResultSection* section);

    [DllImport(NpDesignModelLibrary, EntryPoint = "agq", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double GetRefElevation(void* sectionData);

    [DllImport(NpDesignModelLibrary, EntryPoint = "agr", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double GetHorizontalRadius(void* sectionData);

    [DllImport(NpDesignModelLibrary, EntryPoint = "ags", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double GetGradient(void* sectionData);

    [DllImport(NpDesignModelLibrary, EntryPoint = "agv", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double GetVerticalRadius(void* sectionData);

    /// <summary>
    /// As with agc, the method name is the symbol, so it must not be renamed.
    /// </summary>
    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern double ahh(void* sectionData);

    [DllImport(NpDesignModelLibrary, EntryPoint = "ahi", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double GetTopSoilRemoval(void* sectionData);

    [DllImport(NpDesignModelLibrary, EntryPoint = "ahj", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double GetSoftSpotRemoval(void* sectionData);

    [DllImport(NpDesignModelLibrary, EntryPoint = "ahe", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int GetRoadPavementMaterial(void* sectionData);

    /// <summary>
    /// The native value is marshalled as a 64-bit long; narrowing this return type would misread
    /// it.
    /// </summary>
    [DllImport(NpDesignModelLibrary, EntryPoint = "aht", CallingConvention = CallingConvention.Cdecl)]
    internal static extern long GetDesignModelApiVersionDate(NpDesignModel.CDesignModel* designModel);

    [DllImport(NpDesignModelLibrary, EntryPoint = "ahr", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int GetDesignModelVersion(NpDesignModel.CDesignModel* designModel);

    [DllImport(NpDesignModelLibrary, EntryPoint = "ahs", CallingConvention = CallingConvention.Cdecl)]
    internal static extern long GetDesignModelVersionDate(NpDesignModel.CDesignModel* designModel);

    /// <summary>
    /// SizeHorizontal and SizeVertical feed this result straight into GetLines and then into an
    /// element count, with no null check along the way.
    /// </summary>
    [DllImport(NpDesignModelLibrary, EntryPoint = "aga", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void* GetRoadModel(NpDesignModel.CDesignModel* designModel);

    [DllImport(NpDesignModelLibrary, EntryPoint = "aez", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void* GetLines(void* roadModel);

    [DllImport(NpDesignModelLibrary, EntryPoint = "afs", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double GetAdjustment(void* lines);

    /// <summary>
    /// Both count functions bind by method name, as no EntryPoint is given.
    /// </summary>
    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int HorizontalElementCount(void* lines);

    [DllImport(NpDesignModelLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int VerticalElementCount(void* lines);
}
