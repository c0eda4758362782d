/*
 * Declares the native entry points the GppProxy_3_1_32_1 wrappers call: object creation and
 * deletion by type code, GpsTime and DGPSAntInfo construction and accessors, measurement lookups
 * and the format converter's settings and headers. Native objects travel as raw pointers, so each
 * must stay alive for the whole call. Text going in is marshalled as ANSI strings or StringAnsiPtr
 * buffers, and text coming back lands in StringBuilders whose capacity the caller picks.
 */
using System.Runtime.InteropServices;
using System.Text;
using GppProxy_3_1_32_1;

/// <summary>
/// Calls into the native GNSS processor library, one declaration for each function the proxies
/// call, typed from those callers. Object memory comes from and goes back to the C runtime heap,
/// as the native new and delete do. A path given as a StringToAnsiPtr is handed over as its ANSI
/// buffer.
/// </summary>
internal static unsafe class Module1
{
    /// <summary>
    /// The library is located by the platform's DLL search when the first Gpp function is called.
    /// Every import from it uses the Cdecl convention.
    /// </summary>
    private const string GppLibrary = "Gpp";
    private const string CRuntime = "msvcrt";

    /// <summary>
    /// Allocates size bytes, passed as a 64-bit count; a null return means the allocation failed.
    /// </summary>
    [DllImport(CRuntime, EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void* @new(ulong size);

    [DllImport(CRuntime, EntryPoint = "free", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void delete(void* pointer);

    /// <summary>
    /// Returns a native object for the given type code. GppDeleteObject must later get the same
    /// code, as MDGPSProcess.FinalizeManaged does with its objectType.
    /// </summary>
    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void* GppCreateObject(int type);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void GppDeleteObject(int type, void* gppObject);

    /// <summary>
    /// The private sbyte* import and the StringToAnsiPtr overload below share one name, so callers
    /// only reach the wrapper.
    /// </summary>
    [DllImport(GppLibrary, EntryPoint = "CheckBfile", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CheckBfile(sbyte* path);

    /// <summary>
    /// The wrapper owns the StringToAnsiPtr it is handed and disposes it once the native call
    /// returns. The ANSI buffer is therefore valid only for the duration of the call.
    /// </summary>
    internal static int CheckBfile(StringToAnsiPtr path)
    {
        using (path) return CheckBfile(path.op_Implicit());
    }

    [DllImport(GppLibrary, EntryPoint = "CheckObsFileExt", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CheckObsFileExt(sbyte* path);

    internal static int CheckObsFileExt(StringToAnsiPtr path)
    {
        using (path) return CheckObsFileExt(path.op_Implicit());
    }

    [DllImport(GppLibrary, EntryPoint = "CheckQuarkfile", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CheckQuarkfile(sbyte* path);

    internal static int CheckQuarkfile(StringToAnsiPtr path)
    {
        using (path) return CheckQuarkfile(path.op_Implicit());
    }

    [DllImport(GppLibrary, EntryPoint = "CheckSirffile", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CheckSirffile(sbyte* path);

    internal static int CheckSirffile(StringToAnsiPtr path)
    {
        using (path) return CheckSirffile(path.op_Implicit());
    }

    [DllImport(GppLibrary, EntryPoint = "CheckPromarkfile", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CheckPromarkfile(sbyte* path);

    internal static int CheckPromarkfile(StringToAnsiPtr path)
    {
        using (path) return CheckPromarkfile(path.op_Implicit());
    }

    [DllImport(GppLibrary, EntryPoint = "CheckT02file", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CheckT02file(sbyte* path);

    /// <summary>
    /// Gpp.MCheckT02file creates a new StringToAnsiPtr for each call, which fits the dispose inside
    /// this wrapper.
    /// </summary>
    internal static int CheckT02file(StringToAnsiPtr path)
    {
        using (path) return CheckT02file(path.op_Implicit());
    }

    /// <summary>
    /// The runtime marshals path as ANSI, and the two StringBuilders receive the file names.
    /// Gpp.MGetRINEX302FileNames gives each a capacity of 260, so the library must write no more
    /// than that, terminator included.
    /// </summary>
    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern int GetRINEX302FileNames(string path, StringBuilder obsFileName, StringBuilder navFileName);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int DGPSPreProcThreadProc(void* preProc);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int DGPSProcessThreadProc(void* process);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void FormatConverterThreadProc(void* converter);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void AddToLeapSecondHistory(int year, int month, int day, int leapSecond);

    /// <summary>
    /// preProc must point to a live native pre-processor. MDGPSPreProc.InitBfiles keeps its wrapper
    /// alive with GC.KeepAlive until this returns.
    /// </summary>
    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int InitBfiles(DGPSPreProc* preProc);

    /// <summary>
    /// receiver and pcvType are enum values passed as int. MDGPSProcess.SetAntInfo keeps both the
    /// process wrapper and antInfo alive until the call returns.
    /// </summary>
    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void DGPSProcess_SetAntInfo(DGPSProcess* process, int receiver, DGPSAntInfo* antInfo, int pcvType);

    /// <summary>
    /// The caller supplies the storage at time. Distinct entry points let this week-and-seconds
    /// form and the one-argument form below share the C# name GpsTime_ctor.
    /// </summary>
    [DllImport(GppLibrary, EntryPoint = "GpsTime_ctor_week", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GpsTime* GpsTime_ctor(GpsTime* time, int week, double seconds);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern GpsTime* GpsTime_ctor(GpsTime* time);

    /// <summary>
    /// Several setters share the C# name set and are told apart by parameter types: GpsTime here,
    /// DGPSAntInfo below with two doubles or with an ANSI model string.
    /// </summary>
    [DllImport(GppLibrary, EntryPoint = "GpsTime_set", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void set(GpsTime* time, int week, double seconds);

    /// <summary>
    /// The native bool is one byte, hence U1. The default marshalling would treat it as a four-byte
    /// BOOL.
    /// </summary>
    [DllImport(GppLibrary, EntryPoint = "GpsTime_IsValid", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool IsValid(GpsTime* time);

    [DllImport(GppLibrary, EntryPoint = "GpsTime_getWeek", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int GpsTime_getWeek(GpsTime* time);

    [DllImport(GppLibrary, EntryPoint = "GpsTime_getSeconds", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double GpsTime_getSeconds(GpsTime* time);

    /// <summary>
    /// This overload maps to DGPSAntInfo_copy and fills antInfo from other; the one-argument form
    /// maps to its own name.
    /// </summary>
    [DllImport(GppLibrary, EntryPoint = "DGPSAntInfo_copy", CallingConvention = CallingConvention.Cdecl)]
    internal static extern DGPSAntInfo* DGPSAntInfo_ctor(DGPSAntInfo* antInfo, DGPSAntInfo* other);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern DGPSAntInfo* DGPSAntInfo_ctor(DGPSAntInfo* antInfo);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void DGPSAntInfo_dtor(DGPSAntInfo* antInfo);

    [DllImport(GppLibrary, EntryPoint = "DGPSAntInfo_setOffsets", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void set(DGPSAntInfo* antInfo, double radius, double offset);

    /// <summary>
    /// antModel is a null-terminated ANSI string the caller keeps valid for the call.
    /// </summary>
    [DllImport(GppLibrary, EntryPoint = "DGPSAntInfo_setAntModel", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void set(DGPSAntInfo* antInfo, sbyte* antModel);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void MDGPSAntinfo_setZenithGrid(DGPSAntInfo* antInfo, double zen1, double zen2, double dzen);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void MDGPSAntinfo_setAzimuthGrid(DGPSAntInfo* antInfo, double dazi);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void MDGPSAntinfo_setAntInfo(DGPSAntInfo* antInfo, DGPSAntInfo* other);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void MDGPSAntinfo_clear(DGPSAntInfo* antInfo);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern sbyte* MDGPSAntinfo_getAntModel(DGPSAntInfo* antInfo);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern double MDGPSAntinfo_getRadius(DGPSAntInfo* antInfo);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern double MDGPSAntinfo_getOffsetSHMP(DGPSAntInfo* antInfo);

    /// <summary>
    /// One-byte bool, as with IsValid.
    /// </summary>
    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool MDGPSAntinfo_isAzimuth(DGPSAntInfo* antInfo);

    [DllImport(GppLibrary, EntryPoint = "GpsSatData_find", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GpsMeasData* GpsSatData_find(GpsSatData* satData, int type);

    [DllImport(GppLibrary, EntryPoint = "GpsSatData_findConst", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GpsMeasData* GpsSatData_findConst(GpsSatData* satData, int type);

    [DllImport(GppLibrary, EntryPoint = "GpsSatData_get", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GpsMeasData* get(GpsSatData* satData, int type);

    /// <summary>
    /// CharSet.Ansi changes nothing here, because no parameter is a string.
    /// </summary>
    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern void Converter_SetFromFileType(GeneralFormatConverter* converter, int type);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void Converter_SetToFileType(GeneralFormatConverter* converter, int type);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void Converter_SetRinexFormat(GeneralFormatConverter* converter, int format);

    /// <summary>
    /// outputs goes across as an array of ANSI string pointers. outputCount tells the library how
    /// many to read, so it has to match outputs.Length.
    /// </summary>
    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern void Converter_AddInputOutput(GeneralFormatConverter* converter, string input, string[] outputs, int outputCount);

    /// <summary>
    /// U1 passes each bool as a single byte, the same width as the bool returns above.
    /// </summary>
    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void Converter_SetUseSystem(GeneralFormatConverter* converter, int system, [MarshalAs(UnmanagedType.U1)] bool use);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void Converter_SetOpusMode(GeneralFormatConverter* converter, [MarshalAs(UnmanagedType.U1)] bool opusMode);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int Converter_GetCompletCode(GeneralFormatConverter* converter);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern double Converter_GetTotalProgress(GeneralFormatConverter* converter);

    /// <summary>
    /// begTime and endTime are filled by the library, and [Out] copies those writes back into the
    /// managed arrays. The caller sizes the arrays.
    /// </summary>
    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void Converter_GetBegEndTime(GeneralFormatConverter* converter, [Out] int[] begTime, [Out] int[] endTime);

    /// <summary>
    /// Text fields come back through StringBuilders whose capacity the caller sets. includeOptional
    /// is read and written through ref as a one-byte bool.
    /// </summary>
    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern void Converter_GetObsHeader(GeneralFormatConverter* converter, StringBuilder runBy, StringBuilder agency, StringBuilder comment,
        StringBuilder markerName, StringBuilder markerNumber, StringBuilder observer, StringBuilder recNum, StringBuilder recType, StringBuilder recVersion,
        [MarshalAs(UnmanagedType.U1)] ref bool includeOptional);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern void Converter_SetObsHeader(GeneralFormatConverter* converter, string runBy, string agency, string comment,
        string markerName, string markerNumber, string observer, string recNum, string recType, string recVersion,
        [MarshalAs(UnmanagedType.U1)] bool includeOptional);

    /// <summary>
    /// The approximate position comes back as three doubles through ref, and the antenna offsets as
    /// floats. The antenna number and type come back as text.
    /// </summary>
    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern void Converter_GetObsAntenna(GeneralFormatConverter* converter, ref double approxX, ref double approxY, ref double approxZ,
        StringBuilder antNum, StringBuilder antType, ref float vertOffset, ref float east, ref float north, ref float radius, ref float slant);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern void Converter_SetObsAntenna(GeneralFormatConverter* converter, double approxX, double approxY, double approxZ,
        string antNum, string antType, float height, float east, float north, float radius, float slant);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern void Converter_GetNavHeader(GeneralFormatConverter* converter, StringBuilder comment, StringBuilder runBy);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern void Converter_SetNavHeader(GeneralFormatConverter* converter, string comment, string runBy);

    /// <summary>
    /// time is a 64-bit long in this getter but a 32-bit uint in the setter below. A value read
    /// here must fit in uint before it is passed back.
    /// </summary>
    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern void Converter_GetMetHeader(GeneralFormatConverter* converter, ref float pr, ref float td, ref float hr, ref float zw, ref long time,
        StringBuilder markerName, StringBuilder comment, StringBuilder runBy);

    [DllImport(GppLibrary, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern void Converter_SetMetHeader(GeneralFormatConverter* converter, float pr, float td, float hr, float zw, uint time,
        string markerName, string comment, string runBy);
}
