using System.Runtime.InteropServices;

/// <summary>
/// The native calls behind the cancel flag and progress of a running function, which the data
/// converter's stitching import reads and sets; one declaration for each, typed from those callers.
/// </summary>
internal static unsafe partial class Module1
{
    [DllImport(CdmLibrary, EntryPoint = "FunctionControls_IsCanceled", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool FunctionControls_IsCanceled(GARTEBEX.CDM.FunctionControls* p0);

    [DllImport(CdmLibrary, EntryPoint = "FunctionControls_Cancel", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void FunctionControls_Cancel(GARTEBEX.CDM.FunctionControls* p0);

    [DllImport(CdmLibrary, EntryPoint = "FunctionProgress_GetProgress", CallingConvention = CallingConvention.Cdecl)]
    internal static extern float FunctionProgress_GetProgress(GARTEBEX.CDM.FunctionProgress* p0);
}
