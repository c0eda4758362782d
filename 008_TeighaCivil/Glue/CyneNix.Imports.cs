namespace Teigha.Civil {

using System;
using System.Runtime.InteropServices;

// P/Invoke declarations of the native wrapper library, one for each function the wrapper classes call.
partial class CyneNix {
    /// <summary>
    /// Each method binds by its EntryPoint, not by its C# name. Renaming a method changes nothing,
    /// but the EntryPoint text must match the native export exactly. A mismatch throws
    /// EntryPointNotFoundException at the first call, not at startup.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECBaseDatabase_GetAECBaseSettings__SWIG_0")]
    public static extern IntPtr AECBaseDatabase_GetAECBaseSettings__SWIG_0(HandleRef jarg1, bool jarg2);

    /// <summary>
    /// The native library is loaded on the first call to any of these methods, and a missing file
    /// throws DllNotFoundException at that point. The _0 form takes the trailing bool that _1
    /// leaves out.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECBaseDatabase_GetAECBaseSettings__SWIG_1")]
    public static extern IntPtr AECBaseDatabase_GetAECBaseSettings__SWIG_1(HandleRef jarg1);

    /// <summary>
    /// String arguments use the default ANSI marshaling of DllImport, so characters outside the
    /// current code page do not reach the native side unchanged.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECBaseDatabase_GetLayerByKey")]
    public static extern IntPtr AECBaseDatabase_GetLayerByKey(HandleRef jarg1, string jarg2);

    /// <summary>
    /// SetLastError is not set, so Marshal.GetLastWin32Error says nothing about these calls. No
    /// calling convention is given either, so the platform default applies, which is stdcall in a
    /// 32-bit Windows process.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECBaseDatabase_Init")]
    public static extern void AECBaseDatabase_Init(HandleRef jarg1);

    /// <summary>
    /// An IntPtr result is a raw native pointer. Nothing here tracks or frees it, so the caller
    /// must wrap it with the ownership that fits.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECBaseDatabase_SetAECBaseSettings")]
    public static extern IntPtr AECBaseDatabase_SetAECBaseSettings(HandleRef jarg1, HandleRef jarg2);

    /// <summary>
    /// Upcast functions take a bare IntPtr because they run before any wrapper exists, as in the
    /// OdDbTreeNodeIterator constructor. The result is the same object seen as its base type.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECBase_SWIGUpcast")]
    public static extern IntPtr AECBase_SWIGUpcast(IntPtr jarg1);

    /// <summary>
    /// The first argument of an instance call is the native object. It is passed as a HandleRef so
    /// its wrapper cannot be collected while the call runs.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECBase_initApp")]
    public static extern void AECBase_initApp(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECBase_uninitApp")]
    public static extern void AECBase_uninitApp(HandleRef jarg1);

    /// <summary>
    /// Type codes come back as ushort, so their range is 0 to 65535.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbAnnotation_GetAECType")]
    public static extern ushort AECCDbAnnotation_GetAECType(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbAnnotation_SWIGUpcast")]
    public static extern IntPtr AECCDbAnnotation_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbAnnotation_cast")]
    public static extern IntPtr AECCDbAnnotation_cast(HandleRef jarg1);

    /// <summary>
    /// createObject, desc and the other calls without a HandleRef act on no existing object.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbAnnotation_createObject")]
    public static extern IntPtr AECCDbAnnotation_createObject();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbAnnotation_desc")]
    public static extern IntPtr AECCDbAnnotation_desc();

    /// <summary>
    /// Integer results are returned unchanged, and no result code is turned into an exception here.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbAnnotation_dxfInFields")]
    public static extern int AECCDbAnnotation_dxfInFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbAnnotation_dxfOutFields")]
    public static extern void AECCDbAnnotation_dxfOutFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbAnnotation_isA")]
    public static extern IntPtr AECCDbAnnotation_isA(HandleRef jarg1);

    /// <summary>
    /// Both handles must refer to live objects. A HandleRef from getCPtr(null) passes a null
    /// pointer.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbAnnotation_queryX")]
    public static extern IntPtr AECCDbAnnotation_queryX(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbAnnotation_referenceModule")]
    public static extern void AECCDbAnnotation_referenceModule(HandleRef jarg1);

    /// <summary>
    /// The _0 form passes one more uint than _1.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_CreateAECCObject__SWIG_0")]
    public static extern IntPtr AECCDbCogoPoint_CreateAECCObject__SWIG_0(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_CreateAECCObject__SWIG_1")]
    public static extern IntPtr AECCDbCogoPoint_CreateAECCObject__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetAECType")]
    public static extern ushort AECCDbCogoPoint_GetAECType(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetAutomaticProperty")]
    public static extern IntPtr AECCDbCogoPoint_GetAutomaticProperty(HandleRef jarg1, uint jarg2);

    /// <summary>
    /// The native side writes the ref IntPtr, which then comes back unchanged. It is not marshaled
    /// as a string, so the caller must read the text it points to.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetDescriptionFormat")]
    public static extern bool AECCDbCogoPoint_GetDescriptionFormat(HandleRef jarg1, ref IntPtr jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetEasting")]
    public static extern double AECCDbCogoPoint_GetEasting(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetElevation")]
    public static extern double AECCDbCogoPoint_GetElevation(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetFullDescription")]
    public static extern bool AECCDbCogoPoint_GetFullDescription(HandleRef jarg1, ref IntPtr jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetIndex")]
    public static extern uint AECCDbCogoPoint_GetIndex(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetLabelRotation")]
    public static extern double AECCDbCogoPoint_GetLabelRotation(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetLabelStyle")]
    public static extern IntPtr AECCDbCogoPoint_GetLabelStyle(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetLatitude")]
    public static extern double AECCDbCogoPoint_GetLatitude(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetLeaderAttachment")]
    public static extern int AECCDbCogoPoint_GetLeaderAttachment(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetLeaderOffset")]
    public static extern bool AECCDbCogoPoint_GetLeaderOffset(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetLongitude")]
    public static extern double AECCDbCogoPoint_GetLongitude(HandleRef jarg1);

    /// <summary>
    /// A string result is copied into a managed string, and the native buffer is then freed with
    /// CoTaskMemFree. The native side must therefore allocate it with the matching allocator.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetName")]
    public static extern string AECCDbCogoPoint_GetName(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetNorthing")]
    public static extern double AECCDbCogoPoint_GetNorthing(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetPoint")]
    public static extern IntPtr AECCDbCogoPoint_GetPoint(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetPointGroup__SWIG_0")]
    public static extern IntPtr AECCDbCogoPoint_GetPointGroup__SWIG_0(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetPointGroup__SWIG_1")]
    public static extern IntPtr AECCDbCogoPoint_GetPointGroup__SWIG_1(HandleRef jarg1, uint jarg2);

    /// <summary>
    /// Counts are uint. Casting one above int.MaxValue to int gives a negative number.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetPointGroupsCount")]
    public static extern uint AECCDbCogoPoint_GetPointGroupsCount(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetPointStyle")]
    public static extern IntPtr AECCDbCogoPoint_GetPointStyle(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetRawDescription")]
    public static extern bool AECCDbCogoPoint_GetRawDescription(HandleRef jarg1, ref IntPtr jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetRotation")]
    public static extern double AECCDbCogoPoint_GetRotation(HandleRef jarg1);

    /// <summary>
    /// UDP reads take the property as a second handle and return the value directly, with no
    /// success flag.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetUDPBool")]
    public static extern bool AECCDbCogoPoint_GetUDPBool(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetUDPDouble")]
    public static extern double AECCDbCogoPoint_GetUDPDouble(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetUDPEnum")]
    public static extern uint AECCDbCogoPoint_GetUDPEnum(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetUDPInteger")]
    public static extern uint AECCDbCogoPoint_GetUDPInteger(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetUDPString")]
    public static extern string AECCDbCogoPoint_GetUDPString(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetXYScale")]
    public static extern double AECCDbCogoPoint_GetXYScale(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_GetZScale")]
    public static extern double AECCDbCogoPoint_GetZScale(HandleRef jarg1);

    /// <summary>
    /// By default a bool marshals as a 4-byte Win32 BOOL, both as a result and as an out parameter,
    /// so the native side must use a 4-byte value for both.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_IsLabelVisible")]
    public static extern bool AECCDbCogoPoint_IsLabelVisible(HandleRef jarg1, out bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_IsLocked")]
    public static extern bool AECCDbCogoPoint_IsLocked(HandleRef jarg1, out bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_IsMovable")]
    public static extern bool AECCDbCogoPoint_IsMovable(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_IsSurvey")]
    public static extern bool AECCDbCogoPoint_IsSurvey(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_SWIGUpcast")]
    public static extern IntPtr AECCDbCogoPoint_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_SetDescriptionFormat")]
    public static extern void AECCDbCogoPoint_SetDescriptionFormat(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_SetEasting")]
    public static extern void AECCDbCogoPoint_SetEasting(HandleRef jarg1, double jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_SetElevation")]
    public static extern void AECCDbCogoPoint_SetElevation(HandleRef jarg1, double jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_SetIndex")]
    public static extern void AECCDbCogoPoint_SetIndex(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_SetIsLabelVisible")]
    public static extern void AECCDbCogoPoint_SetIsLabelVisible(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_SetIsLocked")]
    public static extern void AECCDbCogoPoint_SetIsLocked(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_SetLabelRotation")]
    public static extern void AECCDbCogoPoint_SetLabelRotation(HandleRef jarg1, double jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_SetLabelStyle")]
    public static extern void AECCDbCogoPoint_SetLabelStyle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_SetLatitude")]
    public static extern void AECCDbCogoPoint_SetLatitude(HandleRef jarg1, double jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_SetLeaderAttachment")]
    public static extern void AECCDbCogoPoint_SetLeaderAttachment(HandleRef jarg1, int jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_SetLongitude")]
    public static extern void AECCDbCogoPoint_SetLongitude(HandleRef jarg1, double jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_SetName")]
    public static extern void AECCDbCogoPoint_SetName(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_SetNorthing")]
    public static extern void AECCDbCogoPoint_SetNorthing(HandleRef jarg1, double jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_SetPoint")]
    public static extern void AECCDbCogoPoint_SetPoint(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_SetPointStyle")]
    public static extern void AECCDbCogoPoint_SetPointStyle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_SetRawDescription")]
    public static extern void AECCDbCogoPoint_SetRawDescription(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_SetRotation")]
    public static extern void AECCDbCogoPoint_SetRotation(HandleRef jarg1, double jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_SetXYScale")]
    public static extern void AECCDbCogoPoint_SetXYScale(HandleRef jarg1, double jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_SetZScale")]
    public static extern void AECCDbCogoPoint_SetZScale(HandleRef jarg1, double jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_audit")]
    public static extern void AECCDbCogoPoint_audit(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_cast")]
    public static extern IntPtr AECCDbCogoPoint_cast(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_createObject")]
    public static extern IntPtr AECCDbCogoPoint_createObject();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_desc")]
    public static extern IntPtr AECCDbCogoPoint_desc();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_dwgInFields")]
    public static extern int AECCDbCogoPoint_dwgInFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_dwgOutFields")]
    public static extern void AECCDbCogoPoint_dwgOutFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_dxfInFields")]
    public static extern int AECCDbCogoPoint_dxfInFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_dxfOutFields")]
    public static extern void AECCDbCogoPoint_dxfOutFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_isA")]
    public static extern IntPtr AECCDbCogoPoint_isA(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_queryX")]
    public static extern IntPtr AECCDbCogoPoint_queryX(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_referenceModule")]
    public static extern void AECCDbCogoPoint_referenceModule(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_subClose")]
    public static extern void AECCDbCogoPoint_subClose(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_subErase")]
    public static extern int AECCDbCogoPoint_subErase(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_subExplode")]
    public static extern int AECCDbCogoPoint_subExplode(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_subSetAttributes")]
    public static extern uint AECCDbCogoPoint_subSetAttributes(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_subTransformBy")]
    public static extern int AECCDbCogoPoint_subTransformBy(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_subViewportDraw")]
    public static extern void AECCDbCogoPoint_subViewportDraw(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbCogoPoint_subWorldDraw")]
    public static extern bool AECCDbCogoPoint_subWorldDraw(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbEntity_GetAECType")]
    public static extern ushort AECCDbEntity_GetAECType(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbEntity_GetDescription")]
    public static extern string AECCDbEntity_GetDescription(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbEntity_GetName")]
    public static extern string AECCDbEntity_GetName(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbEntity_LocateCustomProperty")]
    public static extern bool AECCDbEntity_LocateCustomProperty(HandleRef jarg1, string jarg2, HandleRef jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbEntity_SWIGUpcast")]
    public static extern IntPtr AECCDbEntity_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbEntity_SetName")]
    public static extern void AECCDbEntity_SetName(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbEntity_audit")]
    public static extern void AECCDbEntity_audit(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbEntity_cast")]
    public static extern IntPtr AECCDbEntity_cast(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbEntity_createObject")]
    public static extern IntPtr AECCDbEntity_createObject();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbEntity_desc")]
    public static extern IntPtr AECCDbEntity_desc();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbEntity_dxfInFields")]
    public static extern int AECCDbEntity_dxfInFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbEntity_dxfOutFields")]
    public static extern void AECCDbEntity_dxfOutFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbEntity_isA")]
    public static extern IntPtr AECCDbEntity_isA(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbEntity_queryX")]
    public static extern IntPtr AECCDbEntity_queryX(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbEntity_referenceModule")]
    public static extern void AECCDbEntity_referenceModule(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbEntity_subExplode")]
    public static extern int AECCDbEntity_subExplode(HandleRef jarg1, HandleRef jarg2);

    /// <summary>
    /// Arguments bind by position only, since the marshaler checks no names. The output handle, the
    /// double and the two ints must therefore stay in the native order.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbEntity_subGetGripPoints")]
    public static extern int AECCDbEntity_subGetGripPoints(HandleRef jarg1, HandleRef jarg2, double jarg3, int jarg4, HandleRef jarg5, int jarg6);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleCollector_AddComponent")]
    public static extern bool AECCDbLabelStyleCollector_AddComponent(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleCollector_GetAECType")]
    public static extern ushort AECCDbLabelStyleCollector_GetAECType(HandleRef jarg1);

    /// <summary>
    /// Index and order are uint, so a negative int cast to uint arrives as a very large position.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleCollector_GetComponentByIndex")]
    public static extern IntPtr AECCDbLabelStyleCollector_GetComponentByIndex(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleCollector_GetComponentByName")]
    public static extern IntPtr AECCDbLabelStyleCollector_GetComponentByName(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleCollector_GetComponentByOrder")]
    public static extern IntPtr AECCDbLabelStyleCollector_GetComponentByOrder(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleCollector_GetComponentCount")]
    public static extern uint AECCDbLabelStyleCollector_GetComponentCount(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleCollector_GetParent")]
    public static extern IntPtr AECCDbLabelStyleCollector_GetParent(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleCollector_SWIGUpcast")]
    public static extern IntPtr AECCDbLabelStyleCollector_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleCollector_SetDefaults")]
    public static extern void AECCDbLabelStyleCollector_SetDefaults(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleCollector_cast")]
    public static extern IntPtr AECCDbLabelStyleCollector_cast(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleCollector_createObject")]
    public static extern IntPtr AECCDbLabelStyleCollector_createObject();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleCollector_desc")]
    public static extern IntPtr AECCDbLabelStyleCollector_desc();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleCollector_dxfInFields")]
    public static extern int AECCDbLabelStyleCollector_dxfInFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleCollector_dxfOutFields")]
    public static extern void AECCDbLabelStyleCollector_dxfOutFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleCollector_isA")]
    public static extern IntPtr AECCDbLabelStyleCollector_isA(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleCollector_queryX")]
    public static extern IntPtr AECCDbLabelStyleCollector_queryX(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleCollector_referenceModule")]
    public static extern void AECCDbLabelStyleCollector_referenceModule(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleCollector_setDefaultsForPointLabelStyle")]
    public static extern void AECCDbLabelStyleCollector_setDefaultsForPointLabelStyle(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleText_GetAECType")]
    public static extern ushort AECCDbLabelStyleText_GetAECType(HandleRef jarg1);

    /// <summary>
    /// Enumerations cross the boundary as int, so the numbering must agree on both sides.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleText_GetJustification")]
    public static extern int AECCDbLabelStyleText_GetJustification(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleText_GetParent")]
    public static extern IntPtr AECCDbLabelStyleText_GetParent(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleText_SWIGUpcast")]
    public static extern IntPtr AECCDbLabelStyleText_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleText_SetJustification")]
    public static extern void AECCDbLabelStyleText_SetJustification(HandleRef jarg1, int jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleText_cast")]
    public static extern IntPtr AECCDbLabelStyleText_cast(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleText_createObject")]
    public static extern IntPtr AECCDbLabelStyleText_createObject();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleText_desc")]
    public static extern IntPtr AECCDbLabelStyleText_desc();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleText_dxfInFields")]
    public static extern int AECCDbLabelStyleText_dxfInFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleText_dxfOutFields")]
    public static extern void AECCDbLabelStyleText_dxfOutFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleText_isA")]
    public static extern IntPtr AECCDbLabelStyleText_isA(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleText_queryX")]
    public static extern IntPtr AECCDbLabelStyleText_queryX(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleText_referenceModule")]
    public static extern void AECCDbLabelStyleText_referenceModule(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyleText_setDefaultsForPointLabelStyleComponent")]
    public static extern void AECCDbLabelStyleText_setDefaultsForPointLabelStyleComponent(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyle_GetAECType")]
    public static extern ushort AECCDbLabelStyle_GetAECType(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyle_GetLabelStyleCollector")]
    public static extern IntPtr AECCDbLabelStyle_GetLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyle_GetParent")]
    public static extern IntPtr AECCDbLabelStyle_GetParent(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyle_SWIGUpcast")]
    public static extern IntPtr AECCDbLabelStyle_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyle_SetLabelStyleCollector")]
    public static extern void AECCDbLabelStyle_SetLabelStyleCollector(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyle_cast")]
    public static extern IntPtr AECCDbLabelStyle_cast(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyle_createObject")]
    public static extern IntPtr AECCDbLabelStyle_createObject();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyle_desc")]
    public static extern IntPtr AECCDbLabelStyle_desc();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyle_dxfInFields")]
    public static extern int AECCDbLabelStyle_dxfInFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyle_dxfOutFields")]
    public static extern void AECCDbLabelStyle_dxfOutFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyle_isA")]
    public static extern IntPtr AECCDbLabelStyle_isA(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyle_queryX")]
    public static extern IntPtr AECCDbLabelStyle_queryX(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbLabelStyle_referenceModule")]
    public static extern void AECCDbLabelStyle_referenceModule(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_GetAECType")]
    public static extern ushort AECCDbMarkerStyle_GetAECType(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_GetBlock")]
    public static extern uint AECCDbMarkerStyle_GetBlock(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_GetBlockId")]
    public static extern IntPtr AECCDbMarkerStyle_GetBlockId(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_GetFixedScale")]
    public static extern IntPtr AECCDbMarkerStyle_GetFixedScale(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_GetMarkerMode")]
    public static extern int AECCDbMarkerStyle_GetMarkerMode(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_GetOrientationReference")]
    public static extern int AECCDbMarkerStyle_GetOrientationReference(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_GetRotationAngle")]
    public static extern double AECCDbMarkerStyle_GetRotationAngle(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_GetScalingMethod")]
    public static extern int AECCDbMarkerStyle_GetScalingMethod(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_GetSize")]
    public static extern double AECCDbMarkerStyle_GetSize(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_GetSymbol")]
    public static extern int AECCDbMarkerStyle_GetSymbol(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_IsRounded")]
    public static extern bool AECCDbMarkerStyle_IsRounded(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_IsSquared")]
    public static extern bool AECCDbMarkerStyle_IsSquared(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_SWIGUpcast")]
    public static extern IntPtr AECCDbMarkerStyle_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_SetBlock")]
    public static extern void AECCDbMarkerStyle_SetBlock(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_SetBlockId")]
    public static extern void AECCDbMarkerStyle_SetBlockId(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_SetFixedScale")]
    public static extern void AECCDbMarkerStyle_SetFixedScale(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_SetIsRounded")]
    public static extern void AECCDbMarkerStyle_SetIsRounded(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_SetIsSquared")]
    public static extern void AECCDbMarkerStyle_SetIsSquared(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_SetMarkerMode")]
    public static extern void AECCDbMarkerStyle_SetMarkerMode(HandleRef jarg1, int jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_SetOrientationReference")]
    public static extern void AECCDbMarkerStyle_SetOrientationReference(HandleRef jarg1, int jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_SetRotationAngle")]
    public static extern void AECCDbMarkerStyle_SetRotationAngle(HandleRef jarg1, double jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_SetScalingMethod")]
    public static extern void AECCDbMarkerStyle_SetScalingMethod(HandleRef jarg1, int jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_SetSize")]
    public static extern void AECCDbMarkerStyle_SetSize(HandleRef jarg1, double jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_SetSymbol")]
    public static extern void AECCDbMarkerStyle_SetSymbol(HandleRef jarg1, int jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_cast")]
    public static extern IntPtr AECCDbMarkerStyle_cast(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_createObject")]
    public static extern IntPtr AECCDbMarkerStyle_createObject();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_desc")]
    public static extern IntPtr AECCDbMarkerStyle_desc();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_dxfInFields")]
    public static extern int AECCDbMarkerStyle_dxfInFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_dxfOutFields")]
    public static extern void AECCDbMarkerStyle_dxfOutFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_isA")]
    public static extern IntPtr AECCDbMarkerStyle_isA(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_queryX")]
    public static extern IntPtr AECCDbMarkerStyle_queryX(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbMarkerStyle_referenceModule")]
    public static extern void AECCDbMarkerStyle_referenceModule(HandleRef jarg1);

    /// <summary>
    /// Iterator calls take only the iterator handle. This iterator is made by new_AECCDbPGIterator
    /// and freed by delete_AECCDbPGIterator.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPGIterator_done")]
    public static extern bool AECCDbPGIterator_done(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPGIterator_next")]
    public static extern void AECCDbPGIterator_next(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPGIterator_pointIndex")]
    public static extern uint AECCDbPGIterator_pointIndex(HandleRef jarg1);

    /// <summary>
    /// AECCDbPG and AECCDbPointGroup export nearly the same calls under two prefixes. Only AECCDbPG
    /// has CreateAECCObject, GetUdpClassificationName and SetPriority.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_AddPointByNumber")]
    public static extern void AECCDbPG_AddPointByNumber(HandleRef jarg1, uint jarg2);

    /// <summary>
    /// The _0 form takes a name string and _1 does not.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_CreateAECCObject__SWIG_0")]
    public static extern IntPtr AECCDbPG_CreateAECCObject__SWIG_0(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_CreateAECCObject__SWIG_1")]
    public static extern IntPtr AECCDbPG_CreateAECCObject__SWIG_1(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_GetAECType")]
    public static extern ushort AECCDbPG_GetAECType(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_GetLabelStyle")]
    public static extern IntPtr AECCDbPG_GetLabelStyle(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_GetMaxPointElevation")]
    public static extern double AECCDbPG_GetMaxPointElevation(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_GetMinPointElevation")]
    public static extern double AECCDbPG_GetMinPointElevation(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_GetNumbers")]
    public static extern void AECCDbPG_GetNumbers(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_GetPointCount")]
    public static extern uint AECCDbPG_GetPointCount(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_GetPointElevationExtDataRef")]
    public static extern IntPtr AECCDbPG_GetPointElevationExtDataRef(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_GetPointGroupElevation")]
    public static extern double AECCDbPG_GetPointGroupElevation(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_GetPointGroupsNode")]
    public static extern IntPtr AECCDbPG_GetPointGroupsNode(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_GetPointStyle")]
    public static extern IntPtr AECCDbPG_GetPointStyle(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_GetPointsNode")]
    public static extern IntPtr AECCDbPG_GetPointsNode(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_GetPriority")]
    public static extern uint AECCDbPG_GetPriority(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_GetQueryStatement")]
    public static extern IntPtr AECCDbPG_GetQueryStatement(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_GetRawDescription")]
    public static extern string AECCDbPG_GetRawDescription(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_GetRawDescriptionExtDataRef")]
    public static extern IntPtr AECCDbPG_GetRawDescriptionExtDataRef(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_GetSettingsNode")]
    public static extern IntPtr AECCDbPG_GetSettingsNode(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_GetUdpClassificationName")]
    public static extern string AECCDbPG_GetUdpClassificationName(HandleRef jarg1);

    /// <summary>
    /// Point numbers are uint in every call that takes one.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_HasPoint")]
    public static extern bool AECCDbPG_HasPoint(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_IsOverall")]
    public static extern bool AECCDbPG_IsOverall(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_IsOverrideElevation")]
    public static extern bool AECCDbPG_IsOverrideElevation(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_IsOverridePointLabelStyle")]
    public static extern bool AECCDbPG_IsOverridePointLabelStyle(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_IsOverridePointStyle")]
    public static extern bool AECCDbPG_IsOverridePointStyle(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_IsOverrideRawDescription")]
    public static extern bool AECCDbPG_IsOverrideRawDescription(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_RemovePointByNumber")]
    public static extern void AECCDbPG_RemovePointByNumber(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_SWIGUpcast")]
    public static extern IntPtr AECCDbPG_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_SetIsOverrideElevation")]
    public static extern void AECCDbPG_SetIsOverrideElevation(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_SetIsOverridePointLabelStyle")]
    public static extern void AECCDbPG_SetIsOverridePointLabelStyle(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_SetIsOverridePointStyle")]
    public static extern void AECCDbPG_SetIsOverridePointStyle(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_SetIsOverrideRawDescription")]
    public static extern void AECCDbPG_SetIsOverrideRawDescription(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_SetLabelStyle")]
    public static extern void AECCDbPG_SetLabelStyle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_SetMaxPointElevation")]
    public static extern void AECCDbPG_SetMaxPointElevation(HandleRef jarg1, double jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_SetMinPointElevation")]
    public static extern void AECCDbPG_SetMinPointElevation(HandleRef jarg1, double jarg2);

    /// <summary>
    /// The group SetName returns a bool, while the entity SetName returns nothing.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_SetName")]
    public static extern bool AECCDbPG_SetName(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_SetPointElevationExtDataRef")]
    public static extern void AECCDbPG_SetPointElevationExtDataRef(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_SetPointGroupElevation")]
    public static extern void AECCDbPG_SetPointGroupElevation(HandleRef jarg1, double jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_SetPointGroupsNode")]
    public static extern void AECCDbPG_SetPointGroupsNode(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_SetPointStyle")]
    public static extern void AECCDbPG_SetPointStyle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_SetPointsNode")]
    public static extern void AECCDbPG_SetPointsNode(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_SetPriority")]
    public static extern void AECCDbPG_SetPriority(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_SetQueryStatement")]
    public static extern void AECCDbPG_SetQueryStatement(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_SetRawDescription")]
    public static extern void AECCDbPG_SetRawDescription(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_SetRawDescriptionExtDataRef")]
    public static extern void AECCDbPG_SetRawDescriptionExtDataRef(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_SetSettingsNode")]
    public static extern void AECCDbPG_SetSettingsNode(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_cast")]
    public static extern IntPtr AECCDbPG_cast(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_createObject")]
    public static extern IntPtr AECCDbPG_createObject();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_desc")]
    public static extern IntPtr AECCDbPG_desc();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_dxfInFields")]
    public static extern int AECCDbPG_dxfInFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_dxfOutFields")]
    public static extern void AECCDbPG_dxfOutFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_isA")]
    public static extern IntPtr AECCDbPG_isA(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_queryX")]
    public static extern IntPtr AECCDbPG_queryX(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPG_referenceModule")]
    public static extern void AECCDbPG_referenceModule(HandleRef jarg1);

    /// <summary>
    /// This iterator has the same three calls as the AECCDbPG one and its own new and delete
    /// entries.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupIterator_done")]
    public static extern bool AECCDbPointGroupIterator_done(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupIterator_next")]
    public static extern void AECCDbPointGroupIterator_next(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupIterator_pointIndex")]
    public static extern uint AECCDbPointGroupIterator_pointIndex(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_AddPointByNumber")]
    public static extern void AECCDbPointGroup_AddPointByNumber(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_GetAECType")]
    public static extern ushort AECCDbPointGroup_GetAECType(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_GetLabelStyle")]
    public static extern IntPtr AECCDbPointGroup_GetLabelStyle(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_GetMaxPointElevation")]
    public static extern double AECCDbPointGroup_GetMaxPointElevation(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_GetMinPointElevation")]
    public static extern double AECCDbPointGroup_GetMinPointElevation(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_GetNumbers")]
    public static extern void AECCDbPointGroup_GetNumbers(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_GetPointCount")]
    public static extern uint AECCDbPointGroup_GetPointCount(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_GetPointElevationExtDataRef")]
    public static extern IntPtr AECCDbPointGroup_GetPointElevationExtDataRef(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_GetPointGroupElevation")]
    public static extern double AECCDbPointGroup_GetPointGroupElevation(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_GetPointGroupsNode")]
    public static extern IntPtr AECCDbPointGroup_GetPointGroupsNode(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_GetPointStyle")]
    public static extern IntPtr AECCDbPointGroup_GetPointStyle(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_GetPointsNode")]
    public static extern IntPtr AECCDbPointGroup_GetPointsNode(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_GetPriority")]
    public static extern uint AECCDbPointGroup_GetPriority(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_GetQueryStatement")]
    public static extern IntPtr AECCDbPointGroup_GetQueryStatement(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_GetRawDescription")]
    public static extern string AECCDbPointGroup_GetRawDescription(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_GetRawDescriptionExtDataRef")]
    public static extern IntPtr AECCDbPointGroup_GetRawDescriptionExtDataRef(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_GetSettingsNode")]
    public static extern IntPtr AECCDbPointGroup_GetSettingsNode(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_HasPoint")]
    public static extern bool AECCDbPointGroup_HasPoint(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_IsOverall")]
    public static extern bool AECCDbPointGroup_IsOverall(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_IsOverrideElevation")]
    public static extern bool AECCDbPointGroup_IsOverrideElevation(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_IsOverridePointLabelStyle")]
    public static extern bool AECCDbPointGroup_IsOverridePointLabelStyle(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_IsOverridePointStyle")]
    public static extern bool AECCDbPointGroup_IsOverridePointStyle(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_IsOverrideRawDescription")]
    public static extern bool AECCDbPointGroup_IsOverrideRawDescription(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_RemovePointByNumber")]
    public static extern void AECCDbPointGroup_RemovePointByNumber(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_SWIGUpcast")]
    public static extern IntPtr AECCDbPointGroup_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_SetIsOverrideElevation")]
    public static extern void AECCDbPointGroup_SetIsOverrideElevation(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_SetIsOverridePointLabelStyle")]
    public static extern void AECCDbPointGroup_SetIsOverridePointLabelStyle(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_SetIsOverridePointStyle")]
    public static extern void AECCDbPointGroup_SetIsOverridePointStyle(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_SetIsOverrideRawDescription")]
    public static extern void AECCDbPointGroup_SetIsOverrideRawDescription(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_SetLabelStyle")]
    public static extern void AECCDbPointGroup_SetLabelStyle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_SetMaxPointElevation")]
    public static extern void AECCDbPointGroup_SetMaxPointElevation(HandleRef jarg1, double jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_SetMinPointElevation")]
    public static extern void AECCDbPointGroup_SetMinPointElevation(HandleRef jarg1, double jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_SetName")]
    public static extern bool AECCDbPointGroup_SetName(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_SetPointElevationExtDataRef")]
    public static extern void AECCDbPointGroup_SetPointElevationExtDataRef(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_SetPointGroupElevation")]
    public static extern void AECCDbPointGroup_SetPointGroupElevation(HandleRef jarg1, double jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_SetPointGroupsNode")]
    public static extern void AECCDbPointGroup_SetPointGroupsNode(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_SetPointStyle")]
    public static extern void AECCDbPointGroup_SetPointStyle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_SetPointsNode")]
    public static extern void AECCDbPointGroup_SetPointsNode(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_SetQueryStatement")]
    public static extern void AECCDbPointGroup_SetQueryStatement(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_SetRawDescription")]
    public static extern void AECCDbPointGroup_SetRawDescription(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_SetRawDescriptionExtDataRef")]
    public static extern void AECCDbPointGroup_SetRawDescriptionExtDataRef(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_SetSettingsNode")]
    public static extern void AECCDbPointGroup_SetSettingsNode(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_cast")]
    public static extern IntPtr AECCDbPointGroup_cast(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_createObject")]
    public static extern IntPtr AECCDbPointGroup_createObject();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_desc")]
    public static extern IntPtr AECCDbPointGroup_desc();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_dxfInFields")]
    public static extern int AECCDbPointGroup_dxfInFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_dxfOutFields")]
    public static extern void AECCDbPointGroup_dxfOutFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_isA")]
    public static extern IntPtr AECCDbPointGroup_isA(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_queryX")]
    public static extern IntPtr AECCDbPointGroup_queryX(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroup_referenceModule")]
    public static extern void AECCDbPointGroup_referenceModule(HandleRef jarg1);

    /// <summary>
    /// AddPointGroup reports its outcome as a bool, and that result is not checked here.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupsNode_AddPointGroup")]
    public static extern bool AECCDbPointGroupsNode_AddPointGroup(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupsNode_GetAECType")]
    public static extern ushort AECCDbPointGroupsNode_GetAECType(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupsNode_GetAllPointsGroup")]
    public static extern IntPtr AECCDbPointGroupsNode_GetAllPointsGroup(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupsNode_GetConvertedPG")]
    public static extern IntPtr AECCDbPointGroupsNode_GetConvertedPG(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupsNode_GetLabelStyle")]
    public static extern IntPtr AECCDbPointGroupsNode_GetLabelStyle(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupsNode_GetPointGroup")]
    public static extern IntPtr AECCDbPointGroupsNode_GetPointGroup(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupsNode_GetPointGroupCount")]
    public static extern uint AECCDbPointGroupsNode_GetPointGroupCount(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupsNode_GetPointStyle")]
    public static extern IntPtr AECCDbPointGroupsNode_GetPointStyle(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupsNode_SWIGUpcast")]
    public static extern IntPtr AECCDbPointGroupsNode_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupsNode_SetLabelStyle")]
    public static extern void AECCDbPointGroupsNode_SetLabelStyle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupsNode_SetPointStyle")]
    public static extern void AECCDbPointGroupsNode_SetPointStyle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupsNode_cast")]
    public static extern IntPtr AECCDbPointGroupsNode_cast(HandleRef jarg1);

    /// <summary>
    /// Two ints and a handle are passed in native order. Their meaning is fixed by the export, not
    /// here.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupsNode_composeForLoad")]
    public static extern void AECCDbPointGroupsNode_composeForLoad(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupsNode_createObject")]
    public static extern IntPtr AECCDbPointGroupsNode_createObject();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupsNode_desc")]
    public static extern IntPtr AECCDbPointGroupsNode_desc();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupsNode_dxfInFields")]
    public static extern int AECCDbPointGroupsNode_dxfInFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupsNode_dxfOutFields")]
    public static extern void AECCDbPointGroupsNode_dxfOutFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupsNode_isA")]
    public static extern IntPtr AECCDbPointGroupsNode_isA(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupsNode_queryX")]
    public static extern IntPtr AECCDbPointGroupsNode_queryX(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointGroupsNode_referenceModule")]
    public static extern void AECCDbPointGroupsNode_referenceModule(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointStyle_GetAECType")]
    public static extern ushort AECCDbPointStyle_GetAECType(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointStyle_GetDisplayMode")]
    public static extern int AECCDbPointStyle_GetDisplayMode(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointStyle_GetElevation")]
    public static extern double AECCDbPointStyle_GetElevation(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointStyle_GetScaleFactor")]
    public static extern double AECCDbPointStyle_GetScaleFactor(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointStyle_SWIGUpcast")]
    public static extern IntPtr AECCDbPointStyle_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointStyle_SetDisplayMode")]
    public static extern void AECCDbPointStyle_SetDisplayMode(HandleRef jarg1, int jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointStyle_SetElevation")]
    public static extern void AECCDbPointStyle_SetElevation(HandleRef jarg1, double jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointStyle_SetScaleFactor")]
    public static extern void AECCDbPointStyle_SetScaleFactor(HandleRef jarg1, double jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointStyle_cast")]
    public static extern IntPtr AECCDbPointStyle_cast(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointStyle_createObject")]
    public static extern IntPtr AECCDbPointStyle_createObject();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointStyle_desc")]
    public static extern IntPtr AECCDbPointStyle_desc();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointStyle_dxfInFields")]
    public static extern int AECCDbPointStyle_dxfInFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointStyle_dxfOutFields")]
    public static extern void AECCDbPointStyle_dxfOutFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointStyle_isA")]
    public static extern IntPtr AECCDbPointStyle_isA(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointStyle_queryX")]
    public static extern IntPtr AECCDbPointStyle_queryX(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointStyle_referenceModule")]
    public static extern void AECCDbPointStyle_referenceModule(HandleRef jarg1);

    /// <summary>
    /// Per-point calls on the points node take the node handle and then the point number, instead
    /// of a handle to one point.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_ChangePointNumber")]
    public static extern uint AECCDbPointsNode_ChangePointNumber(HandleRef jarg1, uint jarg2, uint jarg3);

    /// <summary>
    /// FormatDescription is static: it takes two strings and returns one, with no node handle.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_FormatDescription")]
    public static extern string AECCDbPointsNode_FormatDescription(string jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetAECType")]
    public static extern ushort AECCDbPointsNode_GetAECType(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetCogoPoint")]
    public static extern IntPtr AECCDbPointsNode_GetCogoPoint(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetComponentText")]
    public static extern bool AECCDbPointsNode_GetComponentText(HandleRef jarg1, uint jarg2, HandleRef jarg3, ref IntPtr jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetCustomProperty")]
    public static extern bool AECCDbPointsNode_GetCustomProperty(HandleRef jarg1, uint jarg2, uint jarg3, HandleRef jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetDescriptionFormat")]
    public static extern bool AECCDbPointsNode_GetDescriptionFormat(HandleRef jarg1, uint jarg2, ref IntPtr jarg3);

    /// <summary>
    /// These getters return a bool and write the value to an out double. The runtime copies the out
    /// value back whatever the bool says.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetEasting")]
    public static extern bool AECCDbPointsNode_GetEasting(HandleRef jarg1, uint jarg2, out double jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetElevation")]
    public static extern bool AECCDbPointsNode_GetElevation(HandleRef jarg1, uint jarg2, out double jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetFullDescription")]
    public static extern bool AECCDbPointsNode_GetFullDescription(HandleRef jarg1, uint jarg2, ref IntPtr jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetLabelRotation")]
    public static extern bool AECCDbPointsNode_GetLabelRotation(HandleRef jarg1, uint jarg2, out double jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetLabelStyle")]
    public static extern bool AECCDbPointsNode_GetLabelStyle(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    /// <summary>
    /// Leader offset and vertex calls come in pairs, where _0 has one more trailing argument than
    /// _1.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetLeaderOffset__SWIG_0")]
    public static extern bool AECCDbPointsNode_GetLeaderOffset__SWIG_0(HandleRef jarg1, uint jarg2, HandleRef jarg3, int jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetLeaderOffset__SWIG_1")]
    public static extern bool AECCDbPointsNode_GetLeaderOffset__SWIG_1(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetLeaderVertex")]
    public static extern void AECCDbPointsNode_GetLeaderVertex(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetLeaderVertexPosition__SWIG_0")]
    public static extern bool AECCDbPointsNode_GetLeaderVertexPosition__SWIG_0(HandleRef jarg1, uint jarg2, HandleRef jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetLeaderVertexPosition__SWIG_1")]
    public static extern bool AECCDbPointsNode_GetLeaderVertexPosition__SWIG_1(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetNorthing")]
    public static extern bool AECCDbPointsNode_GetNorthing(HandleRef jarg1, uint jarg2, out double jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetNumbers")]
    public static extern void AECCDbPointsNode_GetNumbers(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetPoint")]
    public static extern bool AECCDbPointsNode_GetPoint(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetPointName")]
    public static extern bool AECCDbPointsNode_GetPointName(HandleRef jarg1, uint jarg2, ref IntPtr jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetPointStyle")]
    public static extern bool AECCDbPointsNode_GetPointStyle(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetRawDescription")]
    public static extern bool AECCDbPointsNode_GetRawDescription(HandleRef jarg1, uint jarg2, ref IntPtr jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetRotation")]
    public static extern bool AECCDbPointsNode_GetRotation(HandleRef jarg1, uint jarg2, out double jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetUDPBool")]
    public static extern bool AECCDbPointsNode_GetUDPBool(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    /// <summary>
    /// Classifications can be read by uint index or by name, and each lookup returns a raw pointer.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetUDPClassNode")]
    public static extern IntPtr AECCDbPointsNode_GetUDPClassNode(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetUDPClassification")]
    public static extern IntPtr AECCDbPointsNode_GetUDPClassification(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetUDPClassificationByName")]
    public static extern IntPtr AECCDbPointsNode_GetUDPClassificationByName(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetUDPClassificationCount")]
    public static extern uint AECCDbPointsNode_GetUDPClassificationCount(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetUDPDouble")]
    public static extern double AECCDbPointsNode_GetUDPDouble(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetUDPEnum")]
    public static extern uint AECCDbPointsNode_GetUDPEnum(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetUDPInteger")]
    public static extern uint AECCDbPointsNode_GetUDPInteger(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetUDPString")]
    public static extern string AECCDbPointsNode_GetUDPString(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetXYScale")]
    public static extern bool AECCDbPointsNode_GetXYScale(HandleRef jarg1, uint jarg2, out double jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_GetZScale")]
    public static extern bool AECCDbPointsNode_GetZScale(HandleRef jarg1, uint jarg2, out double jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_IsLabelVisible")]
    public static extern bool AECCDbPointsNode_IsLabelVisible(HandleRef jarg1, uint jarg2, out bool jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_IsLocked")]
    public static extern bool AECCDbPointsNode_IsLocked(HandleRef jarg1, uint jarg2, out bool jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_IsMovable")]
    public static extern bool AECCDbPointsNode_IsMovable(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_IsSurvey")]
    public static extern bool AECCDbPointsNode_IsSurvey(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_IsValidNumber")]
    public static extern bool AECCDbPointsNode_IsValidNumber(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_RemoveLeaderOffset__SWIG_0")]
    public static extern void AECCDbPointsNode_RemoveLeaderOffset__SWIG_0(HandleRef jarg1, uint jarg2, int jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_RemoveLeaderOffset__SWIG_1")]
    public static extern void AECCDbPointsNode_RemoveLeaderOffset__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_RemoveLeaderVertexPosition__SWIG_0")]
    public static extern bool AECCDbPointsNode_RemoveLeaderVertexPosition__SWIG_0(HandleRef jarg1, uint jarg2, int jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_RemoveLeaderVertexPosition__SWIG_1")]
    public static extern bool AECCDbPointsNode_RemoveLeaderVertexPosition__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SWIGUpcast")]
    public static extern IntPtr AECCDbPointsNode_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetDescriptionFormat__SWIG_0")]
    public static extern void AECCDbPointsNode_SetDescriptionFormat__SWIG_0(HandleRef jarg1, uint jarg2, string jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetDescriptionFormat__SWIG_1")]
    public static extern void AECCDbPointsNode_SetDescriptionFormat__SWIG_1(HandleRef jarg1, uint jarg2, string jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetEasting")]
    public static extern void AECCDbPointsNode_SetEasting(HandleRef jarg1, uint jarg2, double jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetElevation")]
    public static extern void AECCDbPointsNode_SetElevation(HandleRef jarg1, uint jarg2, double jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetIsLabelVisible")]
    public static extern void AECCDbPointsNode_SetIsLabelVisible(HandleRef jarg1, uint jarg2, bool jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetIsLocked")]
    public static extern void AECCDbPointsNode_SetIsLocked(HandleRef jarg1, uint jarg2, bool jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetLabelRotation")]
    public static extern void AECCDbPointsNode_SetLabelRotation(HandleRef jarg1, uint jarg2, double jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetLabelStyle")]
    public static extern void AECCDbPointsNode_SetLabelStyle(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetLeaderAttachmentOption")]
    public static extern void AECCDbPointsNode_SetLeaderAttachmentOption(HandleRef jarg1, uint jarg2, int jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetLeaderOffset__SWIG_0")]
    public static extern void AECCDbPointsNode_SetLeaderOffset__SWIG_0(HandleRef jarg1, uint jarg2, HandleRef jarg3, int jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetLeaderOffset__SWIG_1")]
    public static extern void AECCDbPointsNode_SetLeaderOffset__SWIG_1(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetLeaderVertexPosition__SWIG_0")]
    public static extern void AECCDbPointsNode_SetLeaderVertexPosition__SWIG_0(HandleRef jarg1, uint jarg2, HandleRef jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetLeaderVertexPosition__SWIG_1")]
    public static extern void AECCDbPointsNode_SetLeaderVertexPosition__SWIG_1(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetNorthing")]
    public static extern void AECCDbPointsNode_SetNorthing(HandleRef jarg1, uint jarg2, double jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetPoint")]
    public static extern bool AECCDbPointsNode_SetPoint(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetPointName__SWIG_0")]
    public static extern void AECCDbPointsNode_SetPointName__SWIG_0(HandleRef jarg1, uint jarg2, string jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetPointName__SWIG_1")]
    public static extern void AECCDbPointsNode_SetPointName__SWIG_1(HandleRef jarg1, uint jarg2, string jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetPointStyle")]
    public static extern void AECCDbPointsNode_SetPointStyle(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetRawDescription__SWIG_0")]
    public static extern void AECCDbPointsNode_SetRawDescription__SWIG_0(HandleRef jarg1, uint jarg2, string jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetRawDescription__SWIG_1")]
    public static extern void AECCDbPointsNode_SetRawDescription__SWIG_1(HandleRef jarg1, uint jarg2, string jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetRotation")]
    public static extern void AECCDbPointsNode_SetRotation(HandleRef jarg1, uint jarg2, double jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetXYScale")]
    public static extern void AECCDbPointsNode_SetXYScale(HandleRef jarg1, uint jarg2, double jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_SetZScale")]
    public static extern void AECCDbPointsNode_SetZScale(HandleRef jarg1, uint jarg2, double jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_cast")]
    public static extern IntPtr AECCDbPointsNode_cast(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_createObject")]
    public static extern IntPtr AECCDbPointsNode_createObject();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_desc")]
    public static extern IntPtr AECCDbPointsNode_desc();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_dxfInFields")]
    public static extern int AECCDbPointsNode_dxfInFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_dxfOutFields")]
    public static extern void AECCDbPointsNode_dxfOutFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_isA")]
    public static extern IntPtr AECCDbPointsNode_isA(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_queryX")]
    public static extern IntPtr AECCDbPointsNode_queryX(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbPointsNode_referenceModule")]
    public static extern void AECCDbPointsNode_referenceModule(HandleRef jarg1);

    /// <summary>
    /// Lines are addressed by uint index.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbQueryStatement_DeleteLine")]
    public static extern void AECCDbQueryStatement_DeleteLine(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbQueryStatement_GetAECType")]
    public static extern ushort AECCDbQueryStatement_GetAECType(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbQueryStatement_GetAutomaticProperty")]
    public static extern IntPtr AECCDbQueryStatement_GetAutomaticProperty(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbQueryStatement_GetCaseSensitive")]
    public static extern bool AECCDbQueryStatement_GetCaseSensitive(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbQueryStatement_GetLineCount")]
    public static extern uint AECCDbQueryStatement_GetLineCount(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbQueryStatement_GetModifyQuery")]
    public static extern bool AECCDbQueryStatement_GetModifyQuery(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbQueryStatement_GetQueryText")]
    public static extern string AECCDbQueryStatement_GetQueryText(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbQueryStatement_SWIGUpcast")]
    public static extern IntPtr AECCDbQueryStatement_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbQueryStatement_SetCaseSensitive")]
    public static extern void AECCDbQueryStatement_SetCaseSensitive(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbQueryStatement_SetModifyQuery")]
    public static extern void AECCDbQueryStatement_SetModifyQuery(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbQueryStatement_Validate")]
    public static extern bool AECCDbQueryStatement_Validate(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbQueryStatement_cast")]
    public static extern IntPtr AECCDbQueryStatement_cast(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbQueryStatement_createObject")]
    public static extern IntPtr AECCDbQueryStatement_createObject();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbQueryStatement_desc")]
    public static extern IntPtr AECCDbQueryStatement_desc();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbQueryStatement_dxfInFields")]
    public static extern int AECCDbQueryStatement_dxfInFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbQueryStatement_dxfOutFields")]
    public static extern void AECCDbQueryStatement_dxfOutFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbQueryStatement_isA")]
    public static extern IntPtr AECCDbQueryStatement_isA(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbQueryStatement_queryX")]
    public static extern IntPtr AECCDbQueryStatement_queryX(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbQueryStatement_referenceModule")]
    public static extern void AECCDbQueryStatement_referenceModule(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbStyle_GetAECType")]
    public static extern ushort AECCDbStyle_GetAECType(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbStyle_SWIGUpcast")]
    public static extern IntPtr AECCDbStyle_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbStyle_cast")]
    public static extern IntPtr AECCDbStyle_cast(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbStyle_createObject")]
    public static extern IntPtr AECCDbStyle_createObject();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbStyle_desc")]
    public static extern IntPtr AECCDbStyle_desc();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbStyle_dxfInFields")]
    public static extern int AECCDbStyle_dxfInFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbStyle_dxfOutFields")]
    public static extern void AECCDbStyle_dxfOutFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbStyle_isA")]
    public static extern IntPtr AECCDbStyle_isA(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbStyle_queryX")]
    public static extern IntPtr AECCDbStyle_queryX(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbStyle_referenceModule")]
    public static extern void AECCDbStyle_referenceModule(HandleRef jarg1);

    /// <summary>
    /// AddChild and RemoveChild report their outcome as a bool. RemoveChild takes a child handle in
    /// _0 and a name in _1.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_AddChild")]
    public static extern bool AECCDbTreeNode_AddChild(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_GetAECType")]
    public static extern ushort AECCDbTreeNode_GetAECType(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_GetChildById")]
    public static extern IntPtr AECCDbTreeNode_GetChildById(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_GetChildByIndex")]
    public static extern IntPtr AECCDbTreeNode_GetChildByIndex(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_GetChildByName")]
    public static extern IntPtr AECCDbTreeNode_GetChildByName(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_GetChildCount")]
    public static extern uint AECCDbTreeNode_GetChildCount(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_GetDescription")]
    public static extern string AECCDbTreeNode_GetDescription(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_GetName")]
    public static extern string AECCDbTreeNode_GetName(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_GetRefChildByIndex")]
    public static extern IntPtr AECCDbTreeNode_GetRefChildByIndex(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_GetRefChildByName")]
    public static extern IntPtr AECCDbTreeNode_GetRefChildByName(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_GetRefChildCount")]
    public static extern uint AECCDbTreeNode_GetRefChildCount(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_RemoveChild__SWIG_0")]
    public static extern bool AECCDbTreeNode_RemoveChild__SWIG_0(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_RemoveChild__SWIG_1")]
    public static extern bool AECCDbTreeNode_RemoveChild__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_SWIGUpcast")]
    public static extern IntPtr AECCDbTreeNode_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_SetDescription")]
    public static extern void AECCDbTreeNode_SetDescription(HandleRef jarg1, string jarg2);

    /// <summary>
    /// The _0 form takes the name as a string and _1 as a handle.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_SetName__SWIG_0")]
    public static extern void AECCDbTreeNode_SetName__SWIG_0(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_SetName__SWIG_1")]
    public static extern void AECCDbTreeNode_SetName__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_audit")]
    public static extern void AECCDbTreeNode_audit(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_cast")]
    public static extern IntPtr AECCDbTreeNode_cast(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_composeForLoad")]
    public static extern void AECCDbTreeNode_composeForLoad(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_createObject")]
    public static extern IntPtr AECCDbTreeNode_createObject();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_desc")]
    public static extern IntPtr AECCDbTreeNode_desc();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_dwgInFields")]
    public static extern int AECCDbTreeNode_dwgInFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_dwgOutFields")]
    public static extern void AECCDbTreeNode_dwgOutFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_dxfInFields")]
    public static extern int AECCDbTreeNode_dxfInFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_dxfOutFields")]
    public static extern void AECCDbTreeNode_dxfOutFields(HandleRef jarg1, HandleRef jarg2);

    /// <summary>
    /// The filer version is a ushort.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_filerVersion")]
    public static extern ushort AECCDbTreeNode_filerVersion(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_isA")]
    public static extern IntPtr AECCDbTreeNode_isA(HandleRef jarg1);

    /// <summary>
    /// newIterator returns a raw pointer. OdDbTreeNodeIterator is the wrapper that has the matching
    /// delete entry.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_newIterator")]
    public static extern IntPtr AECCDbTreeNode_newIterator(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_queryX")]
    public static extern IntPtr AECCDbTreeNode_queryX(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbTreeNode_referenceModule")]
    public static extern void AECCDbTreeNode_referenceModule(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttributeClassification_GetAECType")]
    public static extern ushort AECCDbUserDefinedAttributeClassification_GetAECType(HandleRef jarg1);

    /// <summary>
    /// The _0 form looks up by uint index and _1 by name.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttributeClassification_GetUserDefinedAttribute__SWIG_0")]
    public static extern IntPtr AECCDbUserDefinedAttributeClassification_GetUserDefinedAttribute__SWIG_0(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttributeClassification_GetUserDefinedAttribute__SWIG_1")]
    public static extern IntPtr AECCDbUserDefinedAttributeClassification_GetUserDefinedAttribute__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttributeClassification_GetUserDefinedAttributesCount")]
    public static extern uint AECCDbUserDefinedAttributeClassification_GetUserDefinedAttributesCount(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttributeClassification_SWIGUpcast")]
    public static extern IntPtr AECCDbUserDefinedAttributeClassification_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttributeClassification_cast")]
    public static extern IntPtr AECCDbUserDefinedAttributeClassification_cast(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttributeClassification_createObject")]
    public static extern IntPtr AECCDbUserDefinedAttributeClassification_createObject();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttributeClassification_desc")]
    public static extern IntPtr AECCDbUserDefinedAttributeClassification_desc();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttributeClassification_dxfInFields")]
    public static extern int AECCDbUserDefinedAttributeClassification_dxfInFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttributeClassification_dxfOutFields")]
    public static extern void AECCDbUserDefinedAttributeClassification_dxfOutFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttributeClassification_isA")]
    public static extern IntPtr AECCDbUserDefinedAttributeClassification_isA(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttributeClassification_queryX")]
    public static extern IntPtr AECCDbUserDefinedAttributeClassification_queryX(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttributeClassification_referenceModule")]
    public static extern void AECCDbUserDefinedAttributeClassification_referenceModule(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_GetAECType")]
    public static extern ushort AECCDbUserDefinedAttribute_GetAECType(HandleRef jarg1);

    /// <summary>
    /// GetDefaultEnum and GetDefaultInteger return int, while GetUDPEnum and GetUDPInteger on
    /// points and the points node return uint.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_GetDefaultBool")]
    public static extern bool AECCDbUserDefinedAttribute_GetDefaultBool(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_GetDefaultDouble")]
    public static extern double AECCDbUserDefinedAttribute_GetDefaultDouble(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_GetDefaultEnum")]
    public static extern int AECCDbUserDefinedAttribute_GetDefaultEnum(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_GetDefaultInteger")]
    public static extern int AECCDbUserDefinedAttribute_GetDefaultInteger(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_GetDefaultString")]
    public static extern string AECCDbUserDefinedAttribute_GetDefaultString(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_GetDescription")]
    public static extern string AECCDbUserDefinedAttribute_GetDescription(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_GetEnumValue")]
    public static extern string AECCDbUserDefinedAttribute_GetEnumValue(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_GetEnumValuesCount")]
    public static extern uint AECCDbUserDefinedAttribute_GetEnumValuesCount(HandleRef jarg1);

    /// <summary>
    /// This result is a pointer, not a string, so no CoTaskMemFree is applied to it.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_GetGuidNameStr")]
    public static extern IntPtr AECCDbUserDefinedAttribute_GetGuidNameStr(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_GetLowerBoundDouble")]
    public static extern double AECCDbUserDefinedAttribute_GetLowerBoundDouble(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_GetLowerBoundInclusive")]
    public static extern bool AECCDbUserDefinedAttribute_GetLowerBoundInclusive(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_GetLowerBoundInteger")]
    public static extern int AECCDbUserDefinedAttribute_GetLowerBoundInteger(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_GetStrTypeInfo")]
    public static extern string AECCDbUserDefinedAttribute_GetStrTypeInfo(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_GetUDPClassificationName")]
    public static extern string AECCDbUserDefinedAttribute_GetUDPClassificationName(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_GetUDPDataType")]
    public static extern int AECCDbUserDefinedAttribute_GetUDPDataType(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_GetUpperBoundDouble")]
    public static extern double AECCDbUserDefinedAttribute_GetUpperBoundDouble(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_GetUpperBoundInclusive")]
    public static extern bool AECCDbUserDefinedAttribute_GetUpperBoundInclusive(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_GetUpperBoundInteger")]
    public static extern int AECCDbUserDefinedAttribute_GetUpperBoundInteger(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_SWIGUpcast")]
    public static extern IntPtr AECCDbUserDefinedAttribute_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_SetLowerBoundInclusive")]
    public static extern void AECCDbUserDefinedAttribute_SetLowerBoundInclusive(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_SetUDPClassificationName")]
    public static extern void AECCDbUserDefinedAttribute_SetUDPClassificationName(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_SetUpperBoundInclusive")]
    public static extern void AECCDbUserDefinedAttribute_SetUpperBoundInclusive(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_SetUseDefaultValue")]
    public static extern void AECCDbUserDefinedAttribute_SetUseDefaultValue(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_UseDefaultValue")]
    public static extern bool AECCDbUserDefinedAttribute_UseDefaultValue(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_cast")]
    public static extern IntPtr AECCDbUserDefinedAttribute_cast(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_createObject")]
    public static extern IntPtr AECCDbUserDefinedAttribute_createObject();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_desc")]
    public static extern IntPtr AECCDbUserDefinedAttribute_desc();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_dxfInFields")]
    public static extern int AECCDbUserDefinedAttribute_dxfInFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_dxfOutFields")]
    public static extern void AECCDbUserDefinedAttribute_dxfOutFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_isA")]
    public static extern IntPtr AECCDbUserDefinedAttribute_isA(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_queryX")]
    public static extern IntPtr AECCDbUserDefinedAttribute_queryX(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbUserDefinedAttribute_referenceModule")]
    public static extern void AECCDbUserDefinedAttribute_referenceModule(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbXTreeNode_GetAECType")]
    public static extern ushort AECCDbXTreeNode_GetAECType(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbXTreeNode_GetXChildByIndex")]
    public static extern IntPtr AECCDbXTreeNode_GetXChildByIndex(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbXTreeNode_GetXChildCount")]
    public static extern uint AECCDbXTreeNode_GetXChildCount(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbXTreeNode_SWIGUpcast")]
    public static extern IntPtr AECCDbXTreeNode_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbXTreeNode_cast")]
    public static extern IntPtr AECCDbXTreeNode_cast(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbXTreeNode_createObject")]
    public static extern IntPtr AECCDbXTreeNode_createObject();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbXTreeNode_desc")]
    public static extern IntPtr AECCDbXTreeNode_desc();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbXTreeNode_dxfInFields")]
    public static extern int AECCDbXTreeNode_dxfInFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbXTreeNode_dxfOutFields")]
    public static extern void AECCDbXTreeNode_dxfOutFields(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbXTreeNode_isA")]
    public static extern IntPtr AECCDbXTreeNode_isA(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbXTreeNode_queryX")]
    public static extern IntPtr AECCDbXTreeNode_queryX(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCDbXTreeNode_referenceModule")]
    public static extern void AECCDbXTreeNode_referenceModule(HandleRef jarg1);

    /// <summary>
    /// Generate returns a pointer to a new value. Equality and inequality are separate entries.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCGuid_Generate")]
    public static extern IntPtr AECCGuid_Generate();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCGuid_IsEqual")]
    public static extern bool AECCGuid_IsEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCGuid_IsNotEqual")]
    public static extern bool AECCGuid_IsNotEqual(HandleRef jarg1, HandleRef jarg2);

    /// <summary>
    /// The null value is obtained as a pointer from a function, not as a field.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCGuid_kNULL_get")]
    public static extern IntPtr AECCGuid_kNULL_get();

    /// <summary>
    /// Each Create call takes the new name as an ANSI string and returns a raw pointer.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_CreateAlignmentStyle")]
    public static extern IntPtr AECCLandDatabase_CreateAlignmentStyle(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_CreateGradingCriteria")]
    public static extern IntPtr AECCLandDatabase_CreateGradingCriteria(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_CreateGradingCriteriaSet")]
    public static extern IntPtr AECCLandDatabase_CreateGradingCriteriaSet(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_CreateRoadwayMarkerStyle")]
    public static extern IntPtr AECCLandDatabase_CreateRoadwayMarkerStyle(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_CreateSurfaceStyle")]
    public static extern IntPtr AECCLandDatabase_CreateSurfaceStyle(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAggregateEarthworkTables")]
    public static extern IntPtr AECCLandDatabase_GetAggregateEarthworkTables(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAlignmentCantCPLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetAlignmentCantCPLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAlignmentCurveLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetAlignmentCurveLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAlignmentCurveTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetAlignmentCurveTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAlignmentDesignSpeedLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetAlignmentDesignSpeedLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAlignmentGeometryPointLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetAlignmentGeometryPointLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAlignmentGeometryTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetAlignmentGeometryTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAlignmentIds")]
    public static extern IntPtr AECCLandDatabase_GetAlignmentIds(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAlignmentLineLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetAlignmentLineLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAlignmentLineTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetAlignmentLineTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAlignmentMajorStationLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetAlignmentMajorStationLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAlignmentMinorStationLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetAlignmentMinorStationLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAlignmentPILabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetAlignmentPILabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAlignmentProfileGeometryPointLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetAlignmentProfileGeometryPointLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAlignmentSpiralLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetAlignmentSpiralLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAlignmentSpiralTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetAlignmentSpiralTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAlignmentStationEquationLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetAlignmentStationEquationLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAlignmentStationOffsetLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetAlignmentStationOffsetLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAlignmentStyles")]
    public static extern IntPtr AECCLandDatabase_GetAlignmentStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAlignmentSuperelevationCPLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetAlignmentSuperelevationCPLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAlignmentTangentIntersectionLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetAlignmentTangentIntersectionLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAppurtenanceLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetAppurtenanceLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetAppurtenanceTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetAppurtenanceTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetCatchmentAreaGroupsId")]
    public static extern IntPtr AECCLandDatabase_GetCatchmentAreaGroupsId(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetCatchmentAreaLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetCatchmentAreaLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetCatchmentFlowSegmentLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetCatchmentFlowSegmentLabelStyles(HandleRef jarg1);

    /// <summary>
    /// The lookup takes the parent as a handle and the name as a string.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetChildStyleByName")]
    public static extern IntPtr AECCLandDatabase_GetChildStyleByName(HandleRef jarg1, HandleRef jarg2, string jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetContourTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetContourTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetCoordinateSystem")]
    public static extern IntPtr AECCLandDatabase_GetCoordinateSystem(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetCumulativeVolumeTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetCumulativeVolumeTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetCurveTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetCurveTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetDirectionTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetDirectionTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetElevationTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetElevationTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetEntityIds")]
    public static extern IntPtr AECCLandDatabase_GetEntityIds(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetFittingLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetFittingLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetFittingTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetFittingTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetGradingCriteria")]
    public static extern IntPtr AECCLandDatabase_GetGradingCriteria(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetGradingCriteriaSet")]
    public static extern IntPtr AECCLandDatabase_GetGradingCriteriaSet(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetGraphProfileStyles")]
    public static extern IntPtr AECCLandDatabase_GetGraphProfileStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetIntersectionLocationLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetIntersectionLocationLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetLabelNode")]
    public static extern IntPtr AECCLandDatabase_GetLabelNode(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetLotLineTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetLotLineTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetMatchLineLeftLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetMatchLineLeftLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetMatchLineRightLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetMatchLineRightLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetMaterialTables")]
    public static extern IntPtr AECCLandDatabase_GetMaterialTables(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetMaterialsTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetMaterialsTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetParcelAreaLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetParcelAreaLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetParcelCurveLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetParcelCurveLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetParcelLineLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetParcelLineLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetParcelSegmentLabelIds")]
    public static extern IntPtr AECCLandDatabase_GetParcelSegmentLabelIds(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetParcelSegmentTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetParcelSegmentTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetParcelTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetParcelTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetPipeCrossingProfileLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetPipeCrossingProfileLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetPipeCrossingSectionLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetPipeCrossingSectionLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetPipePlanProfileLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetPipePlanProfileLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetPipeTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetPipeTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetPointDescKeySetsNode")]
    public static extern IntPtr AECCLandDatabase_GetPointDescKeySetsNode(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetPointGroupsNode")]
    public static extern IntPtr AECCLandDatabase_GetPointGroupsNode(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetPointLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetPointLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetPointLabelStylesCollector")]
    public static extern IntPtr AECCLandDatabase_GetPointLabelStylesCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetPointMarkerStyleNode")]
    public static extern IntPtr AECCLandDatabase_GetPointMarkerStyleNode(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetPointTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetPointTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetPointsNode")]
    public static extern IntPtr AECCLandDatabase_GetPointsNode(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetPressurePipeCrossingProfileLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetPressurePipeCrossingProfileLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetPressurePipeCrossingSectionLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetPressurePipeCrossingSectionLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetPressurePipePlanProfileLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetPressurePipePlanProfileLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetPressurePipeTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetPressurePipeTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetProfileCurveLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetProfileCurveLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetProfileGradeBreakLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetProfileGradeBreakLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetProfileHGPLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetProfileHGPLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetProfileLineLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetProfileLineLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetProfileMajorStationLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetProfileMajorStationLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetProfileMinorStationLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetProfileMinorStationLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetProfileViewDepthLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetProfileViewDepthLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetProfileViewProjectionLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetProfileViewProjectionLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetProfileViewStationElevationLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetProfileViewStationElevationLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRoadwayMarkerStyles")]
    public static extern IntPtr AECCLandDatabase_GetRoadwayMarkerStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootAlignmentCantCPLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootAlignmentCantCPLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootAlignmentCurveLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootAlignmentCurveLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootAlignmentDesignSpeedLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootAlignmentDesignSpeedLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootAlignmentGeometryPointLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootAlignmentGeometryPointLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootAlignmentLineLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootAlignmentLineLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootAlignmentMajorStationLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootAlignmentMajorStationLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootAlignmentMinorStationLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootAlignmentMinorStationLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootAlignmentPILabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootAlignmentPILabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootAlignmentProfileGeometryPointLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootAlignmentProfileGeometryPointLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootAlignmentSpiralLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootAlignmentSpiralLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootAlignmentStationEquationLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootAlignmentStationEquationLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootAlignmentStationOffsetLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootAlignmentStationOffsetLabelStyleCollector(HandleRef jarg1);

    /// <summary>
    /// Root getters come as _0 with a bool and _1 without one.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootAlignmentStyle__SWIG_0")]
    public static extern IntPtr AECCLandDatabase_GetRootAlignmentStyle__SWIG_0(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootAlignmentStyle__SWIG_1")]
    public static extern IntPtr AECCLandDatabase_GetRootAlignmentStyle__SWIG_1(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootAlignmentSuperelevationCPLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootAlignmentSuperelevationCPLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootAlignmentTangentIntersectionLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootAlignmentTangentIntersectionLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootAppurtenanceLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootAppurtenanceLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootCatchmentAreaLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootCatchmentAreaLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootCatchmentFlowSegmentLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootCatchmentFlowSegmentLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootFittingLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootFittingLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootGradingCriteriaSet__SWIG_0")]
    public static extern IntPtr AECCLandDatabase_GetRootGradingCriteriaSet__SWIG_0(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootGradingCriteriaSet__SWIG_1")]
    public static extern IntPtr AECCLandDatabase_GetRootGradingCriteriaSet__SWIG_1(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootGradingCriteria__SWIG_0")]
    public static extern IntPtr AECCLandDatabase_GetRootGradingCriteria__SWIG_0(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootGradingCriteria__SWIG_1")]
    public static extern IntPtr AECCLandDatabase_GetRootGradingCriteria__SWIG_1(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootGraphProfileStyle__SWIG_0")]
    public static extern IntPtr AECCLandDatabase_GetRootGraphProfileStyle__SWIG_0(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootGraphProfileStyle__SWIG_1")]
    public static extern IntPtr AECCLandDatabase_GetRootGraphProfileStyle__SWIG_1(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootIntersectionLocationLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootIntersectionLocationLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootMatchLineLeftLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootMatchLineLeftLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootMatchLineRightLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootMatchLineRightLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootParcelAreaLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootParcelAreaLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootParcelCurveLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootParcelCurveLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootParcelLineLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootParcelLineLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootPipeCrossingProfileLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootPipeCrossingProfileLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootPipeCrossingSectionLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootPipeCrossingSectionLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootPipePlanProfileLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootPipePlanProfileLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootPressurePipeCrossingProfileLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootPressurePipeCrossingProfileLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootPressurePipeCrossingSectionLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootPressurePipeCrossingSectionLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootPressurePipePlanProfileLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootPressurePipePlanProfileLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootProfileCurveLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootProfileCurveLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootProfileGradeBreakLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootProfileGradeBreakLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootProfileHGPLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootProfileHGPLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootProfileLineLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootProfileLineLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootProfileMajorStationLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootProfileMajorStationLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootProfileMinorStationLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootProfileMinorStationLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootProfileViewBandSet")]
    public static extern IntPtr AECCLandDatabase_GetRootProfileViewBandSet(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootProfileViewDepthLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootProfileViewDepthLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootProfileViewProjectionLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootProfileViewProjectionLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootProfileViewStationElevationLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootProfileViewStationElevationLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootRoadwayMarkerStyle__SWIG_0")]
    public static extern IntPtr AECCLandDatabase_GetRootRoadwayMarkerStyle__SWIG_0(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootRoadwayMarkerStyle__SWIG_1")]
    public static extern IntPtr AECCLandDatabase_GetRootRoadwayMarkerStyle__SWIG_1(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootSampleLineLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootSampleLineLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootSectionCorridorPointsLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootSectionCorridorPointsLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootSectionGradeBreakLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootSectionGradeBreakLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootSectionMajorOffsetLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootSectionMajorOffsetLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootSectionMinorOffsetLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootSectionMinorOffsetLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootSectionSegmentLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootSectionSegmentLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootSectionViewGradeLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootSectionViewGradeLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootSectionViewOffsetElevationLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootSectionViewOffsetElevationLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootSectionViewProjectionLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootSectionViewProjectionLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootStructureLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootStructureLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootSurfaceContourLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootSurfaceContourLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootSurfaceSlopeLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootSurfaceSlopeLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootSurfaceSpotElevationLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootSurfaceSpotElevationLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootSurfaceStyle__SWIG_0")]
    public static extern IntPtr AECCLandDatabase_GetRootSurfaceStyle__SWIG_0(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootSurfaceStyle__SWIG_1")]
    public static extern IntPtr AECCLandDatabase_GetRootSurfaceStyle__SWIG_1(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootSurfaceWatershedLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootSurfaceWatershedLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootSurveyFigureCurveLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootSurveyFigureCurveLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootSurveyFigureLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootSurveyFigureLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootSurveyFigureLineLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootSurveyFigureLineLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootVAlignmentStyle")]
    public static extern IntPtr AECCLandDatabase_GetRootVAlignmentStyle(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetRootViewFrameLabelStyleCollector")]
    public static extern IntPtr AECCLandDatabase_GetRootViewFrameLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSampleLineLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetSampleLineLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSectionCorridorPointsLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetSectionCorridorPointsLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSectionGradeBreakLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetSectionGradeBreakLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSectionMajorOffsetLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetSectionMajorOffsetLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSectionMinorOffsetLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetSectionMinorOffsetLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSectionSegmentLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetSectionSegmentLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSectionViewGradeLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetSectionViewGradeLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSectionViewOffsetElevationLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetSectionViewOffsetElevationLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSectionViewProjectionLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetSectionViewProjectionLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSlopeArrowTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetSlopeArrowTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSlopeTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetSlopeTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetStructureLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetStructureLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetStructureTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetStructureTableStyles(HandleRef jarg1);

    /// <summary>
    /// The uint argument selects which styles are returned.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetStyles")]
    public static extern IntPtr AECCLandDatabase_GetStyles(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSurfaceContourLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetSurfaceContourLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSurfaceGridIds")]
    public static extern IntPtr AECCLandDatabase_GetSurfaceGridIds(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSurfaceSlopeLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetSurfaceSlopeLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSurfaceSpotElevationLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetSurfaceSpotElevationLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSurfaceStyles")]
    public static extern IntPtr AECCLandDatabase_GetSurfaceStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSurfaceTinIds")]
    public static extern IntPtr AECCLandDatabase_GetSurfaceTinIds(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSurfaceWatershedLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetSurfaceWatershedLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSurveyFigureCurveLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetSurveyFigureCurveLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSurveyFigureLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetSurveyFigureLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetSurveyFigureLineLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetSurveyFigureLineLabelStyles(HandleRef jarg1);

    /// <summary>
    /// The _0 form takes no argument and _1 takes a string.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetTableStyles__SWIG_0")]
    public static extern IntPtr AECCLandDatabase_GetTableStyles__SWIG_0(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetTableStyles__SWIG_1")]
    public static extern IntPtr AECCLandDatabase_GetTableStyles__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetTables")]
    public static extern IntPtr AECCLandDatabase_GetTables(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetTagManager")]
    public static extern IntPtr AECCLandDatabase_GetTagManager(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetUserDefinedContourTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetUserDefinedContourTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetVAlignmentIds")]
    public static extern IntPtr AECCLandDatabase_GetVAlignmentIds(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetVAlignmentStyles")]
    public static extern IntPtr AECCLandDatabase_GetVAlignmentStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetViewFrameLabelStyles")]
    public static extern IntPtr AECCLandDatabase_GetViewFrameLabelStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_GetWatershedTableStyles")]
    public static extern IntPtr AECCLandDatabase_GetWatershedTableStyles(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_InitDisplaySystem")]
    public static extern void AECCLandDatabase_InitDisplaySystem(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLandDatabase_SWIGUpcast")]
    public static extern IntPtr AECCLandDatabase_SWIGUpcast(IntPtr jarg1);

    /// <summary>
    /// initApp and uninitApp take the module object as a handle.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLand_SWIGUpcast")]
    public static extern IntPtr AECCLand_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLand_initApp")]
    public static extern void AECCLand_initApp(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCLand_uninitApp")]
    public static extern void AECCLand_uninitApp(HandleRef jarg1);

    /// <summary>
    /// Operators and set operators cross the boundary as int, and the property id as uint.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCQueryLine_GetLineText")]
    public static extern string AECCQueryLine_GetLineText(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCQueryLine_GetOperator")]
    public static extern int AECCQueryLine_GetOperator(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCQueryLine_GetPropertyId")]
    public static extern uint AECCQueryLine_GetPropertyId(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCQueryLine_GetSetOperator")]
    public static extern int AECCQueryLine_GetSetOperator(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCQueryLine_GetValue")]
    public static extern string AECCQueryLine_GetValue(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCQueryLine_IsLeftParenthesis")]
    public static extern bool AECCQueryLine_IsLeftParenthesis(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCQueryLine_IsRightParenthesis")]
    public static extern bool AECCQueryLine_IsRightParenthesis(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCQueryLine_SWIGUpcast")]
    public static extern IntPtr AECCQueryLine_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCQueryLine_SetIsLeftParenthesis")]
    public static extern void AECCQueryLine_SetIsLeftParenthesis(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCQueryLine_SetIsRightParenthesis")]
    public static extern void AECCQueryLine_SetIsRightParenthesis(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCQueryLine_SetOperator")]
    public static extern void AECCQueryLine_SetOperator(HandleRef jarg1, int jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCQueryLine_SetPropertyId")]
    public static extern void AECCQueryLine_SetPropertyId(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCQueryLine_SetSetOperator")]
    public static extern void AECCQueryLine_SetSetOperator(HandleRef jarg1, int jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCQueryLine_SetValue")]
    public static extern void AECCQueryLine_SetValue(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCQueryLine_cast")]
    public static extern IntPtr AECCQueryLine_cast(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCQueryLine_createObject")]
    public static extern IntPtr AECCQueryLine_createObject();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCQueryLine_desc")]
    public static extern IntPtr AECCQueryLine_desc();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCQueryLine_isA")]
    public static extern IntPtr AECCQueryLine_isA(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCQueryLine_queryX")]
    public static extern IntPtr AECCQueryLine_queryX(HandleRef jarg1, HandleRef jarg2);

    /// <summary>
    /// Assign returns a pointer. The set overloads take a uint in _0, a string and a uint in _1,
    /// and a string in _2.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCSmartString_Assign")]
    public static extern IntPtr AECCSmartString_Assign(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCSmartString_IsEqual")]
    public static extern bool AECCSmartString_IsEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCSmartString_id")]
    public static extern uint AECCSmartString_id(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCSmartString_isNull")]
    public static extern bool AECCSmartString_isNull(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCSmartString_isPredefined")]
    public static extern bool AECCSmartString_isPredefined(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCSmartString_set__SWIG_0")]
    public static extern IntPtr AECCSmartString_set__SWIG_0(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCSmartString_set__SWIG_1")]
    public static extern IntPtr AECCSmartString_set__SWIG_1(HandleRef jarg1, string jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCSmartString_set__SWIG_2")]
    public static extern IntPtr AECCSmartString_set__SWIG_2(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCSmartString_swap")]
    public static extern void AECCSmartString_swap(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCSmartString_value")]
    public static extern string AECCSmartString_value(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVBaseDatabase_GetClassNode__SWIG_0")]
    public static extern IntPtr AECCVBaseDatabase_GetClassNode__SWIG_0(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVBaseDatabase_GetClassNode__SWIG_1")]
    public static extern IntPtr AECCVBaseDatabase_GetClassNode__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVBaseDatabase_GetNameTemplatesRoot")]
    public static extern IntPtr AECCVBaseDatabase_GetNameTemplatesRoot(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVBaseDatabase_GetQueryStatements")]
    public static extern IntPtr AECCVBaseDatabase_GetQueryStatements(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVBaseDatabase_GetRootNode__SWIG_0")]
    public static extern IntPtr AECCVBaseDatabase_GetRootNode__SWIG_0(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVBaseDatabase_GetRootNode__SWIG_1")]
    public static extern IntPtr AECCVBaseDatabase_GetRootNode__SWIG_1(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVBaseDatabase_GetRootSettingsNode")]
    public static extern IntPtr AECCVBaseDatabase_GetRootSettingsNode(HandleRef jarg1);

    /// <summary>
    /// The _0 form takes a second handle and _1 does not.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVBaseDatabase_GetScale__SWIG_0")]
    public static extern double AECCVBaseDatabase_GetScale__SWIG_0(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVBaseDatabase_GetScale__SWIG_1")]
    public static extern double AECCVBaseDatabase_GetScale__SWIG_1(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVBaseDatabase_GetStyleNode")]
    public static extern IntPtr AECCVBaseDatabase_GetStyleNode(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVBaseDatabase_IsTransformationSettingsEnabled")]
    public static extern bool AECCVBaseDatabase_IsTransformationSettingsEnabled(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVBaseDatabase_SWIGUpcast")]
    public static extern IntPtr AECCVBaseDatabase_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVBase_SWIGUpcast")]
    public static extern IntPtr AECCVBase_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVBase_initApp")]
    public static extern void AECCVBase_initApp(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVBase_uninitApp")]
    public static extern void AECCVBase_uninitApp(HandleRef jarg1);

    /// <summary>
    /// Variant Assign returns nothing, while SmartString Assign returns a pointer.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_Assign")]
    public static extern void AECCVariant_Assign(HandleRef jarg1, HandleRef jarg2);

    /// <summary>
    /// A native struct field cannot be bound directly, so each field of ExpressionData and
    /// Expression has a get entry and a set entry.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_ExpressionData_Data_get")]
    public static extern IntPtr AECCVariant_ExpressionData_Data_get(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_ExpressionData_Data_set")]
    public static extern void AECCVariant_ExpressionData_Data_set(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_ExpressionData_Default_get")]
    public static extern double AECCVariant_ExpressionData_Default_get(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_ExpressionData_Default_set")]
    public static extern void AECCVariant_ExpressionData_Default_set(HandleRef jarg1, double jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_ExpressionData_Ids_get")]
    public static extern IntPtr AECCVariant_ExpressionData_Ids_get(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_ExpressionData_Ids_set")]
    public static extern void AECCVariant_ExpressionData_Ids_set(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_ExpressionData_Unknown_get")]
    public static extern uint AECCVariant_ExpressionData_Unknown_get(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_ExpressionData_Unknown_set")]
    public static extern void AECCVariant_ExpressionData_Unknown_set(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_ExpressionData_Value_get")]
    public static extern string AECCVariant_ExpressionData_Value_get(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_ExpressionData_Value_set")]
    public static extern void AECCVariant_ExpressionData_Value_set(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_ExpressionData_initDefault")]
    public static extern void AECCVariant_ExpressionData_initDefault(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_Expression_AttributeName_get")]
    public static extern string AECCVariant_Expression_AttributeName_get(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_Expression_AttributeName_set")]
    public static extern void AECCVariant_Expression_AttributeName_set(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_Expression_ExprData_get")]
    public static extern IntPtr AECCVariant_Expression_ExprData_get(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_Expression_ExprData_set")]
    public static extern void AECCVariant_Expression_ExprData_set(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_IsEqual")]
    public static extern bool AECCVariant_IsEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_IsNotEqual")]
    public static extern bool AECCVariant_IsNotEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_customDesc")]
    public static extern string AECCVariant_customDesc(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_getBool")]
    public static extern bool AECCVariant_getBool(HandleRef jarg1);

    /// <summary>
    /// Plain values such as bool, double and int come back directly, and composite values come back
    /// as pointers.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_getBytes")]
    public static extern IntPtr AECCVariant_getBytes(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_getColor")]
    public static extern IntPtr AECCVariant_getColor(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_getDouble")]
    public static extern double AECCVariant_getDouble(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_getDoubleList")]
    public static extern IntPtr AECCVariant_getDoubleList(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_getExprValue")]
    public static extern string AECCVariant_getExprValue(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_getGuid")]
    public static extern IntPtr AECCVariant_getGuid(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_getInt32")]
    public static extern int AECCVariant_getInt32(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_getInt32List")]
    public static extern IntPtr AECCVariant_getInt32List(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_getObjectId")]
    public static extern IntPtr AECCVariant_getObjectId(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_getPoint2d")]
    public static extern IntPtr AECCVariant_getPoint2d(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_getPoint3d")]
    public static extern IntPtr AECCVariant_getPoint3d(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_getSmartReference")]
    public static extern IntPtr AECCVariant_getSmartReference(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_getSmartString")]
    public static extern IntPtr AECCVariant_getSmartString(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_getString")]
    public static extern string AECCVariant_getString(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_getVariantList")]
    public static extern IntPtr AECCVariant_getVariantList(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_getVector2d")]
    public static extern IntPtr AECCVariant_getVector2d(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_getVector3d")]
    public static extern IntPtr AECCVariant_getVector3d(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_id")]
    public static extern uint AECCVariant_id(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_isCustom")]
    public static extern bool AECCVariant_isCustom(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_isLocked")]
    public static extern bool AECCVariant_isLocked(HandleRef jarg1);

    /// <summary>
    /// The undefined value is obtained as a pointer from a function.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_kUndefined_get")]
    public static extern IntPtr AECCVariant_kUndefined_get();

    /// <summary>
    /// The _0 form passes one more uint than _1.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setHardOwnershipId__SWIG_0")]
    public static extern void AECCVariant_setHardOwnershipId__SWIG_0(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setHardOwnershipId__SWIG_1")]
    public static extern void AECCVariant_setHardOwnershipId__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setHardPointerId__SWIG_0")]
    public static extern void AECCVariant_setHardPointerId__SWIG_0(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setHardPointerId__SWIG_1")]
    public static extern void AECCVariant_setHardPointerId__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setIsLocked")]
    public static extern void AECCVariant_setIsLocked(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setMText__SWIG_0")]
    public static extern void AECCVariant_setMText__SWIG_0(HandleRef jarg1, string jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setMText__SWIG_1")]
    public static extern void AECCVariant_setMText__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setSmartString__SWIG_0")]
    public static extern void AECCVariant_setSmartString__SWIG_0(HandleRef jarg1, string jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setSmartString__SWIG_1")]
    public static extern void AECCVariant_setSmartString__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setSoftOwnershipId__SWIG_0")]
    public static extern void AECCVariant_setSoftOwnershipId__SWIG_0(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setSoftOwnershipId__SWIG_1")]
    public static extern void AECCVariant_setSoftOwnershipId__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setSoftPointerId__SWIG_0")]
    public static extern void AECCVariant_setSoftPointerId__SWIG_0(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setSoftPointerId__SWIG_1")]
    public static extern void AECCVariant_setSoftPointerId__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setSoftPointerXRef__SWIG_0")]
    public static extern void AECCVariant_setSoftPointerXRef__SWIG_0(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setSoftPointerXRef__SWIG_1")]
    public static extern void AECCVariant_setSoftPointerXRef__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setString__SWIG_0")]
    public static extern void AECCVariant_setString__SWIG_0(HandleRef jarg1, string jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setString__SWIG_1")]
    public static extern void AECCVariant_setString__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setUndefined")]
    public static extern void AECCVariant_setUndefined(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithIdHardOwnershipId__SWIG_0")]
    public static extern void AECCVariant_setWithIdHardOwnershipId__SWIG_0(HandleRef jarg1, HandleRef jarg2, uint jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithIdHardOwnershipId__SWIG_1")]
    public static extern void AECCVariant_setWithIdHardOwnershipId__SWIG_1(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithIdHardPointerId__SWIG_0")]
    public static extern void AECCVariant_setWithIdHardPointerId__SWIG_0(HandleRef jarg1, HandleRef jarg2, uint jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithIdHardPointerId__SWIG_1")]
    public static extern void AECCVariant_setWithIdHardPointerId__SWIG_1(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithIdMText__SWIG_0")]
    public static extern void AECCVariant_setWithIdMText__SWIG_0(HandleRef jarg1, string jarg2, uint jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithIdMText__SWIG_1")]
    public static extern void AECCVariant_setWithIdMText__SWIG_1(HandleRef jarg1, string jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithIdSmartString__SWIG_0")]
    public static extern void AECCVariant_setWithIdSmartString__SWIG_0(HandleRef jarg1, string jarg2, uint jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithIdSmartString__SWIG_1")]
    public static extern void AECCVariant_setWithIdSmartString__SWIG_1(HandleRef jarg1, string jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithIdSoftOwnershipId__SWIG_0")]
    public static extern void AECCVariant_setWithIdSoftOwnershipId__SWIG_0(HandleRef jarg1, HandleRef jarg2, uint jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithIdSoftOwnershipId__SWIG_1")]
    public static extern void AECCVariant_setWithIdSoftOwnershipId__SWIG_1(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithIdSoftPointerId__SWIG_0")]
    public static extern void AECCVariant_setWithIdSoftPointerId__SWIG_0(HandleRef jarg1, HandleRef jarg2, uint jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithIdSoftPointerId__SWIG_1")]
    public static extern void AECCVariant_setWithIdSoftPointerId__SWIG_1(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithIdSoftPointerXRef__SWIG_0")]
    public static extern void AECCVariant_setWithIdSoftPointerXRef__SWIG_0(HandleRef jarg1, HandleRef jarg2, uint jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithIdSoftPointerXRef__SWIG_1")]
    public static extern void AECCVariant_setWithIdSoftPointerXRef__SWIG_1(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithIdString__SWIG_0")]
    public static extern void AECCVariant_setWithIdString__SWIG_0(HandleRef jarg1, string jarg2, uint jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithIdString__SWIG_1")]
    public static extern void AECCVariant_setWithIdString__SWIG_1(HandleRef jarg1, string jarg2, uint jarg3);

    /// <summary>
    /// Entries are sorted by name as text, so _10 to _19 sit between _1 and _2. Each even-numbered
    /// overload passes one more trailing uint than the odd one after it.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_0")]
    public static extern void AECCVariant_setWithId__SWIG_0(HandleRef jarg1, int jarg2, uint jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_1")]
    public static extern void AECCVariant_setWithId__SWIG_1(HandleRef jarg1, int jarg2, uint jarg3);

    /// <summary>
    /// The _10 and _11 forms take the value as a bare IntPtr, not a HandleRef. Nothing keeps its
    /// managed owner alive during the call, so the caller must.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_10")]
    public static extern void AECCVariant_setWithId__SWIG_10(HandleRef jarg1, IntPtr jarg2, uint jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_11")]
    public static extern void AECCVariant_setWithId__SWIG_11(HandleRef jarg1, IntPtr jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_12")]
    public static extern void AECCVariant_setWithId__SWIG_12(HandleRef jarg1, HandleRef jarg2, uint jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_13")]
    public static extern void AECCVariant_setWithId__SWIG_13(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_14")]
    public static extern void AECCVariant_setWithId__SWIG_14(HandleRef jarg1, HandleRef jarg2, uint jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_15")]
    public static extern void AECCVariant_setWithId__SWIG_15(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_16")]
    public static extern void AECCVariant_setWithId__SWIG_16(HandleRef jarg1, HandleRef jarg2, uint jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_17")]
    public static extern void AECCVariant_setWithId__SWIG_17(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_18")]
    public static extern void AECCVariant_setWithId__SWIG_18(HandleRef jarg1, HandleRef jarg2, uint jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_19")]
    public static extern void AECCVariant_setWithId__SWIG_19(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_2")]
    public static extern void AECCVariant_setWithId__SWIG_2(HandleRef jarg1, double jarg2, uint jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_20")]
    public static extern void AECCVariant_setWithId__SWIG_20(HandleRef jarg1, HandleRef jarg2, uint jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_21")]
    public static extern void AECCVariant_setWithId__SWIG_21(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_22")]
    public static extern void AECCVariant_setWithId__SWIG_22(HandleRef jarg1, HandleRef jarg2, uint jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_23")]
    public static extern void AECCVariant_setWithId__SWIG_23(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_3")]
    public static extern void AECCVariant_setWithId__SWIG_3(HandleRef jarg1, double jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_4")]
    public static extern void AECCVariant_setWithId__SWIG_4(HandleRef jarg1, bool jarg2, uint jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_5")]
    public static extern void AECCVariant_setWithId__SWIG_5(HandleRef jarg1, bool jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_6")]
    public static extern void AECCVariant_setWithId__SWIG_6(HandleRef jarg1, HandleRef jarg2, uint jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_7")]
    public static extern void AECCVariant_setWithId__SWIG_7(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_8")]
    public static extern void AECCVariant_setWithId__SWIG_8(HandleRef jarg1, HandleRef jarg2, uint jarg3, uint jarg4);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_setWithId__SWIG_9")]
    public static extern void AECCVariant_setWithId__SWIG_9(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    /// <summary>
    /// The set overloads pair up the same way and each passes one uint fewer than its setWithId
    /// counterpart.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_0")]
    public static extern void AECCVariant_set__SWIG_0(HandleRef jarg1, int jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_1")]
    public static extern void AECCVariant_set__SWIG_1(HandleRef jarg1, int jarg2);

    /// <summary>
    /// As with setWithId, _10 and _11 take a bare IntPtr.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_10")]
    public static extern void AECCVariant_set__SWIG_10(HandleRef jarg1, IntPtr jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_11")]
    public static extern void AECCVariant_set__SWIG_11(HandleRef jarg1, IntPtr jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_12")]
    public static extern void AECCVariant_set__SWIG_12(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_13")]
    public static extern void AECCVariant_set__SWIG_13(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_14")]
    public static extern void AECCVariant_set__SWIG_14(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_15")]
    public static extern void AECCVariant_set__SWIG_15(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_16")]
    public static extern void AECCVariant_set__SWIG_16(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_17")]
    public static extern void AECCVariant_set__SWIG_17(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_18")]
    public static extern void AECCVariant_set__SWIG_18(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_19")]
    public static extern void AECCVariant_set__SWIG_19(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_2")]
    public static extern void AECCVariant_set__SWIG_2(HandleRef jarg1, double jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_20")]
    public static extern void AECCVariant_set__SWIG_20(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_21")]
    public static extern void AECCVariant_set__SWIG_21(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_22")]
    public static extern void AECCVariant_set__SWIG_22(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_23")]
    public static extern void AECCVariant_set__SWIG_23(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_24")]
    public static extern void AECCVariant_set__SWIG_24(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_25")]
    public static extern void AECCVariant_set__SWIG_25(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_3")]
    public static extern void AECCVariant_set__SWIG_3(HandleRef jarg1, double jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_4")]
    public static extern void AECCVariant_set__SWIG_4(HandleRef jarg1, bool jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_5")]
    public static extern void AECCVariant_set__SWIG_5(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_6")]
    public static extern void AECCVariant_set__SWIG_6(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_7")]
    public static extern void AECCVariant_set__SWIG_7(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_8")]
    public static extern void AECCVariant_set__SWIG_8(HandleRef jarg1, HandleRef jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_set__SWIG_9")]
    public static extern void AECCVariant_set__SWIG_9(HandleRef jarg1, HandleRef jarg2);

    /// <summary>
    /// The to functions take the value and no variant handle. Of the three forms, _0 has two
    /// trailing uints, _1 one and _2 none, and each returns a raw pointer.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toBool__SWIG_0")]
    public static extern IntPtr AECCVariant_toBool__SWIG_0(bool jarg1, uint jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toBool__SWIG_1")]
    public static extern IntPtr AECCVariant_toBool__SWIG_1(bool jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toBool__SWIG_2")]
    public static extern IntPtr AECCVariant_toBool__SWIG_2(bool jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toColor__SWIG_0")]
    public static extern IntPtr AECCVariant_toColor__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toColor__SWIG_1")]
    public static extern IntPtr AECCVariant_toColor__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toColor__SWIG_2")]
    public static extern IntPtr AECCVariant_toColor__SWIG_2(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toDouble__SWIG_0")]
    public static extern IntPtr AECCVariant_toDouble__SWIG_0(double jarg1, uint jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toDouble__SWIG_1")]
    public static extern IntPtr AECCVariant_toDouble__SWIG_1(double jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toDouble__SWIG_2")]
    public static extern IntPtr AECCVariant_toDouble__SWIG_2(double jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toEnum__SWIG_0")]
    public static extern IntPtr AECCVariant_toEnum__SWIG_0(int jarg1, uint jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toEnum__SWIG_1")]
    public static extern IntPtr AECCVariant_toEnum__SWIG_1(int jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toEnum__SWIG_2")]
    public static extern IntPtr AECCVariant_toEnum__SWIG_2(int jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toGUID__SWIG_0")]
    public static extern IntPtr AECCVariant_toGUID__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toGUID__SWIG_1")]
    public static extern IntPtr AECCVariant_toGUID__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toGUID__SWIG_2")]
    public static extern IntPtr AECCVariant_toGUID__SWIG_2(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toHardOwnershipId__SWIG_0")]
    public static extern IntPtr AECCVariant_toHardOwnershipId__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toHardOwnershipId__SWIG_1")]
    public static extern IntPtr AECCVariant_toHardOwnershipId__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toHardOwnershipId__SWIG_2")]
    public static extern IntPtr AECCVariant_toHardOwnershipId__SWIG_2(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toHardPointerId__SWIG_0")]
    public static extern IntPtr AECCVariant_toHardPointerId__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toHardPointerId__SWIG_1")]
    public static extern IntPtr AECCVariant_toHardPointerId__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toHardPointerId__SWIG_2")]
    public static extern IntPtr AECCVariant_toHardPointerId__SWIG_2(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toInt__SWIG_0")]
    public static extern IntPtr AECCVariant_toInt__SWIG_0(int jarg1, uint jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toInt__SWIG_1")]
    public static extern IntPtr AECCVariant_toInt__SWIG_1(int jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toInt__SWIG_2")]
    public static extern IntPtr AECCVariant_toInt__SWIG_2(int jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toMText__SWIG_0")]
    public static extern IntPtr AECCVariant_toMText__SWIG_0(string jarg1, uint jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toMText__SWIG_1")]
    public static extern IntPtr AECCVariant_toMText__SWIG_1(string jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toMText__SWIG_2")]
    public static extern IntPtr AECCVariant_toMText__SWIG_2(string jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toPoint2d__SWIG_0")]
    public static extern IntPtr AECCVariant_toPoint2d__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toPoint2d__SWIG_1")]
    public static extern IntPtr AECCVariant_toPoint2d__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toPoint2d__SWIG_2")]
    public static extern IntPtr AECCVariant_toPoint2d__SWIG_2(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toPoint3d__SWIG_0")]
    public static extern IntPtr AECCVariant_toPoint3d__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toPoint3d__SWIG_1")]
    public static extern IntPtr AECCVariant_toPoint3d__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toPoint3d__SWIG_2")]
    public static extern IntPtr AECCVariant_toPoint3d__SWIG_2(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toSoftOwnershipId__SWIG_0")]
    public static extern IntPtr AECCVariant_toSoftOwnershipId__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toSoftOwnershipId__SWIG_1")]
    public static extern IntPtr AECCVariant_toSoftOwnershipId__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toSoftOwnershipId__SWIG_2")]
    public static extern IntPtr AECCVariant_toSoftOwnershipId__SWIG_2(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toSoftPointerId__SWIG_0")]
    public static extern IntPtr AECCVariant_toSoftPointerId__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toSoftPointerId__SWIG_1")]
    public static extern IntPtr AECCVariant_toSoftPointerId__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toSoftPointerId__SWIG_2")]
    public static extern IntPtr AECCVariant_toSoftPointerId__SWIG_2(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toSoftPointerXRef__SWIG_0")]
    public static extern IntPtr AECCVariant_toSoftPointerXRef__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toSoftPointerXRef__SWIG_1")]
    public static extern IntPtr AECCVariant_toSoftPointerXRef__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toSoftPointerXRef__SWIG_2")]
    public static extern IntPtr AECCVariant_toSoftPointerXRef__SWIG_2(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toString__SWIG_0")]
    public static extern IntPtr AECCVariant_toString__SWIG_0(string jarg1, uint jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toString__SWIG_1")]
    public static extern IntPtr AECCVariant_toString__SWIG_1(string jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toString__SWIG_2")]
    public static extern IntPtr AECCVariant_toString__SWIG_2(string jarg1);

    /// <summary>
    /// toVector2d takes its value as a bare IntPtr, unlike toPoint2d and toVector3d, which take a
    /// HandleRef.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toVector2d__SWIG_0")]
    public static extern IntPtr AECCVariant_toVector2d__SWIG_0(IntPtr jarg1, uint jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toVector2d__SWIG_1")]
    public static extern IntPtr AECCVariant_toVector2d__SWIG_1(IntPtr jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toVector2d__SWIG_2")]
    public static extern IntPtr AECCVariant_toVector2d__SWIG_2(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toVector3d__SWIG_0")]
    public static extern IntPtr AECCVariant_toVector3d__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toVector3d__SWIG_1")]
    public static extern IntPtr AECCVariant_toVector3d__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_toVector3d__SWIG_2")]
    public static extern IntPtr AECCVariant_toVector3d__SWIG_2(HandleRef jarg1);

    /// <summary>
    /// The type comes back as int and the type information as uint.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_type")]
    public static extern int AECCVariant_type(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_AECCVariant_typeInformation")]
    public static extern uint AECCVariant_typeInformation(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_IsArchVerticalApplicationsModeEnabled")]
    public static extern bool IsArchVerticalApplicationsModeEnabled(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_IsCivilVerticalApplicationsModeEnabled")]
    public static extern bool IsCivilVerticalApplicationsModeEnabled(HandleRef jarg1);

    /// <summary>
    /// The OdDbTreeNodeIterator constructor calls this before it calls its base constructor.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_OdDbTreeNodeIterator_SWIGUpcast")]
    public static extern IntPtr OdDbTreeNodeIterator_SWIGUpcast(IntPtr jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_SetArchVerticalApplicationsMode")]
    public static extern void SetArchVerticalApplicationsMode(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_SetCivilVerticalApplicationsMode")]
    public static extern void SetCivilVerticalApplicationsMode(HandleRef jarg1, bool jarg2);

    /// <summary>
    /// Each delete entry frees one native object, so it must run at most once per pointer. The
    /// wrappers call it only while they own the memory and clear their flag first.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECBase")]
    public static extern void delete_AECBase(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECBaseDatabase")]
    public static extern void delete_AECBaseDatabase(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCDbAnnotation")]
    public static extern void delete_AECCDbAnnotation(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCDbCogoPoint")]
    public static extern void delete_AECCDbCogoPoint(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCDbEntity")]
    public static extern void delete_AECCDbEntity(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCDbLabelStyle")]
    public static extern void delete_AECCDbLabelStyle(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCDbLabelStyleCollector")]
    public static extern void delete_AECCDbLabelStyleCollector(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCDbLabelStyleText")]
    public static extern void delete_AECCDbLabelStyleText(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCDbMarkerStyle")]
    public static extern void delete_AECCDbMarkerStyle(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCDbPG")]
    public static extern void delete_AECCDbPG(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCDbPGIterator")]
    public static extern void delete_AECCDbPGIterator(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCDbPointGroup")]
    public static extern void delete_AECCDbPointGroup(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCDbPointGroupIterator")]
    public static extern void delete_AECCDbPointGroupIterator(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCDbPointGroupsNode")]
    public static extern void delete_AECCDbPointGroupsNode(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCDbPointStyle")]
    public static extern void delete_AECCDbPointStyle(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCDbPointsNode")]
    public static extern void delete_AECCDbPointsNode(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCDbQueryStatement")]
    public static extern void delete_AECCDbQueryStatement(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCDbStyle")]
    public static extern void delete_AECCDbStyle(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCDbTreeNode")]
    public static extern void delete_AECCDbTreeNode(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCDbUserDefinedAttribute")]
    public static extern void delete_AECCDbUserDefinedAttribute(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCDbUserDefinedAttributeClassification")]
    public static extern void delete_AECCDbUserDefinedAttributeClassification(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCDbXTreeNode")]
    public static extern void delete_AECCDbXTreeNode(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCGuid")]
    public static extern void delete_AECCGuid(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCLand")]
    public static extern void delete_AECCLand(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCLandDatabase")]
    public static extern void delete_AECCLandDatabase(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCQueryLine")]
    public static extern void delete_AECCQueryLine(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCSmartString")]
    public static extern void delete_AECCSmartString(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCVBase")]
    public static extern void delete_AECCVBase(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCVBaseDatabase")]
    public static extern void delete_AECCVBaseDatabase(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCVariant")]
    public static extern void delete_AECCVariant(HandleRef jarg1);

    /// <summary>
    /// Called from AECCVariantVecArray.Dispose.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCVariantVecArray")]
    public static extern void delete_AECCVariantVecArray(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCVariant_Expression")]
    public static extern void delete_AECCVariant_Expression(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_AECCVariant_ExpressionData")]
    public static extern void delete_AECCVariant_ExpressionData(HandleRef jarg1);

    /// <summary>
    /// Called from OdDbTreeNodeIterator.Dispose.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_OdDbTreeNodeIterator")]
    public static extern void delete_OdDbTreeNodeIterator(HandleRef jarg1);

    /// <summary>
    /// Called from doubleVecArray.Dispose.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_delete_doubleVecArray")]
    public static extern void delete_doubleVecArray(HandleRef jarg1);

    /// <summary>
    /// P/Invoke binds functions only, so each native constant is read through a _get call that
    /// returns a uint. Every read crosses into native code.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kAlignmentLabelSet_get")]
    public static extern uint kAlignmentLabelSet_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kAlignmentStyleStr_get")]
    public static extern uint kAlignmentStyleStr_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kAllPointsGroup_get")]
    public static extern uint kAllPointsGroup_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kCatchmentGroup_get")]
    public static extern uint kCatchmentGroup_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kClassNode_get")]
    public static extern uint kClassNode_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kClassificationNode_get")]
    public static extern uint kClassificationNode_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kCollector_get")]
    public static extern uint kCollector_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kCreatedBy_get")]
    public static extern uint kCreatedBy_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kCurrentSurfaceElevation_get")]
    public static extern uint kCurrentSurfaceElevation_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kDateCreatedText_get")]
    public static extern uint kDateCreatedText_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kDateCreated_get")]
    public static extern uint kDateCreated_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kDateModifiedText_get")]
    public static extern uint kDateModifiedText_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kDateModified_get")]
    public static extern uint kDateModified_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kDescendents_get")]
    public static extern uint kDescendents_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kDescription_get")]
    public static extern uint kDescription_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kDisplayName_get")]
    public static extern uint kDisplayName_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kDrawingExchange_get")]
    public static extern uint kDrawingExchange_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kDrawingSettings_get")]
    public static extern uint kDrawingSettings_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kFeatureLineStyles_get")]
    public static extern uint kFeatureLineStyles_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kGeneralStyleId_get")]
    public static extern uint kGeneralStyleId_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kGeneralUnknown_get")]
    public static extern uint kGeneralUnknown_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kGenericAngle_get")]
    public static extern uint kGenericAngle_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kGenericAnnotationInfinity_get")]
    public static extern uint kGenericAnnotationInfinity_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kGenericAnnotationLeft_get")]
    public static extern uint kGenericAnnotationLeft_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kGenericAnnotationRight_get")]
    public static extern uint kGenericAnnotationRight_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kGenericDouble_get")]
    public static extern uint kGenericDouble_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kGenericGraphId_get")]
    public static extern uint kGenericGraphId_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kGenericHardPointerId_get")]
    public static extern uint kGenericHardPointerId_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kGenericInteger_get")]
    public static extern uint kGenericInteger_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kGenericPoint2dUnknown_get")]
    public static extern uint kGenericPoint2dUnknown_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kGenericPoint2d_get")]
    public static extern uint kGenericPoint2d_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kGenericPoint3d_get")]
    public static extern uint kGenericPoint3d_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kGenericPositiveDouble_get")]
    public static extern uint kGenericPositiveDouble_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kGenericSide_get")]
    public static extern uint kGenericSide_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kGenericSoftPointerId_get")]
    public static extern uint kGenericSoftPointerId_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kGenericVector3d_get")]
    public static extern uint kGenericVector3d_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kGradingCriteriaSet_get")]
    public static extern uint kGradingCriteriaSet_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kGradingCriteria_get")]
    public static extern uint kGradingCriteria_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kGradingStyle_get")]
    public static extern uint kGradingStyle_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kIncrement_get")]
    public static extern uint kIncrement_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kIsLocked_get")]
    public static extern uint kIsLocked_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kIsProjectObject_get")]
    public static extern uint kIsProjectObject_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kLabelsNode_get")]
    public static extern uint kLabelsNode_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kLayerId_get")]
    public static extern uint kLayerId_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kLayerName_get")]
    public static extern uint kLayerName_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kLocalCoordinateSystem_get")]
    public static extern uint kLocalCoordinateSystem_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kMarkerStyle_get")]
    public static extern uint kMarkerStyle_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kModifiedBy_get")]
    public static extern uint kModifiedBy_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kNameTemplates_get")]
    public static extern uint kNameTemplates_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kName_get")]
    public static extern uint kName_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kNestedItems_get")]
    public static extern uint kNestedItems_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kNextCounter_get")]
    public static extern uint kNextCounter_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kNumber_get")]
    public static extern uint kNumber_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kOverallFeatureDistance_get")]
    public static extern uint kOverallFeatureDistance_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kParentId_get")]
    public static extern uint kParentId_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kParentName_get")]
    public static extern uint kParentName_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kPointDescKeySetsNode_get")]
    public static extern uint kPointDescKeySetsNode_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kPointGroupsNode_get")]
    public static extern uint kPointGroupsNode_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kPointStyleRoot_get")]
    public static extern uint kPointStyleRoot_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kPointsNode_get")]
    public static extern uint kPointsNode_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kProfileLabelSet_get")]
    public static extern uint kProfileLabelSet_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kProfileStyle_get")]
    public static extern uint kProfileStyle_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kProfileViewBandSet_get")]
    public static extern uint kProfileViewBandSet_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kProfileViewStyle_get")]
    public static extern uint kProfileViewStyle_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kQueryStatement_get")]
    public static extern uint kQueryStatement_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kRoot_get")]
    public static extern uint kRoot_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kRxClassName_get")]
    public static extern uint kRxClassName_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kSampleLineStyles_get")]
    public static extern uint kSampleLineStyles_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kSectionStyle_get")]
    public static extern uint kSectionStyle_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kSegmentCount_get")]
    public static extern uint kSegmentCount_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kShapeStyle_get")]
    public static extern uint kShapeStyle_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kSiteId_get")]
    public static extern uint kSiteId_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kStandard_get")]
    public static extern uint kStandard_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kStartingNumber_get")]
    public static extern uint kStartingNumber_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kStylesNode_get")]
    public static extern uint kStylesNode_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kStyles_get")]
    public static extern uint kStyles_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kSurfaceStyle_get")]
    public static extern uint kSurfaceStyle_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kTables_get")]
    public static extern uint kTables_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kTagManager_get")]
    public static extern uint kTagManager_get();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_Teigha_Civil_kType_get")]
    public static extern uint kType_get();

    /// <summary>
    /// Each new entry returns a pointer to a freshly made native object. The database constructors
    /// take a handle argument.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_new_AECBaseDatabase")]
    public static extern IntPtr new_AECBaseDatabase(HandleRef jarg1);

    /// <summary>
    /// The _0 form takes the extra bool that _1 leaves out.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_new_AECCDbPGIterator__SWIG_0")]
    public static extern IntPtr new_AECCDbPGIterator__SWIG_0(HandleRef jarg1, bool jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_new_AECCDbPGIterator__SWIG_1")]
    public static extern IntPtr new_AECCDbPGIterator__SWIG_1(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_new_AECCDbPointGroupIterator")]
    public static extern IntPtr new_AECCDbPointGroupIterator(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_new_AECCGuid")]
    public static extern IntPtr new_AECCGuid();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_new_AECCLandDatabase")]
    public static extern IntPtr new_AECCLandDatabase(HandleRef jarg1);

    /// <summary>
    /// The overloads take nothing, a handle, a uint, a string and a uint, or a string.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_new_AECCSmartString__SWIG_0")]
    public static extern IntPtr new_AECCSmartString__SWIG_0();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_new_AECCSmartString__SWIG_1")]
    public static extern IntPtr new_AECCSmartString__SWIG_1(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_new_AECCSmartString__SWIG_2")]
    public static extern IntPtr new_AECCSmartString__SWIG_2(uint jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_new_AECCSmartString__SWIG_3")]
    public static extern IntPtr new_AECCSmartString__SWIG_3(string jarg1, uint jarg2);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_new_AECCSmartString__SWIG_4")]
    public static extern IntPtr new_AECCSmartString__SWIG_4(string jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_new_AECCVBaseDatabase")]
    public static extern IntPtr new_AECCVBaseDatabase(HandleRef jarg1);

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_new_AECCVariant_ExpressionData")]
    public static extern IntPtr new_AECCVariant_ExpressionData();

    /// <summary>
    /// The _0 form takes no argument and _1 takes a handle.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_new_AECCVariant_Expression__SWIG_0")]
    public static extern IntPtr new_AECCVariant_Expression__SWIG_0();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_new_AECCVariant_Expression__SWIG_1")]
    public static extern IntPtr new_AECCVariant_Expression__SWIG_1(HandleRef jarg1);

    /// <summary>
    /// The _0 form takes no argument and _1 takes a handle.
    /// </summary>
    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_new_AECCVariant__SWIG_0")]
    public static extern IntPtr new_AECCVariant__SWIG_0();

    [DllImport("TrustedDWG_Export32.dll", EntryPoint="CSharp_new_AECCVariant__SWIG_1")]
    public static extern IntPtr new_AECCVariant__SWIG_1(HandleRef jarg1);
}

}
