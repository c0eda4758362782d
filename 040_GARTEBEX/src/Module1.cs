/*
 * Declares the platform-invoke bindings that managed code uses to reach the native CDM library,
 * plus malloc and free from the C runtime. Every import uses the cdecl convention, and native
 * objects travel as raw typed pointers with no marshaling of their contents, so the class needs
 * unsafe code enabled. Native objects enter through two shapes of call: Create functions take no
 * argument and return a pointer with a Release function of matching name, while Construct
 * functions take a pointer of the object's type first and return a pointer of that type. Many
 * scalar settings come as pairs under one C# name, where the one-argument form returns a value and
 * the numbered form takes one and returns nothing. The stitching import marshals its path string
 * as a null-terminated ANSI char array and its int array as a pointer to the first element, so the
 * separate count argument is the only length the native side receives.
 */
using System.Runtime.InteropServices;

/// <summary>
/// Calls into the native crack detection and measurement library (CDM), one declaration for each
/// function the wrappers call, typed from those callers; overloads of one name get numbered entry
/// points. Object memory comes from and goes back to the C runtime heap, as the native new and
/// delete do.
/// </summary>
internal static unsafe partial class Module1
{
    /// <summary>
    /// This is a bare library name, so the runtime loader adds the platform's file extension and
    /// search rules. The library is loaded at the first call into it rather than at startup, so a
    /// missing library surfaces then as DllNotFoundException, and a missing export as
    /// EntryPointNotFoundException.
    /// </summary>
    private const string CdmLibrary = "CDM";
    /// <summary>
    /// This C runtime supplies both malloc and free. A block has to go back to the runtime that
    /// handed it out, so both imports name this one library.
    /// </summary>
    private const string CRuntime = "msvcrt";

    /// <summary>
    /// The size_t argument is declared as ulong, which is the width size_t has in a 64-bit process.
    /// As in C, a failed allocation returns null instead of throwing, and the block's contents
    /// start uninitialized, so a caller must check the pointer and fill the block before using it.
    /// </summary>
    [DllImport(CRuntime, EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void* AllocateMemory(ulong size);

    /// <summary>
    /// This is private, so managed code can release C runtime blocks only through delete, which
    /// wraps it.
    /// </summary>
    [DllImport(CRuntime, EntryPoint = "free", CallingConvention = CallingConvention.Cdecl)]
    private static extern void Free(void* pointer);

    /// <summary>
    /// The size the wrappers pass is not needed to free the block.
    /// </summary>
    internal static void delete(void* pointer, ulong size)
    {
        // The size argument is dropped because free finds the block's extent itself. Passing null
        // does nothing under the C standard. Passing a pointer that did not come from
        // AllocateMemory, or freeing the same block twice, is undefined behaviour, and no managed
        // check catches it.
        Free(pointer);
    }

    /// <summary>
    /// MarshalAs U1 reads the result as a one-byte native bool. The default P/Invoke bool
    /// marshaling reads a four-byte Win32 BOOL, which would pick up whatever bytes sit above the
    /// native result.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ApplyGaborFiltersTwice", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool ApplyGaborFiltersTwice(GARTEBEX.CDM.DetectionMeasurementParameters* p0);

    /// <summary>
    /// Exported C functions cannot share a name, so the C# overload is what joins this form to the
    /// bare one. This form passes the bool as a single byte, 0 or 1, again through U1.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ApplyGaborFiltersTwice_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ApplyGaborFiltersTwice(GARTEBEX.CDM.DetectionMeasurementParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// This form returns an int for the given DetectionMeasurementParameters, and its _2 partner
    /// below takes an int and returns nothing. No range check happens on the managed side, so any
    /// limits on the value are enforced only by the native code, if at all.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "AreaFilteringThreshold", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int AreaFilteringThreshold(GARTEBEX.CDM.DetectionMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "AreaFilteringThreshold_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void AreaFilteringThreshold(GARTEBEX.CDM.DetectionMeasurementParameters* p0, int p1);

    /// <summary>
    /// This call returns nothing, and both of its arguments are OrthoCorrectedImageLocation
    /// pointers passed through unchanged. Both must therefore point at live native objects for the
    /// whole call, and passing the same pointer twice is not prevented here.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "azx", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void azx(GARTEBEX.CDM.OrthoCorrectedImageLocation* p0, GARTEBEX.CDM.OrthoCorrectedImageLocation* p1);

    /// <summary>
    /// cei, cej, cek and cem each come as a one-argument form returning a one-byte bool and a _2
    /// form taking one. All of them work on a CrackMeasurementParameters pointer.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "cei", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool cei(GARTEBEX.CDM.CrackMeasurementParameters* p0);

    /// <summary>
    /// The bool is sent as one byte through U1, matching the return side of the bare form above.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "cei_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void cei(GARTEBEX.CDM.CrackMeasurementParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// This follows the same bool pair shape as cei, on the same parameters type.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "cej", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool cej(GARTEBEX.CDM.CrackMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "cej_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void cej(GARTEBEX.CDM.CrackMeasurementParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// This follows the same bool pair shape as cei and cej.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "cek", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool cek(GARTEBEX.CDM.CrackMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "cek_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void cek(GARTEBEX.CDM.CrackMeasurementParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// Unlike most calls here, this one takes the Roi by value. The struct is copied onto the
    /// native stack, so its managed layout must match the native one field for field, and any
    /// change the native side makes to the copy does not come back to the caller.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "cel", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void cel(GARTEBEX.CDM.CrackMeasurementParameters* p0, GARTEBEX.CDM.Roi p1);

    [DllImport(CdmLibrary, EntryPoint = "cem", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool cem(GARTEBEX.CDM.CrackMeasurementParameters* p0);

    /// <summary>
    /// This completes the cem bool pair; the value goes out as a single byte.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "cem_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void cem(GARTEBEX.CDM.CrackMeasurementParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// cen and cer return an int, and each has a _2 form that takes an int, both on
    /// CrackMeasurementParameters.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "cen", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int cen(GARTEBEX.CDM.CrackMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "cen_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void cen(GARTEBEX.CDM.CrackMeasurementParameters* p0, int p1);

    /// <summary>
    /// The value is a byte, so it is unsigned and eight bits wide. Values 0 to 255 cross unchanged,
    /// and a managed int has to be narrowed explicitly before the _2 call.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ceo", CallingConvention = CallingConvention.Cdecl)]
    internal static extern byte ceo(GARTEBEX.CDM.CrackMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "ceo_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ceo(GARTEBEX.CDM.CrackMeasurementParameters* p0, byte p1);

    /// <summary>
    /// ceq and ces return a double, and each has a _2 form that takes a double. The value crosses
    /// as a 64-bit IEEE value in both directions with no conversion.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ceq", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double ceq(GARTEBEX.CDM.CrackMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "ceq_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ceq(GARTEBEX.CDM.CrackMeasurementParameters* p0, double p1);

    [DllImport(CdmLibrary, EntryPoint = "cer", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int cer(GARTEBEX.CDM.CrackMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "cer_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void cer(GARTEBEX.CDM.CrackMeasurementParameters* p0, int p1);

    [DllImport(CdmLibrary, EntryPoint = "ces", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double ces(GARTEBEX.CDM.CrackMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "ces_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ces(GARTEBEX.CDM.CrackMeasurementParameters* p0, double p1);

    /// <summary>
    /// This takes and returns a CrackMeasurementParameters pointer, the same shape as the Construct
    /// functions further down.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "cet", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.CrackMeasurementParameters* cet(GARTEBEX.CDM.CrackMeasurementParameters* p0);

    /// <summary>
    /// This has the same single-pointer shape for CameraParameters. Its _2 overload adds the
    /// numeric arguments.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ceu", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.CameraParameters* ceu(GARTEBEX.CDM.CameraParameters* p0);

    /// <summary>
    /// After the pointer come three doubles, two ints and four more doubles, matched by position
    /// only. Swapping two of the doubles still compiles and runs, but it hands the native side the
    /// wrong values, so the order must follow the native declaration exactly.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ceu_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.CameraParameters* ceu(GARTEBEX.CDM.CameraParameters* p0, double p1, double p2, double p3, int p4, int p5, double p6, double p7, double p8, double p9);

    /// <summary>
    /// cex has three forms on a Plane pointer: the pointer alone, the pointer plus three CDMPoint
    /// pointers, and the pointer plus four doubles and a one-byte bool.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "cex", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Plane* cex(GARTEBEX.CDM.Plane* p0);

    /// <summary>
    /// All three CDMPoint arguments are raw pointers, so each must refer to a live native point for
    /// the duration of the call.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "cex_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Plane* cex(GARTEBEX.CDM.Plane* p0, GARTEBEX.CDM.CDMPoint* p1, GARTEBEX.CDM.CDMPoint* p2, GARTEBEX.CDM.CDMPoint* p3);

    /// <summary>
    /// The trailing bool is marshaled as one byte through U1, like every other bool argument in
    /// this class.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "cex_3", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Plane* cex(GARTEBEX.CDM.Plane* p0, double p1, double p2, double p3, double p4, [MarshalAs(UnmanagedType.U1)] bool p5);

    /// <summary>
    /// cfb mirrors the cex pattern on CDMPoint: the pointer alone, the pointer plus three doubles,
    /// and the pointer plus three doubles and a one-byte bool.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "cfb", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.CDMPoint* cfb(GARTEBEX.CDM.CDMPoint* p0);

    [DllImport(CdmLibrary, EntryPoint = "cfb_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.CDMPoint* cfb(GARTEBEX.CDM.CDMPoint* p0, double p1, double p2, double p3);

    [DllImport(CdmLibrary, EntryPoint = "cfb_3", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.CDMPoint* cfb(GARTEBEX.CDM.CDMPoint* p0, double p1, double p2, double p3, [MarshalAs(UnmanagedType.U1)] bool p4);

    /// <summary>
    /// cfc through cfo all act on CrackDetectionParameters and come as pairs. cfc, cff, cfl, cfm
    /// and cfn carry ints. cfd carries a float. cfe, cfg, cfh, cfi, cfj and cfk carry one-byte
    /// bools.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "cfc", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int cfc(GARTEBEX.CDM.CrackDetectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "cfc_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void cfc(GARTEBEX.CDM.CrackDetectionParameters* p0, int p1);

    /// <summary>
    /// The float crosses as a 32-bit single both ways, so a managed double passed to the _2 form
    /// must be narrowed first.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "cfd", CallingConvention = CallingConvention.Cdecl)]
    internal static extern float cfd(GARTEBEX.CDM.CrackDetectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "cfd_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void cfd(GARTEBEX.CDM.CrackDetectionParameters* p0, float p1);

    /// <summary>
    /// This is the first of six bool pairs on CrackDetectionParameters, and all six use U1
    /// marshaling for both the return and the argument.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "cfe", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool cfe(GARTEBEX.CDM.CrackDetectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "cfe_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void cfe(GARTEBEX.CDM.CrackDetectionParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "cff", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int cff(GARTEBEX.CDM.CrackDetectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "cff_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void cff(GARTEBEX.CDM.CrackDetectionParameters* p0, int p1);

    [DllImport(CdmLibrary, EntryPoint = "cfg", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool cfg(GARTEBEX.CDM.CrackDetectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "cfg_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void cfg(GARTEBEX.CDM.CrackDetectionParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "cfh", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool cfh(GARTEBEX.CDM.CrackDetectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "cfh_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void cfh(GARTEBEX.CDM.CrackDetectionParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "cfi", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool cfi(GARTEBEX.CDM.CrackDetectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "cfi_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void cfi(GARTEBEX.CDM.CrackDetectionParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "cfj", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool cfj(GARTEBEX.CDM.CrackDetectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "cfj_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void cfj(GARTEBEX.CDM.CrackDetectionParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "cfk", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool cfk(GARTEBEX.CDM.CrackDetectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "cfk_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void cfk(GARTEBEX.CDM.CrackDetectionParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// cfl, cfm and cfn each return an int and take one in their _2 form, on the same parameters
    /// type.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "cfl", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int cfl(GARTEBEX.CDM.CrackDetectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "cfl_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void cfl(GARTEBEX.CDM.CrackDetectionParameters* p0, int p1);

    [DllImport(CdmLibrary, EntryPoint = "cfm", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int cfm(GARTEBEX.CDM.CrackDetectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "cfm_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void cfm(GARTEBEX.CDM.CrackDetectionParameters* p0, int p1);

    [DllImport(CdmLibrary, EntryPoint = "cfn", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int cfn(GARTEBEX.CDM.CrackDetectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "cfn_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void cfn(GARTEBEX.CDM.CrackDetectionParameters* p0, int p1);

    /// <summary>
    /// The bare form returns a double, while its _2 partner takes a float, so the two halves of
    /// this pair do not share one C# type.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "cfo", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double cfo(GARTEBEX.CDM.CrackDetectionParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "cfo_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void cfo(GARTEBEX.CDM.CrackDetectionParameters* p0, float p1);

    /// <summary>
    /// The Clone functions take an existing native object and return a pointer of the same type. A
    /// cloned Acquisition can be handed to ReleaseAcquisition, and a cloned ImageSequenceData to
    /// ReleaseImageSequenceData.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "CloneAcquisition", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Acquisition* CloneAcquisition(GARTEBEX.CDM.Acquisition* p0);

    /// <summary>
    /// This is the same clone shape for CrackDetectionParameters.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "CloneCrackDetectionParameters", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.CrackDetectionParameters* CloneCrackDetectionParameters(GARTEBEX.CDM.CrackDetectionParameters* p0);

    /// <summary>
    /// This is the same clone shape for DetectionMeasurementParameters.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "CloneDetectionMeasurement", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.DetectionMeasurementParameters* CloneDetectionMeasurement(GARTEBEX.CDM.DetectionMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "CloneImageSequenceData", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.ImageSequenceData* CloneImageSequenceData(GARTEBEX.CDM.ImageSequenceData* p0);

    /// <summary>
    /// This call takes two Image pointers, a CrackMeasurementParameters and a CrackListStorage,
    /// such as one returned by CreateCrackListStorage, and returns an int count.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ComputeCrackMeasurementCount", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int ComputeCrackMeasurementCount(GARTEBEX.CDM.Image* p0, GARTEBEX.CDM.Image* p1, GARTEBEX.CDM.CrackMeasurementParameters* p2, GARTEBEX.CDM.CrackListStorage* p3);

    /// <summary>
    /// Construct functions take the object's storage as their first argument and return a pointer
    /// of the same type. Because the returned pointer and the argument have the same type, nothing
    /// here checks whether they are equal.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ConstructCrack", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Crack* ConstructCrack(GARTEBEX.CDM.Crack* p0);

    /// <summary>
    /// This form adds four floats after the storage pointer, matched by position.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ConstructCrack_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Crack* ConstructCrack(GARTEBEX.CDM.Crack* p0, float p1, float p2, float p3, float p4);

    /// <summary>
    /// The _2 form of ConstructCrackData takes a second CrackData pointer after the first, and both
    /// must refer to live memory.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ConstructCrackData", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.CrackData* ConstructCrackData(GARTEBEX.CDM.CrackData* p0);

    [DllImport(CdmLibrary, EntryPoint = "ConstructCrackData_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.CrackData* ConstructCrackData(GARTEBEX.CDM.CrackData* p0, GARTEBEX.CDM.CrackData* p1);

    /// <summary>
    /// This is the same two-form Construct shape for TrainableCrackFilterResult; its matching
    /// release is ReleaseFilterResult.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ConstructFilterResult", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.TrainableCrackFilterResult* ConstructFilterResult(GARTEBEX.CDM.TrainableCrackFilterResult* p0);

    [DllImport(CdmLibrary, EntryPoint = "ConstructFilterResult_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.TrainableCrackFilterResult* ConstructFilterResult(GARTEBEX.CDM.TrainableCrackFilterResult* p0, GARTEBEX.CDM.TrainableCrackFilterResult* p1);

    /// <summary>
    /// ConstructImage has three forms: the storage alone, the storage plus another Image, and the
    /// storage plus three ints. The result is released through ReleaseImage.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ConstructImage", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Image* ConstructImage(GARTEBEX.CDM.Image* p0);

    [DllImport(CdmLibrary, EntryPoint = "ConstructImage_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Image* ConstructImage(GARTEBEX.CDM.Image* p0, GARTEBEX.CDM.Image* p1);

    /// <summary>
    /// The three ints are positional, and no managed check limits them to non-negative values.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ConstructImage_3", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Image* ConstructImage(GARTEBEX.CDM.Image* p0, int p1, int p2, int p3);

    /// <summary>
    /// ConstructImageBgr follows the same shape as ConstructImage, but its sized form takes two
    /// ints instead of three. The result is released through ReleaseImageBgr.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ConstructImageBgr", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.ImageBGR* ConstructImageBgr(GARTEBEX.CDM.ImageBGR* p0);

    [DllImport(CdmLibrary, EntryPoint = "ConstructImageBgr_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.ImageBGR* ConstructImageBgr(GARTEBEX.CDM.ImageBGR* p0, GARTEBEX.CDM.ImageBGR* p1);

    [DllImport(CdmLibrary, EntryPoint = "ConstructImageBgr_3", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.ImageBGR* ConstructImageBgr(GARTEBEX.CDM.ImageBGR* p0, int p1, int p2);

    /// <summary>
    /// The _2 form takes three bytes, each 0 to 255, in the order the native export lists them.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ConstructPixelBgr", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.PixelBGR* ConstructPixelBgr(GARTEBEX.CDM.PixelBGR* p0);

    [DllImport(CdmLibrary, EntryPoint = "ConstructPixelBgr_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.PixelBGR* ConstructPixelBgr(GARTEBEX.CDM.PixelBGR* p0, byte p1, byte p2, byte p3);

    /// <summary>
    /// Point2D's values cross as floats, while Point3D's below cross as doubles.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ConstructPoint2D", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Point2D* ConstructPoint2D(GARTEBEX.CDM.Point2D* p0);

    [DllImport(CdmLibrary, EntryPoint = "ConstructPoint2D_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Point2D* ConstructPoint2D(GARTEBEX.CDM.Point2D* p0, float p1, float p2);

    [DllImport(CdmLibrary, EntryPoint = "ConstructPoint3D", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Point3D* ConstructPoint3D(GARTEBEX.CDM.Point3D* p0);

    [DllImport(CdmLibrary, EntryPoint = "ConstructPoint3D_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Point3D* ConstructPoint3D(GARTEBEX.CDM.Point3D* p0, double p1, double p2, double p3);

    /// <summary>
    /// The _2 form takes four ints by position. The Roi built this way is passed by value to cel
    /// and by pointer to DetectCracks_2.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ConstructRoi", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Roi* ConstructRoi(GARTEBEX.CDM.Roi* p0);

    [DllImport(CdmLibrary, EntryPoint = "ConstructRoi_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Roi* ConstructRoi(GARTEBEX.CDM.Roi* p0, int p1, int p2, int p3, int p4);

    /// <summary>
    /// This is the same two-form Construct shape for StitchingLayout, whose pointers go back
    /// through ReleaseStitchingLayout.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ConstructStitchingLayout", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.StitchingLayout* ConstructStitchingLayout(GARTEBEX.CDM.StitchingLayout* p0);

    [DllImport(CdmLibrary, EntryPoint = "ConstructStitchingLayout_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.StitchingLayout* ConstructStitchingLayout(GARTEBEX.CDM.StitchingLayout* p0, GARTEBEX.CDM.StitchingLayout* p1);

    /// <summary>
    /// Four native exports share this C# name and are told apart only by their parameter lists. The
    /// first form starts with CrackData and the others start with Image, and every form returns an
    /// int.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "CorrectOrthographically", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int CorrectOrthographically(GARTEBEX.CDM.CrackData* p0, GARTEBEX.CDM.CameraParameters* p1, GARTEBEX.CDM.Acquisition* p2, GARTEBEX.CDM.ImageSequenceData* p3, GARTEBEX.CDM.OrthoCorrectedImageLocation* p4, GARTEBEX.CDM.CrackData* p5, GARTEBEX.CDM.Image* p6, GARTEBEX.CDM.Image* p7, GARTEBEX.CDM.Image* p8);

    /// <summary>
    /// This is the six-argument form, which takes one Image in, then camera, acquisition, sequence
    /// and location pointers, and one Image after them.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "CorrectOrthographically_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int CorrectOrthographically(GARTEBEX.CDM.Image* p0, GARTEBEX.CDM.CameraParameters* p1, GARTEBEX.CDM.Acquisition* p2, GARTEBEX.CDM.ImageSequenceData* p3, GARTEBEX.CDM.OrthoCorrectedImageLocation* p4, GARTEBEX.CDM.Image* p5);

    /// <summary>
    /// This form takes eleven pointers: three Images, the four context pointers, then four Images.
    /// Two Image pointers in the wrong slot would still bind, so the order has to match the native
    /// declaration.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "CorrectOrthographically_3", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int CorrectOrthographically(GARTEBEX.CDM.Image* p0, GARTEBEX.CDM.Image* p1, GARTEBEX.CDM.Image* p2, GARTEBEX.CDM.CameraParameters* p3, GARTEBEX.CDM.Acquisition* p4, GARTEBEX.CDM.ImageSequenceData* p5, GARTEBEX.CDM.OrthoCorrectedImageLocation* p6, GARTEBEX.CDM.Image* p7, GARTEBEX.CDM.Image* p8, GARTEBEX.CDM.Image* p9, GARTEBEX.CDM.Image* p10);

    /// <summary>
    /// This is the widest form, with eighteen positional arguments mixing Images, CameraParameters,
    /// doubles, CDMPoints, a Plane and an OrthoCorrectedImageLocation. The compiler catches only
    /// type mismatches, not two same-typed arguments swapped.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "CorrectOrthographically_4", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int CorrectOrthographically(GARTEBEX.CDM.Image* p0, GARTEBEX.CDM.Image* p1, GARTEBEX.CDM.Image* p2, GARTEBEX.CDM.CameraParameters* p3, double p4, double p5, double p6, GARTEBEX.CDM.CDMPoint* p7, GARTEBEX.CDM.Plane* p8, GARTEBEX.CDM.CDMPoint* p9, GARTEBEX.CDM.CDMPoint* p10, GARTEBEX.CDM.CDMPoint* p11, double p12, GARTEBEX.CDM.Image* p13, GARTEBEX.CDM.Image* p14, GARTEBEX.CDM.Image* p15, GARTEBEX.CDM.Image* p16, GARTEBEX.CDM.OrthoCorrectedImageLocation* p17);

    /// <summary>
    /// This returns a double for the given DetectionMeasurementParameters, and its _2 form takes a
    /// double.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "crackSegmentDeviation", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double crackSegmentDeviation(GARTEBEX.CDM.DetectionMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "crackSegmentDeviation_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void crackSegmentDeviation(GARTEBEX.CDM.DetectionMeasurementParameters* p0, double p1);

    /// <summary>
    /// This returns an int, and its _2 form takes an int, on the same parameters type.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "crackSegmentLength", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int crackSegmentLength(GARTEBEX.CDM.DetectionMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "crackSegmentLength_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void crackSegmentLength(GARTEBEX.CDM.DetectionMeasurementParameters* p0, int p1);

    /// <summary>
    /// Create functions take no storage argument and return a new native pointer. Each one shown
    /// has a Release call of matching name further down, such as ReleaseCalibration for this one.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "CreateCalibration", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.Calibration* CreateCalibration();

    [DllImport(CdmLibrary, EntryPoint = "CreateCrackListStorage", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.CrackListStorage* CreateCrackListStorage();

    /// <summary>
    /// This takes an int and a ulong, where the ulong has the width of size_t in a 64-bit process.
    /// The result is the FunctionControls that FunctionControls_IsCanceled and
    /// FunctionControls_Cancel act on, and it is released through ReleaseFunctionControls.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "CreateFunctionControls", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.FunctionControls* CreateFunctionControls(int p0, ulong p1);

    /// <summary>
    /// This returns the FunctionProgress that FunctionProgress_GetProgress reads, which is released
    /// through ReleaseFunctionProgress.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "CreateFunctionProgress", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.FunctionProgress* CreateFunctionProgress();

    [DllImport(CdmLibrary, EntryPoint = "CreateImageStitchingParameters", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.ImageStitchingParameters* CreateImageStitchingParameters();

    [DllImport(CdmLibrary, EntryPoint = "CreateOrthographicCorrectionParameters", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.OrthographicCorrectionParameters* CreateOrthographicCorrectionParameters();

    /// <summary>
    /// The _2 form passes three doubles at creation, and both forms release through
    /// ReleaseOrthographicCorrectionParameters.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "CreateOrthographicCorrectionParameters_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.OrthographicCorrectionParameters* CreateOrthographicCorrectionParameters(double p0, double p1, double p2);

    /// <summary>
    /// The ThreadSafeUtility returned here is the fourth argument of the first two DetectCracks
    /// forms.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "CreateThreadSafeUtility", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.ThreadSafeUtility* CreateThreadSafeUtility();

    [DllImport(CdmLibrary, EntryPoint = "CreateTrainableCrackFilter", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.TrainableCrackFilter* CreateTrainableCrackFilter();

    /// <summary>
    /// All three DetectCracks forms take the parameters second and an output Image last, and each
    /// returns an int. They differ in the third argument, an Image or a Roi pointer, and in the
    /// helper object, a ThreadSafeUtility or a CrackDetectionServerObject.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "DetectCracks", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int DetectCracks(GARTEBEX.CDM.Image* p0, GARTEBEX.CDM.CrackDetectionParameters* p1, GARTEBEX.CDM.Image* p2, GARTEBEX.CDM.ThreadSafeUtility* p3, GARTEBEX.CDM.Image* p4);

    /// <summary>
    /// Here the Roi is passed by pointer, so unlike cel it must live in native or pinned memory
    /// during the call.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "DetectCracks_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int DetectCracks(GARTEBEX.CDM.Image* p0, GARTEBEX.CDM.CrackDetectionParameters* p1, GARTEBEX.CDM.Roi* p2, GARTEBEX.CDM.ThreadSafeUtility* p3, GARTEBEX.CDM.Image* p4);

    /// <summary>
    /// This form takes a BGR colour image as input in place of a single Image. Its
    /// CrackDetectionServerObject is released through ReleaseCrackDetectionServerObject.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "DetectCracks_3", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int DetectCracks(GARTEBEX.CDM.ImageBGR* p0, GARTEBEX.CDM.CrackDetectionParameters* p1, GARTEBEX.CDM.Image* p2, GARTEBEX.CDM.CrackDetectionServerObject* p3, GARTEBEX.CDM.Image* p4);

    /// <summary>
    /// detectionSensitivity is an int pair, and disableTracing below is a one-byte bool pair, both
    /// on DetectionMeasurementParameters.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "detectionSensitivity", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int detectionSensitivity(GARTEBEX.CDM.DetectionMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "detectionSensitivity_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void detectionSensitivity(GARTEBEX.CDM.DetectionMeasurementParameters* p0, int p1);

    [DllImport(CdmLibrary, EntryPoint = "disableTracing", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool disableTracing(GARTEBEX.CDM.DetectionMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "disableTracing_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void disableTracing(GARTEBEX.CDM.DetectionMeasurementParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// The Get calls return int dimensions for the image passed in and do not change it.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "GetImageBgrHeight", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int GetImageBgrHeight(GARTEBEX.CDM.ImageBGR* p0);

    [DllImport(CdmLibrary, EntryPoint = "GetImageBgrWidth", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int GetImageBgrWidth(GARTEBEX.CDM.ImageBGR* p0);

    [DllImport(CdmLibrary, EntryPoint = "GetImageChannels", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int GetImageChannels(GARTEBEX.CDM.Image* p0);

    [DllImport(CdmLibrary, EntryPoint = "GetImageHeight", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int GetImageHeight(GARTEBEX.CDM.Image* p0);

    /// <summary>
    /// The two ints are coordinates in the order the native export defines. Nothing on the managed
    /// side checks them against GetImageWidth or GetImageHeight, so the caller must keep them in
    /// range.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "GetImageValue", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int GetImageValue(GARTEBEX.CDM.Image* p0, int p1, int p2);

    [DllImport(CdmLibrary, EntryPoint = "GetImageWidth", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int GetImageWidth(GARTEBEX.CDM.Image* p0);

    /// <summary>
    /// This returns a float, and its _2 form takes a float.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "LengthFilteringThreshold", CallingConvention = CallingConvention.Cdecl)]
    internal static extern float LengthFilteringThreshold(GARTEBEX.CDM.DetectionMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "LengthFilteringThreshold_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void LengthFilteringThreshold(GARTEBEX.CDM.DetectionMeasurementParameters* p0, float p1);

    /// <summary>
    /// The Logger calls take no object, so they read and set state that the whole native library
    /// shares. The LogLevel enum crosses as its underlying integer type, so each managed member's
    /// value must equal the native enumerator's.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "LoggerOutputLogLevel", CallingConvention = CallingConvention.Cdecl)]
    internal static extern GARTEBEX.CDM.LogLevel LoggerOutputLogLevel();

    [DllImport(CdmLibrary, EntryPoint = "LoggerOutputLogLevel_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void LoggerOutputLogLevel(GARTEBEX.CDM.LogLevel p0);

    /// <summary>
    /// This is a one-byte bool pair with no object argument, and it applies to the whole process.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "LoggerOutputToConsole", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool LoggerOutputToConsole();

    [DllImport(CdmLibrary, EntryPoint = "LoggerOutputToConsole_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void LoggerOutputToConsole([MarshalAs(UnmanagedType.U1)] bool p0);

    /// <summary>
    /// This is the file counterpart of the console pair above, with the same global scope.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "LoggerOutputToFile", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool LoggerOutputToFile();

    [DllImport(CdmLibrary, EntryPoint = "LoggerOutputToFile_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void LoggerOutputToFile([MarshalAs(UnmanagedType.U1)] bool p0);

    /// <summary>
    /// The low-light calls carry ints for the two filter sizes and a one-byte bool for
    /// useLowLightMode further down.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "lowLightMode_averageFilterSize", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lowLightMode_averageFilterSize(GARTEBEX.CDM.DetectionMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "lowLightMode_averageFilterSize_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lowLightMode_averageFilterSize(GARTEBEX.CDM.DetectionMeasurementParameters* p0, int p1);

    [DllImport(CdmLibrary, EntryPoint = "lowLightMode_dilationFilterSize", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int lowLightMode_dilationFilterSize(GARTEBEX.CDM.DetectionMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "lowLightMode_dilationFilterSize_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void lowLightMode_dilationFilterSize(GARTEBEX.CDM.DetectionMeasurementParameters* p0, int p1);

    /// <summary>
    /// This is a one-byte bool pair on DetectionMeasurementParameters.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "mergeSimilarCracksTogether", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool mergeSimilarCracksTogether(GARTEBEX.CDM.DetectionMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "mergeSimilarCracksTogether_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void mergeSimilarCracksTogether(GARTEBEX.CDM.DetectionMeasurementParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// This returns a double, and its _2 form takes a double.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "metersPerPixel", CallingConvention = CallingConvention.Cdecl)]
    internal static extern double metersPerPixel(GARTEBEX.CDM.DetectionMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "metersPerPixel_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void metersPerPixel(GARTEBEX.CDM.DetectionMeasurementParameters* p0, double p1);

    /// <summary>
    /// The Release calls each take one pointer and return nothing. After one returns, that pointer
    /// must not be passed to any call again.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ReleaseAcquisition", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ReleaseAcquisition(GARTEBEX.CDM.Acquisition* p0);

    [DllImport(CdmLibrary, EntryPoint = "ReleaseCrack", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ReleaseCrack(GARTEBEX.CDM.Crack* p0);

    [DllImport(CdmLibrary, EntryPoint = "ReleaseCrackData", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ReleaseCrackData(GARTEBEX.CDM.CrackData* p0);

    [DllImport(CdmLibrary, EntryPoint = "ReleaseCrackMeasurement", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ReleaseCrackMeasurement(GARTEBEX.CDM.CrackMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "ReleaseFilterResult", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ReleaseFilterResult(GARTEBEX.CDM.TrainableCrackFilterResult* p0);

    /// <summary>
    /// Images made by any ConstructImage form or used as outputs of DetectCracks or
    /// CorrectOrthographically are Image pointers released here.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ReleaseImage", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ReleaseImage(GARTEBEX.CDM.Image* p0);

    [DllImport(CdmLibrary, EntryPoint = "ReleaseImageBgr", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ReleaseImageBgr(GARTEBEX.CDM.ImageBGR* p0);

    [DllImport(CdmLibrary, EntryPoint = "ReleaseImageSequenceData", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ReleaseImageSequenceData(GARTEBEX.CDM.ImageSequenceData* p0);

    [DllImport(CdmLibrary, EntryPoint = "ReleaseStitchingLayout", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ReleaseStitchingLayout(GARTEBEX.CDM.StitchingLayout* p0);

    /// <summary>
    /// This returns nothing and takes the image plus two ints, so any resizing happens to the
    /// object the pointer refers to.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ResizeImageBgr", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ResizeImageBgr(GARTEBEX.CDM.ImageBGR* p0, int p1, int p2);

    /// <summary>
    /// The three SetCdmPoint calls each take the point and one double, and they return nothing.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "SetCdmPointCoordinate", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetCdmPointCoordinate(GARTEBEX.CDM.CDMPoint* p0, double p1);

    [DllImport(CdmLibrary, EntryPoint = "SetCdmPointValue", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetCdmPointValue(GARTEBEX.CDM.CDMPoint* p0, double p1);

    [DllImport(CdmLibrary, EntryPoint = "SetCdmPointWeight", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetCdmPointWeight(GARTEBEX.CDM.CDMPoint* p0, double p1);

    /// <summary>
    /// This takes one int after the image, while SetImageRegion below takes three.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "SetImageChannel", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetImageChannel(GARTEBEX.CDM.Image* p0, int p1);

    [DllImport(CdmLibrary, EntryPoint = "SetImageRegion", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetImageRegion(GARTEBEX.CDM.Image* p0, int p1, int p2, int p3);

    /// <summary>
    /// The PixelBGR is passed by value, so its managed struct layout must match the native one. The
    /// pixel is copied in, and the two ints before it are positional.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "SetPixelBgr", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void SetPixelBgr(GARTEBEX.CDM.ImageBGR* p0, int p1, int p2, GARTEBEX.CDM.PixelBGR p3);

    /// <summary>
    /// UseHessianDetection, useLanzcoForPixelSampling, UseLengthFiltering and useLowLightMode are
    /// all one-byte bool pairs on DetectionMeasurementParameters.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "UseHessianDetection", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool UseHessianDetection(GARTEBEX.CDM.DetectionMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "UseHessianDetection_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void UseHessianDetection(GARTEBEX.CDM.DetectionMeasurementParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "useLanzcoForPixelSampling", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool useLanzcoForPixelSampling(GARTEBEX.CDM.DetectionMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "useLanzcoForPixelSampling_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void useLanzcoForPixelSampling(GARTEBEX.CDM.DetectionMeasurementParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "UseLengthFiltering", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool UseLengthFiltering(GARTEBEX.CDM.DetectionMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "UseLengthFiltering_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void UseLengthFiltering(GARTEBEX.CDM.DetectionMeasurementParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport(CdmLibrary, EntryPoint = "useLowLightMode", CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool useLowLightMode(GARTEBEX.CDM.DetectionMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "useLowLightMode_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void useLowLightMode(GARTEBEX.CDM.DetectionMeasurementParameters* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// This returns an int, and its _2 form takes an int.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "UserDefinedDownsampling", CallingConvention = CallingConvention.Cdecl)]
    internal static extern int UserDefinedDownsampling(GARTEBEX.CDM.DetectionMeasurementParameters* p0);

    [DllImport(CdmLibrary, EntryPoint = "UserDefinedDownsampling_2", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void UserDefinedDownsampling(GARTEBEX.CDM.DetectionMeasurementParameters* p0, int p1);
    /// <summary>
    /// This releases the storage made by CreateCrackListStorage.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ReleaseCrackListStorage", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ReleaseCrackListStorage(GARTEBEX.CDM.CrackListStorage* p0);

    /// <summary>
    /// This releases the filter made by CreateTrainableCrackFilter.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ReleaseTrainableCrackFilter", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ReleaseTrainableCrackFilter(GARTEBEX.CDM.TrainableCrackFilter* p0);

    /// <summary>
    /// This releases the object made by CreateCalibration.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ReleaseCalibration", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ReleaseCalibration(GARTEBEX.CDM.Calibration* p0);

    /// <summary>
    /// This releases the helper made by CreateThreadSafeUtility.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ReleaseThreadSafeUtility", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ReleaseThreadSafeUtility(GARTEBEX.CDM.ThreadSafeUtility* p0);

    /// <summary>
    /// This releases the parameters made by CreateImageStitchingParameters.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ReleaseImageStitchingParameters", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ReleaseImageStitchingParameters(GARTEBEX.CDM.ImageStitchingParameters* p0);

    /// <summary>
    /// This releases either form of CreateOrthographicCorrectionParameters.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ReleaseOrthographicCorrectionParameters", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ReleaseOrthographicCorrectionParameters(GARTEBEX.CDM.OrthographicCorrectionParameters* p0);

    /// <summary>
    /// This releases the object from CreateFunctionProgress. It must not be released while a
    /// running call still holds the pointer.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ReleaseFunctionProgress", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ReleaseFunctionProgress(GARTEBEX.CDM.FunctionProgress* p0);

    /// <summary>
    /// This releases the object from CreateFunctionControls, under the same rule as the progress
    /// object.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ReleaseFunctionControls", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ReleaseFunctionControls(GARTEBEX.CDM.FunctionControls* p0);

    /// <summary>
    /// This releases the object that the third DetectCracks form takes.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "ReleaseCrackDetectionServerObject", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void ReleaseCrackDetectionServerObject(GARTEBEX.CDM.CrackDetectionServerObject* p0);

    /// <summary>
    /// Corrects and stitches the images; returns the number of layouts written to layouts, which
    /// holds room for one per image.
    /// </summary>
    [DllImport(CdmLibrary, EntryPoint = "OrthographicallyCorrectAndStitch", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    internal static extern int OrthographicallyCorrectAndStitch(GARTEBEX.CDM.ImageBGR** images, int imageCount,
        GARTEBEX.CDM.OrthographicCorrectionParameters* orthoParams, GARTEBEX.CDM.ImageStitchingParameters* stitchingParams,
        double* estimatedFocalLength, int[] imageIndices, int imageIndexCount, string homographyPath,
        GARTEBEX.CDM.FunctionControls* controls, GARTEBEX.CDM.FunctionProgress* progress, GARTEBEX.CDM.StitchingLayout** layouts);
}
