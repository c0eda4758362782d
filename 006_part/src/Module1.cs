/*
 * Binds native platform functions through extern declarations and supplies managed helpers that
 * act on native objects by reading and writing raw 32-bit fields at fixed byte offsets. Element
 * handle helpers clear a handle in stages: the descriptor first, then the field at offset 4, then
 * aak. Tool and text-host helpers either give fixed default answers or forward to a native call. A
 * group of string helpers shares a character block through a count at offset 8, or copies the
 * block when that count is negative. GCHandle slots, created by aik or aky and freed by ail or
 * akz, let native structures hold managed objects such as the full editor or a stage message.
 * Start-up and unload code counts live users in zl, records stage messages so that failures can be
 * reported, and lets akt run the exit callback only once until yq is reset.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// Once-only flag for akt. The first unload notification swaps it from 0 to 1, and later ones
    /// then return early. akd sets it back to 0, which lets akt run again.
    /// </summary>
    [FixedAddressValueType]
    internal static int yq;
    /// <summary>
    /// aki resets this to the default state value.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State yt;
    /// <summary>
    /// ake sets this to false.
    /// </summary>
    [FixedAddressValueType]
    internal static bool yv;
    /// <summary>
    /// akg resets this to the default state value.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State yy;
    /// <summary>
    /// Gate for akt: while this is 0 the unload handler returns before touching yq or zl. akc
    /// writes 0 here.
    /// </summary>
    [FixedAddressValueType]
    internal static int za;
    /// <summary>
    /// akf resets this to the default state value.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State zd;
    /// <summary>
    /// akh resets this to the default state value.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State zg;
    /// <summary>
    /// Capacity of the app-domain exit list. _initatexit_app_domain stores 32 here for a 128-byte
    /// block.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// Start of the app-domain exit list, stored in the encoded form returned by _encode_pointer.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;
    /// <summary>
    /// End of the app-domain exit list. At initialisation it gets the same encoded value as the
    /// start, so the list begins with no entries.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Raw GCHandle value. ald turns it back into a handle when it is non-null, and ali sets it to
    /// null before calling ale.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* zx;
    /// <summary>
    /// Number of ali calls not yet balanced by alk. alg runs when alk brings it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int zy;

    /// <summary>
    /// Two-argument overload. ajk uses it when exactly one character is to be copied. The overload
    /// further down with the same name instead takes a count and a single character.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aln(char* p0, char* p1);

    /// <summary>
    /// aif calls this with the start of a string and doubles the result to get a byte offset for
    /// the end pointer, since each char is 2 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint alo(char* p0);

    /// <summary>
    /// ajk sends every copy through this whose count is not exactly 1, including a count of 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* alp(char* p0, char* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* aln(char* p0, uint p1, [MarshalAs(UnmanagedType.U2)] char p2);

    /// <summary>
    /// With CallingConvention.ThisCall, p0 is the native object the call operates on and the
    /// remaining parameters are its arguments. The same holds for every ThisCall declaration below.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.DgnModel* alq(Bentley.DgnPlatform.ElementRefBase* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.SelectedElem* alr(Bentley.DgnPlatform.SelectionSetManager* p0);

    /// <summary>
    /// agi forwards its host pointer here after reinterpreting it as the base host type.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void als(Bentley.DgnPlatform.TextEditor.IDgnTextEditorHost* p0);

    /// <summary>
    /// Two overloads share this name: one takes a native byte string, the other another object of
    /// the same type.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.g* alt(std.g* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.g* alt(std.g* p0, std.g* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void alu(std.g* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* alv(std.g* p0);

    /// <summary>
    /// The @ prefix is needed because new is a C# keyword.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* @new(uint p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxQueryExceptionSize();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxDetectRethrow(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void alw(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

    /// <summary>
    /// acx forwards both of its arguments here unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void alx(void* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* aly(uint p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley._dPoint2d* alz(Bentley._dPoint2d* p0, double p1, double p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ama(Bentley.transform* p0, Bentley.transform* p1, Bentley.rotMatrix* p2, Bentley._dPoint3d* p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void amb(Bentley._dPoint3d* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* amc(uint p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void amd(void* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ame(Bentley.rotMatrix* p0, Bentley.rotMatrix* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe double amf(Bentley.DgnPlatform.DgnModel* p0);

    /// <summary>
    /// aje and aji call this with a block pointer and a byte size that they compute from the
    /// block's own header fields.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void amg(void* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void amh(void* p0, uint p1);

    /// <summary>
    /// aht calls this with amv's result as p0, the caller's reason string, and the constants 2 and
    /// 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ami(Bentley.RscFileManager.DllRsc* p0, Bentley.WString* p1, uint p2, uint p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void amj(void* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void amk(Bentley.DgnPlatform.AccuSnap* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.AccuSnap* aml();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.TextStyleIterator* amm(Bentley.DgnPlatform.TextStyleIterator* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.DgnTextStyle** amn(Bentley.DgnPlatform.TextStyleIterator* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool amo(Bentley.DgnPlatform.TextStyleIterator* p0, Bentley.DgnPlatform.TextStyleIterator* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.bn* amp(Bentley.bn* p0, Bentley.DgnPlatform.DgnTextStyle* p1, Bentley.DgnPlatform.DgnModel* p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.bn* amq(Bentley.DgnPlatform.TextBlockProperties* p0, Bentley.bn* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void amr(Bentley.DgnPlatform.TextBlockProperties* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ams(Bentley.DgnPlatform.TextBlockProperties* p0, double p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool amt(Bentley.DgnPlatform.TextBlockProperties* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.TransformInfo* amu(Bentley.DgnPlatform.TransformInfo* p0, Bentley.transform* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.TransformInfo* amu(Bentley.DgnPlatform.TransformInfo* p0);

    /// <summary>
    /// Takes no arguments. aht passes the result straight to ami.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.RscFileManager.DllRsc* amv();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void amw(Bentley.DgnPlatform.AccuDraw* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.AccuDraw* amx();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.bo* amy(Bentley.bo* p0, Bentley.DgnPlatform.DgnTextStyle* p1, Bentley.DgnPlatform.DgnModel* p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint amz(Bentley.DgnPlatform.SelectionSetManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.SelectionSetManager* ana();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.bf* anb(Bentley.bf* p0, char* p1, Bentley.DgnPlatform.DgnFile* p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.BentleyStatus anc(Bentley.DgnPlatform.DgnTextStyle* p0, Bentley.DgnPlatform.TextStyleProperty p1, Bentley.DgnPlatform.DgnFont* p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.BentleyStatus anc(Bentley.DgnPlatform.DgnTextStyle* p0, Bentley.DgnPlatform.TextStyleProperty p1, double p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.bf* ane(Bentley.bf* p0, Bentley.DgnPlatform.DgnFile* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void anf(Bentley.DgnPlatform.ElementHandle* p0, Bentley.DgnPlatform.ElementRefBase* p1, Bentley.DgnPlatform.DgnModelRef* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.MSElement* ang(Bentley.DgnPlatform.ElementHandle* p0);

    /// <summary>
    /// aap calls this with null for both the element reference and the model reference.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void anh(Bentley.DgnPlatform.ElementHandle* p0, Bentley.DgnPlatform.ElementRefBase* p1, Bentley.DgnPlatform.DgnModelRef* p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.Handler* ani(Bentley.DgnPlatform.ElementHandle* p0, Bentley.DgnPlatform.MissingHandlerPermissions p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.ITextEdit* anj(Bentley.DgnPlatform.ElementHandle* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ank(Bentley.DgnPlatform.Handler* p0, Bentley.DgnPlatform.EditElementHandle* p1, Bentley.DgnPlatform.TransformInfo* p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.BentleyStatus anl(Bentley.DgnPlatform.ElementHandle* p0, uint* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.BentleyStatus anm(Bentley.DgnPlatform.EditElementHandle* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.bj* ann(Bentley.DgnPlatform.ITextQuery* p0, Bentley.bj* p1, Bentley.DgnPlatform.ElementHandle* p2, Bentley.DgnPlatform.HitPath* p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ano(Bentley.DgnPlatform.ITextQuery* p0, Bentley.DgnPlatform.ElementHandle* p1, Bentley.DgnPlatform.ITextQueryOptions* p2, Bentley.bentley_containers.bq* p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.bk* anp(Bentley.DgnPlatform.ITextQuery* p0, Bentley.bk* p1, Bentley.DgnPlatform.ElementHandle* p2, Bentley.DgnPlatform.ITextPartId* p3);

    /// <summary>
    /// agr calls this while byte 120 of the tool is set to 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int anq(Bentley.DgnPlatform.DgnPrimitiveTool* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.DgnPrimitiveTool* anr(Bentley.DgnPlatform.DgnPrimitiveTool* p0, int p1, int p2, int p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.bk* ans(Bentley.bk* p0, Bentley.DgnPlatform.TextBlockProperties* p1, Bentley.DgnPlatform.ParagraphProperties* p2, Bentley.DgnPlatform.RunProperties* p3, Bentley.DgnPlatform.DgnModel* p4);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.TextBlockProperties* ant(Bentley.DgnPlatform.TextBlock* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void anu(Bentley.DgnPlatform.TextBlock* p0, Bentley.DgnPlatform.TextBlockProperties* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void anv(Bentley.DgnPlatform.TextBlock* p0, Bentley._dPoint3d* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.bk* anw(Bentley.DgnPlatform.TextBlock* p0, Bentley.bk* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void anx(Bentley.DgnPlatform.TextBlock* p0, char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void any(Bentley.DgnPlatform.TextBlock* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.DgnViewLib.Host* anz();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aoa(Bentley.DgnPlatform.ElementPropertiesSetter* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aob(Bentley.DgnPlatform.ElementPropertiesSetter* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aoc(Bentley.DgnPlatform.ElementPropertiesSetter* p0, Bentley.DgnPlatform.MSElementClasses p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aod(Bentley.DgnPlatform.ElementPropertiesSetter* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aoe(Bentley.DgnPlatform.ElementPropertiesSetter* p0, double p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aof(Bentley.DgnPlatform.ElementPropertiesSetter* p0, Bentley.DgnPlatform.EditElementHandle* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.ElementPropertiesSetter* aog(Bentley.DgnPlatform.ElementPropertiesSetter* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aoh(Bentley.DgnPlatform.IndexedViewSet* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aoi(Bentley.DgnPlatform.IndexedViewSet* p0, Bentley.DgnPlatform.IDrawElementAgenda* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.IndexedViewport* aoj(Bentley.DgnPlatform.IndexedViewSet* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aok(Bentley.DgnPlatform.IACSManager* p0, Bentley.rotMatrix* p1, Bentley.DgnPlatform.Viewport* p2, [MarshalAs(UnmanagedType.U1)] bool p3, [MarshalAs(UnmanagedType.U1)] bool p4, Bentley.DgnPlatform.DgnCoordSystem p5);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.IACSManager* aol();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint aom(Bentley.DgnPlatform.DgnFontList* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.DgnFont* aon(Bentley.DgnPlatform.DgnFontList* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.IndexedViewSet* aoo();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.DgnPlatformLib.Host* aop();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.bp* aoq(Bentley.bp* p0, Bentley.DgnPlatform.DgnTextStyle* p1, Bentley.DgnPlatform.DgnModel* p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.TextBlock.ToElementResult aor(Bentley.DgnPlatform.EditElementHandle* p0, Bentley.DgnPlatform.ElementHandle* p1, Bentley.DgnPlatform.TextBlock* p2, Bentley.DgnPlatform.DgnModelRef* p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.DgnFile* aos(Bentley.DgnPlatform.DgnModel* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aot(Bentley.DgnPlatform.DgnFileBase* p0, uint p1);

    /// <summary>
    /// agj calls this with the file pointer read from the first field of a style collection and
    /// ignores the int it returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int aou(Bentley.DgnPlatform.DgnFileBase* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.ElementLocateManager* aov();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int aow(Bentley.DgnPlatform.EditElementHandle* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int aox(Bentley.DgnPlatform.EditElementHandle* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int aoy(Bentley.DgnPlatform.EditElementHandle* p0, Bentley.DgnPlatform.ElementRefBase* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.ITextEdit.ReplaceStatus aoz(Bentley.DgnPlatform.ITextEdit* p0, Bentley.DgnPlatform.EditElementHandle* p1, Bentley.DgnPlatform.ITextPartId* p2, Bentley.DgnPlatform.TextBlock* p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.DgnFont* apa();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.bm* apb(Bentley.bm* p0, Bentley.DgnPlatform.DgnFile* p1, Bentley.DgnPlatform.DgnFontFilter p2);

    /// <summary>
    /// aaj passes the descriptor pointer held at offset 12 of an element handle, and only when byte
    /// 21 of that handle is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void apc(Bentley.DgnPlatform.MSElementDescr* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.ElementRefBase* apd(Bentley.DgnPlatform.DisplayPath* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.ElementRefBase* ape(Bentley.DgnPlatform.DisplayPath* p0);

    /// <summary>
    /// afs passes the viewport stored in the host together with a colour whose three bytes it has
    /// already zeroed. The bool result is not used there.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool apf(Bentley.DgnPlatform.Viewport* p0, Bentley.DgnPlatform.RgbColorDef* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.DgnModelRef* apg(Bentley.DgnPlatform.Viewport* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aph(Bentley.DgnPlatform.RunPropertiesBase* p0, Bentley._dPoint2d* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool api(Bentley.DgnPlatform.ModelInfo* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe double apj(Bentley.DgnPlatform.ModelInfo* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void apk(Bentley.DgnPlatform.DgnTool* p0, Bentley.DgnPlatform.DgnButtonEvent* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void apl(Bentley.DgnPlatform.RedrawElems* p0, Bentley.DgnPlatform.IndexedViewSet* p1, Bentley.DgnPlatform.Viewport* p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void apm(Bentley.DgnPlatform.RedrawElems* p0, Bentley.DgnPlatform.ElementHandle* p1);

    /// <summary>
    /// ahn calls this while byte 276 of the tool is set to 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int apn(Bentley.DgnPlatform.DgnElementSetTool* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.DgnElementSetTool* apo(Bentley.DgnPlatform.DgnElementSetTool* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void app(Bentley.DgnPlatform.DgnElementSetTool* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.br* apq(Bentley.br* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int apr(Bentley.DgnPlatform.DgnModelRef* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.DgnModel* aps(Bentley.DgnPlatform.DgnModelRef* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.ModelInfo* apt(Bentley.DgnPlatform.DgnModelRef* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.TextStyleCollection* apu(Bentley.DgnPlatform.TextStyleCollection* p0, Bentley.DgnPlatform.DgnFile* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.TextStyleIterator* apv(Bentley.DgnPlatform.TextStyleCollection* p0, Bentley.DgnPlatform.TextStyleIterator* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Bentley.DgnPlatform.TextStyleIterator* apw(Bentley.DgnPlatform.TextStyleCollection* p0, Bentley.DgnPlatform.TextStyleIterator* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* apx(std.exception* p0, std.exception* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* apx(std.exception* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void apy(std.exception* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _getFiberPtrId();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _amsg_exit(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void __security_init_cookie();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint p0);

    /// <summary>
    /// akv passes the last stage message stored through ala, together with the caught exception.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void apz(string p0, Exception p1);

    /// <summary>
    /// Overload without an exception argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void apz(string p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void aqa();

    /// <summary>
    /// aku passes the exception that started the failure and the one raised during cleanup, or null
    /// when the cleanup throw was not an Exception.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void aqb(Exception p0, Exception p1);

    /// <summary>
    /// ako registers akt through this as the handler for unload events.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void aqc(EventHandler p0);

    /// <summary>
    /// akr calls this only while zo is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _cexit();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void terminate();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// Both exit-list initialisers pass their newly allocated block through this before storing it,
    /// so the list fields hold the encoded form.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encode_pointer(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _decode_pointer(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encoded_null();

    /// <summary>
    /// Passes t, viewed as the container type, to aif and returns the same pointer so that the call
    /// can be chained.
    /// </summary>
    internal static unsafe Bentley.WString* aaf(Bentley.WString* t)
    {
        aif((Bentley.bentley_containers.h*)t);
        return t;
    }

    /// <summary>
    /// Gives true both for a null pointer and for a string whose first character is the terminator,
    /// so callers need not test null separately.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aag(char* str)
    {
        return (str == null || *str == '\0');
    }
    /// <summary>
    /// Reads the 32-bit value at byte offset 332 and never returns 0: a stored 0 is reported as 1.
    /// For example, 0 gives 1 and 7 gives 7.
    /// </summary>
    internal static unsafe uint aai(Bentley.DgnPlatform.DgnFileBase* t)
    {
        uint count = (uint)(*(int*)((nint)t + 332));
        return count != 0u ? count : 1u;
    }
    /// <summary>
    /// Detaches the descriptor held at offset 12 of the handle. Byte 21 decides whether the
    /// descriptor is also passed to apc before the pointer is dropped.
    /// </summary>
    internal static unsafe void aaj(Bentley.DgnPlatform.ElementHandle* t)
    {
        // The descriptor address is read as a 32-bit value. A 0 means the handle holds none, and
        // the method then changes nothing.
        uint descr = (uint)(*(int*)((nint)t + 12));
        if (descr != 0)
        {
            // apc runs only while byte 21 is set, and the byte is cleared straight after, so a
            // repeated call cannot hand the same descriptor to apc twice. The pointer at offset 12
            // is zeroed in both cases.
            if (*(byte*)((nint)t + 21) != 0)
            {
                apc((Bentley.DgnPlatform.MSElementDescr*)descr);
                *(sbyte*)((nint)t + 21) = 0;
            }
            *(int*)((nint)t + 12) = 0;
        }
    }
    /// <summary>
    /// Clears a handle in a fixed order: first the descriptor through aaj, then the 32-bit field at
    /// offset 4, then aak. aaq and aar reuse this for iterator and edit handles.
    /// </summary>
    internal static unsafe void aal(Bentley.DgnPlatform.ElementHandle* t)
    {
        aaj(t);
        // The test only avoids a needless write; the field ends up 0 either way.
        if (*(int*)((nint)t + 4) != 0)
        {
            *(int*)((nint)t + 4) = 0;
        }
        aak(t);
    }

    /// <summary>
    /// True when either the 32-bit field at offset 0 or the descriptor at offset 12 is non-zero.
    /// aaj clears only the second of these.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aan(Bentley.DgnPlatform.ElementHandle* t) => *(int*)t != 0 || *(int*)((nint)t + 12) != 0;
    /// <summary>
    /// Reads the first 16 bits of the block that aam returns and widens them to int. For example, a
    /// stored 0x0011 gives 17.
    /// </summary>
    internal static unsafe int aao(Bentley.DgnPlatform.ElementHandle* t) => (int)(*(ushort*)(aam(t)));
    /// <summary>
    /// Resets the edit handle through anh with no element reference and no model, then returns the
    /// same pointer for chaining.
    /// </summary>
    internal static unsafe Bentley.DgnPlatform.EditElementHandle* aap(Bentley.DgnPlatform.EditElementHandle* t)
    {
        anh((Bentley.DgnPlatform.ElementHandle*)t, null, null);
        return t;
    }
    /// <summary>
    /// Child iterators are cleared exactly like plain element handles, by reinterpreting the
    /// pointer for aal.
    /// </summary>
    internal static unsafe void aaq(Bentley.DgnPlatform.ChildElemIter* t)
    {
        aal((Bentley.DgnPlatform.ElementHandle*)t);
    }
    /// <summary>
    /// Same cleanup as aaq, applied to an edit handle.
    /// </summary>
    internal static unsafe void aar(Bentley.DgnPlatform.EditElementHandle* t)
    {
        aal((Bentley.DgnPlatform.ElementHandle*)t);
    }
    /// <summary>
    /// Forwards the memory pointer and size to alx without checking either.
    /// </summary>
    internal static unsafe void acx(void* rawMemory, uint size)
    {
        alx(rawMemory, size);
    }
    /// <summary>
    /// Default tool callbacks start here. Each has an empty body or returns a constant, so the tool
    /// itself does nothing for these notifications and the arguments are not read.
    /// </summary>
    internal static unsafe void acy(Bentley.DgnPlatform.DgnTool* t, Bentley.DgnPlatform.Viewport* vp)
    {
    }

    /// <summary>
    /// Returns false for every button event, whatever ev holds. The next five methods do the same.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool acz(Bentley.DgnPlatform.DgnTool* t, Bentley.DgnPlatform.DgnButtonEvent* ev) => false;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ada(Bentley.DgnPlatform.DgnTool* t, Bentley.DgnPlatform.DgnButtonEvent* ev) => false;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool adb(Bentley.DgnPlatform.DgnTool* t, Bentley.DgnPlatform.DgnButtonEvent* ev) => false;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool adc(Bentley.DgnPlatform.DgnTool* t, Bentley.DgnPlatform.DgnButtonEvent* ev) => false;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ade(Bentley.DgnPlatform.DgnTool* t, Bentley.DgnPlatform.DgnButtonEvent* ev) => false;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool adf(Bentley.DgnPlatform.DgnTool* t, Bentley.DgnPlatform.DgnButtonEvent* ev) => false;

    /// <summary>
    /// Mouse-wheel default: the event is not read and the result is false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool adh(Bentley.DgnPlatform.DgnTool* t, Bentley.DgnPlatform.DgnMouseWheelEvent* ev) => false;

    /// <summary>
    /// Neither wentDown nor key is read; the answer is always false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool adi(Bentley.DgnPlatform.DgnTool* t, [MarshalAs(UnmanagedType.U1)] bool wentDown, int key) => false;

    /// <summary>
    /// Input-event default, always false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool adj(Bentley.DgnPlatform.DgnTool* t, Bentley.DgnPlatform.Dgn3DInputEvent* ev) => false;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool adk(Bentley.DgnPlatform.DgnTool* t) => false;

    /// <summary>
    /// Returns the fixed value 32768 for every index.
    /// </summary>
    internal static unsafe int adl(Bentley.DgnPlatform.DgnTool* t, int index) => 32768;
    /// <summary>
    /// Leaves both icon out-parameters untouched, so callers keep whatever they stored there
    /// beforehand.
    /// </summary>
    internal static unsafe void adm(Bentley.DgnPlatform.DgnTool* t, Bentley.DgnPlatform.Viewport* __unnamed000, HICON__** active, HICON__** inactive)
    {
    }

    /// <summary>
    /// testDefault is not written. Callers that read it afterwards see their own initial value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool adn(Bentley.DgnPlatform.DgnTool* t, Bentley.DgnPlatform.Viewport* __unnamed000, bool* testDefault) => false;

    /// <summary>
    /// Returns a null icon and leaves allowDynamics unwritten.
    /// </summary>
    internal static unsafe HICON__* ado(Bentley.DgnPlatform.DgnTool* t, bool* allowDynamics, Bentley.DgnPlatform.Viewport* __unnamed001) => null;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool adp(Bentley.DgnPlatform.DgnTool* t, Bentley.DgnPlatform.DgnTouchEvent* ev) => false;

    /// <summary>
    /// Neither the viewport nor the value is read; the result is false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool adq(Bentley.DgnPlatform.DgnTool* t, Bentley.DgnPlatform.IndexedViewport* viewport, int value) => false;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool adr(Bentley.DgnPlatform.DgnTool* t, Bentley.DgnPlatform.DgnGestureEvent* ev) => false;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ads(Bentley.DgnPlatform.DgnTool* t, Bentley.DgnPlatform.DgnFlickEvent* ev) => false;

    /// <summary>
    /// This method and the four after it give false without reading the tool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool adt(Bentley.DgnPlatform.DgnTool* t) => false;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool adu(Bentley.DgnPlatform.DgnTool* t) => false;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool adv(Bentley.DgnPlatform.DgnTool* t) => false;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool adw(Bentley.DgnPlatform.DgnTool* t) => false;
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool adx(Bentley.DgnPlatform.DgnTool* t) => false;
    /// <summary>
    /// No draw agenda is supplied; callers receive null.
    /// </summary>
    internal static unsafe Bentley.DgnPlatform.IDrawElementAgenda* aea(Bentley.DgnPlatform.DgnPrimitiveTool* t) => null;
    /// <summary>
    /// Writes val into bit 1 of the byte at offset 4 and keeps the other bits. ((v &lt;&lt; 1) ^ b)
    /// &amp; 2 isolates the difference at bit 1, and XOR with b flips only that bit. Example: b = 5
    /// (101) with val true gives 2 ^ 5 = 7, then 7 &amp; 2 = 2, then 2 ^ 5 = 7 (111).
    /// </summary>
    internal static unsafe void aeb(Bentley.DgnPlatform.ModifyOp* t, [MarshalAs(UnmanagedType.U1)] bool val)
    {
        *(sbyte*)((nint)t + 4) = (sbyte)(((sbyte)(val ? 1 : 0) << 1 ^ *(byte*)((nint)t + 4)) & 2 ^ *(byte*)((nint)t + 4));
    }
    /// <summary>
    /// Same masking for bit 0. With b = 6 (110) and val true, (1 ^ 6) &amp; 1 = 1 and 1 ^ 6 = 7.
    /// With val false, bit 0 is already 0, the masked value is 0 and b stays 6.
    /// </summary>
    internal static unsafe void aec(Bentley.DgnPlatform.ModifyOp* t, [MarshalAs(UnmanagedType.U1)] bool val)
    {
        *(sbyte*)((nint)t + 4) = (sbyte)(((sbyte)(val ? 1 : 0) ^ *(byte*)((nint)t + 4)) & 1 ^ *(byte*)((nint)t + 4));
    }

    /// <summary>
    /// Reads back bit 1 of the byte at offset 4, the bit that aeb writes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aed(Bentley.DgnPlatform.ModifyOp* t) => ((*(byte*)((nint)t + 4) & 2) >> 1) != 0;

    /// <summary>
    /// Reads back bit 0 of the byte at offset 4, the bit that aec writes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aee(Bentley.DgnPlatform.ModifyOp* t) => (*(byte*)((nint)t + 4) & 1) != 0;

    /// <summary>
    /// Empty body; the operation object is not touched.
    /// </summary>
    internal static unsafe void aef(Bentley.DgnPlatform.ModifyOp* t)
    {
    }

    /// <summary>
    /// Constant false; the operation is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aeg(Bentley.DgnPlatform.ModifyOp* t) => false;
    /// <summary>
    /// This method and aej answer true without reading the tool; aek answers false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aei(Bentley.DgnPlatform.DgnElementSetTool* t) => true;
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aej(Bentley.DgnPlatform.DgnElementSetTool* t) => true;
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aek(Bentley.DgnPlatform.DgnElementSetTool* t) => false;
    /// <summary>
    /// No drawing is done for the context.
    /// </summary>
    internal static unsafe void ael(Bentley.DgnPlatform.DgnElementSetTool* t, Bentley.DgnPlatform.ViewContext* context)
    {
    }
    /// <summary>
    /// Returns 0 without reading the context.
    /// </summary>
    internal static unsafe int aem(Bentley.DgnPlatform.DgnElementSetTool* t, Bentley.DgnPlatform.ViewContext* context) => 0;

    /// <summary>
    /// The hit source is kept as a 32-bit value at offset 116. aeo writes the same slot, so this
    /// returns whatever aeo last stored.
    /// </summary>
    internal static unsafe HitSource aen(Bentley.DgnPlatform.DgnElementSetTool* t) => (HitSource)(*(int*)((nint)t + 116));
    /// <summary>
    /// Stores the enum's int value at offset 116, overwriting the previous source.
    /// </summary>
    internal static unsafe void aeo(Bentley.DgnPlatform.DgnElementSetTool* t, HitSource source)
    {
        *(int*)((nint)t + 116) = (int)source;
    }

    /// <summary>
    /// Always reports option value 1 and never reads the tool.
    /// </summary>
    internal static unsafe Bentley.DgnPlatform.DgnElementSetTool.RefLocateOption aep(Bentley.DgnPlatform.DgnElementSetTool* t) => (Bentley.DgnPlatform.DgnElementSetTool.RefLocateOption)1;

    /// <summary>
    /// Constant true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aeq(Bentley.DgnPlatform.DgnElementSetTool* t) => true;
    /// <summary>
    /// Button event ignored, constant false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aer(Bentley.DgnPlatform.DgnElementSetTool* t, Bentley.DgnPlatform.DgnButtonEvent* ev) => false;

    /// <summary>
    /// aes always gives 2, while aet returns whatever is stored at offset 212. Callers should not
    /// assume the two agree.
    /// </summary>
    internal static unsafe Bentley.DgnPlatform.DgnElementSetTool.UsesDragSelect aes(Bentley.DgnPlatform.DgnElementSetTool* t) => (Bentley.DgnPlatform.DgnElementSetTool.UsesDragSelect)2;
    internal static unsafe Bentley.DgnPlatform.DgnElementSetTool.UsesDragSelect aet(Bentley.DgnPlatform.DgnElementSetTool* t) => (Bentley.DgnPlatform.DgnElementSetTool.UsesDragSelect)(*(int*)((nint)t + 212));

    /// <summary>
    /// None of the agenda arguments or eventArg are read; the answer is always false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aev(Bentley.DgnPlatform.DgnElementSetTool* t, Bentley.DgnPlatform.ElementAgenda* __unnamed000, Bentley.DgnPlatform.AgendaOperation __unnamed001, Bentley.DgnPlatform.AgendaModify __unnamed002, Bentley.DgnPlatform.AgendaEvent __unnamed003, void* eventArg) => false;
    /// <summary>
    /// Returns the enum's default, the value 0.
    /// </summary>
    internal static unsafe Bentley.DgnPlatform.AgendaOperation aew(Bentley.DgnPlatform.DgnElementSetTool* t) => default(Bentley.DgnPlatform.AgendaOperation);
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aex(Bentley.DgnPlatform.DgnElementSetTool* t) => false;

    /// <summary>
    /// The element source is a 32-bit value at offset 120. aez writes the same slot.
    /// </summary>
    internal static unsafe Bentley.DgnPlatform.DgnElementSetTool.ElemSource aey(Bentley.DgnPlatform.DgnElementSetTool* t) => (Bentley.DgnPlatform.DgnElementSetTool.ElemSource)(*(int*)((nint)t + 120));
    /// <summary>
    /// Stores the source as its int value at offset 120.
    /// </summary>
    internal static unsafe void aez(Bentley.DgnPlatform.DgnElementSetTool* t, Bentley.DgnPlatform.DgnElementSetTool.ElemSource source)
    {
        *(int*)((nint)t + 120) = (int)source;
    }

    /// <summary>
    /// This method and afb give false without reading the tool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afa(Bentley.DgnPlatform.DgnElementSetTool* t) => false;
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afb(Bentley.DgnPlatform.DgnElementSetTool* t) => false;

    /// <summary>
    /// Returns the address of the agenda embedded 124 bytes into the tool, not a copy. The pointer
    /// is only usable while the tool itself exists.
    /// </summary>
    internal static unsafe Bentley.DgnPlatform.ElementAgenda* afc(Bentley.DgnPlatform.DgnElementSetTool* t) => (Bentley.DgnPlatform.ElementAgenda*)((nint)t + 124);
    /// <summary>
    /// This method answers true; afg, afh and afi below answer false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aff(Bentley.DgnPlatform.DgnElementSetTool* t) => true;
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afg(Bentley.DgnPlatform.DgnElementSetTool* t) => false;
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afh(Bentley.DgnPlatform.DgnElementSetTool* t) => false;
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afi(Bentley.DgnPlatform.DgnElementSetTool* t) => false;
    /// <summary>
    /// isDynamics and ev are ignored; the answer is always true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afj(Bentley.DgnPlatform.DgnElementSetTool* t, Bentley.DgnPlatform.DgnButtonEvent* ev, [MarshalAs(UnmanagedType.U1)] bool isDynamics) => true;
    /// <summary>
    /// Returns the default clip result, value 0.
    /// </summary>
    internal static unsafe Bentley.DgnPlatform.DgnElementSetTool.ClipResult afk(Bentley.DgnPlatform.DgnElementSetTool* t) => default(Bentley.DgnPlatform.DgnElementSetTool.ClipResult);
    /// <summary>
    /// Returns the fixed value 32768.
    /// </summary>
    internal static unsafe int afl(Bentley.DgnPlatform.DgnElementSetTool* t) => 32768;
    /// <summary>
    /// Returns 1 without reading the tool.
    /// </summary>
    internal static unsafe uint afm(Bentley.DgnPlatform.DgnElementSetTool* t) => 1u;

    /// <summary>
    /// msg, wParam and lParam are not read; the result is false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afp(BaseDgnViewTextToolHost* t, uint msg, uint wParam, uint lParam) => false;
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afq(BaseDgnViewTextToolHost* t) => false;
    /// <summary>
    /// Returns the fixed value 12.
    /// </summary>
    internal static unsafe int afr(BaseDgnViewTextToolHost* t) => 12;
    /// <summary>
    /// Zeroes the three bytes of color before asking apf to fill them from the viewport stored at
    /// offset 4 of the host. apf's bool result is dropped, so when apf writes nothing the caller
    /// gets 0 in all three bytes.
    /// </summary>
    internal static unsafe Bentley.DgnPlatform.RgbColorDef* afs(BaseDgnViewTextToolHost* t, Bentley.DgnPlatform.RgbColorDef* color)
    {
        *(sbyte*)color = 0;
        *(sbyte*)((nint)color + 1) = 0;
        *(sbyte*)((nint)color + 2) = 0;
        // The viewport address is read from the host as a 32-bit value.
        apf((Bentley.DgnPlatform.Viewport*)(*(int*)((nint)t + 4)), color);
        return color;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afu(BaseDgnViewTextToolHost* t) => false;

    /// <summary>
    /// Returns true for nine entry point values, 1, 7, 19, 20, 22, 23, 24, 26 and 27, and false for
    /// all others. For example, 7 gives true and 8 gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afv(BaseDgnViewTextToolHost* t, Bentley.DgnPlatform.FullTextEditorUIEntryPoint entryPoint)
    {
        switch ((int)entryPoint)
        {
        case 1:
        case 7:
        case 19:
        case 20:
        case 22:
        case 23:
        case 24:
        case 26:
        case 27:
            return true;
        default:
            return false;
        }
    }
    /// <summary>
    /// Returns the fixed value 16.
    /// </summary>
    internal static unsafe uint afy(BaseDgnViewTextToolHost* t) => 16u;
    /// <summary>
    /// The style argument is not read or changed.
    /// </summary>
    internal static unsafe void afz(BaseDgnViewTextToolHost* t, Bentley.DgnPlatform.DgnTextStyle* style)
    {
    }
    /// <summary>
    /// Returns true for any mode.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aga(BaseDgnViewTextToolHost* t, Bentley.DgnPlatform.TextEditor.FullEditorFractionCreateMode mode) => true;
    /// <summary>
    /// Always writes 2 to fractionType and 1 to fractionAlignment, overwriting whatever the caller
    /// passed in. Both must point at writable storage.
    /// </summary>
    internal static unsafe void agb(BaseDgnViewTextToolHost* t, Bentley.DgnPlatform.StackedFractionType* fractionType, Bentley.DgnPlatform.StackedFractionAlignment* fractionAlignment)
    {
        *(int*)fractionType = 2;
        *(int*)fractionAlignment = 1;
    }
    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void agc(BaseDgnViewTextToolHost* t)
    {
    }
    /// <summary>
    /// None of the four paths is read; the status returned is always 32768.
    /// </summary>
    internal static unsafe Bentley.BentleyStatus agd(BaseDgnViewTextToolHost* t, Bentley.WString* affixPath, Bentley.WString* languageDictionaryPath, Bentley.WString* sharedDictionaryPaths, Bentley.WString* userDictionaryPath) => (Bentley.BentleyStatus)32768;
    /// <summary>
    /// Drops the host's link to its full editor, closing the editor window first unless a close is
    /// already under way. The editor's GCHandle slot is embedded at byte 12 of the host, and byte
    /// 21 marks a close in progress.
    /// </summary>
    internal static unsafe void agg(BaseDgnViewTextToolHost* t)
    {
        bl* editor = (bl*)((nint)t + 12);
        // ain gives the managed editor held in the slot. A null result means nothing is open, and
        // the method then does nothing.
        if (ain(editor) != null)
        {
            // Byte 21 already set means an outer agg is in the middle of CloseEditorWindow. The
            // nested call only clears the slot and returns, so the window is not closed twice.
            if (*(byte*)((nint)t + 21) != 0)
            {
                aim(editor, null);
                return;
            }
            *(sbyte*)((nint)t + 21) = 1;
            *(sbyte*)((nint)t + 22) = 1;
            ((Bentley.DgnPlatform.TextEditor.IDgnTextEditor)aio(editor)).CloseEditorWindow();
            // The slot is cleared only after CloseEditorWindow returns, so a nested agg during the
            // close still finds the editor and takes the guarded branch. Byte 22 stays at 1 after
            // this method; only byte 21 is reset.
            aim(editor, null);
            *(sbyte*)((nint)t + 21) = 0;
        }
    }
    /// <summary>
    /// Forwards to als after reinterpreting the full-editor host as the base text-editor host.
    /// </summary>
    internal static unsafe void agi(Bentley.DgnPlatform.TextEditor.IDgnFullTextEditorHost* t)
    {
        als((Bentley.DgnPlatform.TextEditor.IDgnTextEditorHost*)t);
    }
    /// <summary>
    /// The first 32 bits of the collection hold a file pointer. When it is 0 no call is made;
    /// otherwise aou receives it and its int result is discarded.
    /// </summary>
    internal static unsafe void agj(Bentley.DgnPlatform.TextStyleCollection* t)
    {
        uint num = (uint)((int)(*(int*)t));
        if (num != 0)
        {
            aou((Bentley.DgnPlatform.DgnFileBase*)num);
        }
    }

    /// <summary>
    /// Sets byte 120 for the duration of anq, so any agu call made during anq skips closing the
    /// editor. The byte is cleared when anq returns, and anq's result is passed back unchanged.
    /// </summary>
    internal static unsafe int agr(DgnViewPlaceTextTool* t)
    {
        *(sbyte*)((nint)t + 120) = 1;
        int rhs = anq((Bentley.DgnPlatform.DgnPrimitiveTool*)t);
        *(sbyte*)((nint)t + 120) = 0;
        return rhs;
    }

    /// <summary>
    /// The tool's host part starts 100 bytes into the tool, and agf receives that inner address.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ags(DgnViewPlaceTextTool* t) => agf((BaseDgnViewTextToolHost*)((nint)t + 100));
    /// <summary>
    /// Does nothing while agr has byte 120 set. Otherwise it closes the editor through agg on the
    /// host at offset 100.
    /// </summary>
    internal static unsafe void agu(DgnViewPlaceTextTool* t)
    {
        if (*(byte*)((nint)t + 120) != 0)
        {
            return;
        }
        agg((BaseDgnViewTextToolHost*)((nint)t + 100));
    }
    /// <summary>
    /// Button event ignored, constant false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool agw(DgnViewPlaceTextTool* t, Bentley.DgnPlatform.DgnButtonEvent* ev) => false;
    /// <summary>
    /// Forwards to ady after viewing the primitive tool as its base tool type.
    /// </summary>
    internal static unsafe void ahd(Bentley.DgnPlatform.DgnPrimitiveTool* t)
    {
        ady((Bentley.DgnPlatform.DgnTool*)t);
    }
    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ahi(DgnViewEditTextTool* t)
    {
    }
    /// <summary>
    /// This method and ahk answer false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahj(DgnViewEditTextTool* t) => false;
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahk(DgnViewEditTextTool* t) => false;
    /// <summary>
    /// Fence usage is reported as the constant 2.
    /// </summary>
    internal static unsafe Bentley.DgnPlatform.DgnElementSetTool.UsesFence ahl(DgnViewEditTextTool* t) => (Bentley.DgnPlatform.DgnElementSetTool.UsesFence)2;
    /// <summary>
    /// Selection usage is the enum default, 0.
    /// </summary>
    internal static unsafe Bentley.DgnPlatform.DgnElementSetTool.UsesSelection ahm(DgnViewEditTextTool* t) => default(Bentley.DgnPlatform.DgnElementSetTool.UsesSelection);

    /// <summary>
    /// Same guard pattern as agr, using byte 276 around apn: ahq called during apn sees the byte
    /// set and leaves the editor open. apn's result is returned.
    /// </summary>
    internal static unsafe int ahn(DgnViewEditTextTool* t)
    {
        *(sbyte*)((nint)t + 276) = 1;
        int rhs = apn((Bentley.DgnPlatform.DgnElementSetTool*)t);
        *(sbyte*)((nint)t + 276) = 0;
        return rhs;
    }
    /// <summary>
    /// The edit tool's host part starts 256 bytes into the tool, and agf receives that inner
    /// address.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aho(DgnViewEditTextTool* t) => agf((BaseDgnViewTextToolHost*)((nint)t + 256));
    /// <summary>
    /// Does nothing while ahn has byte 276 set. Otherwise it closes the editor through agg on the
    /// host at offset 256.
    /// </summary>
    internal static unsafe void ahq(DgnViewEditTextTool* t)
    {
        if (*(byte*)((nint)t + 276) != 0)
        {
            return;
        }
        agg((BaseDgnViewTextToolHost*)((nint)t + 256));
    }
    /// <summary>
    /// Returns false only when ahw gives the default status for the path. A null path, or any other
    /// status, gives true. When a reason string is supplied with a non-default status, it is first
    /// handed to ami together with amv's result and the constants 2 and 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aht(DgnViewEditTextTool* t, Bentley.DgnPlatform.HitPath* hitPath, Bentley.WString* reason)
    {
        // A null path returns true at once, and ahw is never called for it.
        if ((nint)hitPath == 0)
        {
            return true;
        }
        // ahw is called with 0 for both extra arguments. Any status other than the enum default
        // takes this branch.
        if (ahw(hitPath, 0, 0) != default(Bentley.BentleyStatus))
        {
            // A null reason skips ami but still returns true.
            if (reason != null)
            {
                ami(amv(), reason, 2u, 1u);
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// The edit handle is not read; the result is always 32768.
    /// </summary>
    internal static unsafe int ahu(DgnViewEditTextTool* t, Bentley.DgnPlatform.EditElementHandle* eeh) => 32768;
    /// <summary>
    /// Adds 1 to the 32-bit count at offset 4 and returns the new value; for example, 3 becomes 4
    /// and 4 is returned. The read and the write are separate steps, with no Interlocked call.
    /// </summary>
    internal static unsafe uint aid(Bentley.i* t)
    {
        *(int*)((nint)t + 4) = *(int*)((nint)t + 4) + 1;
        return (uint)(*(int*)((nint)t + 4));
    }
    /// <summary>
    /// Allocates a GCHandle with no target and stores its value in the first 32 bits of t. aim
    /// later sets the target, ain and aio read it, and ail frees it. Each aik needs exactly one
    /// matching ail, or the handle stays allocated.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bl* aik(bl* t)
    {
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *((int*)t) = (int)handle;
        return t;
    }
    /// <summary>
    /// Frees the handle made by aik and writes 0 into the slot. Call it once per aik:
    /// GCHandle.FromIntPtr throws for a zero value, so a second ail on the same slot fails.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ail(bl* t)
    {
        IntPtr value = new System.IntPtr((void*)(*(int*)t));
        GCHandle gCHandle = GCHandle.FromIntPtr(value);
        gCHandle.Free();
        *((int*)t) = 0;
    }
    /// <summary>
    /// Replaces the handle's target and returns the same slot. Passing null, as agg does, drops the
    /// editor reference without freeing the handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bl* aim(bl* handle, Bentley.DgnPlatform.TextEditor.IDgnTextFullEditor editor)
    {
        IntPtr value = new System.IntPtr((void*)(*(int*)handle));
        GCHandle gCHandle = GCHandle.FromIntPtr(value);
        gCHandle.Target = editor;
        return handle;
    }
    /// <summary>
    /// Reads the handle's target back as the full-editor interface. A slot whose target is null
    /// gives null, which agg uses as its nothing-open test.
    /// </summary>
    internal static unsafe Bentley.DgnPlatform.TextEditor.IDgnTextFullEditor ain(bl* t)
    {
        IntPtr value = new System.IntPtr((void*)(*(int*)t));
        GCHandle gCHandle = GCHandle.FromIntPtr(value);
        return (Bentley.DgnPlatform.TextEditor.IDgnTextFullEditor)gCHandle.Target;
    }
    /// <summary>
    /// Identical lookup to ain. agg uses ain for the null test and this one for the
    /// CloseEditorWindow call.
    /// </summary>
    internal static unsafe Bentley.DgnPlatform.TextEditor.IDgnTextFullEditor aio(bl* t)
    {
        IntPtr value = new System.IntPtr((void*)(*(int*)t));
        GCHandle gCHandle = GCHandle.FromIntPtr(value);
        return (Bentley.DgnPlatform.TextEditor.IDgnTextFullEditor)gCHandle.Target;
    }
    /// <summary>
    /// Frees the handle whose value sits in the first 32 bits and writes 0 back, as ail does for
    /// the editor slot. A zeroed slot must not be freed again.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void aip(bg* t)
    {
        IntPtr value = new System.IntPtr((void*)(*(int*)t));
        GCHandle gCHandle = GCHandle.FromIntPtr(value);
        gCHandle.Free();
        *((int*)t) = 0;
    }
    /// <summary>
    /// Same free-and-zero step for the bh slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void aiq(bh* t)
    {
        IntPtr value = new System.IntPtr((void*)(*(int*)t));
        GCHandle gCHandle = GCHandle.FromIntPtr(value);
        gCHandle.Free();
        *((int*)t) = 0;
    }
    /// <summary>
    /// Same free-and-zero step for the bi slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ais(bi* t)
    {
        IntPtr value = new System.IntPtr((void*)(*(int*)t));
        GCHandle gCHandle = GCHandle.FromIntPtr(value);
        gCHandle.Free();
        *((int*)t) = 0;
    }
    /// <summary>
    /// Zeroes three consecutive 32-bit fields, at offsets 0, 4 and 8, and returns t for chaining.
    /// </summary>
    internal static unsafe Bentley.bentley_containers.bq* aiy(Bentley.bentley_containers.bq* t)
    {
        *(int*)t = 0;
        *(int*)((nint)t + 4) = 0;
        *(int*)((nint)t + 8) = 0;
        return t;
    }
    /// <summary>
    /// Hands the block starting at the pointer in the first field to amg, with a byte size equal to
    /// the field at offset 8 minus that start, rounded down to a multiple of 4. Shifts bind more
    /// loosely than subtraction: a 42-byte span gives 42 &gt;&gt; 2 = 10, then 10 &lt;&lt; 2 = 40.
    /// A null start makes no call.
    /// </summary>
    internal static unsafe void aje(Bentley.bentley_containers.bs* t)
    {
        int first = *(int*)t;
        Bentley.bj* ptr = (Bentley.bj*)first;
        if (ptr != null)
        {
            amg((void*)ptr, (uint)(*(int*)((nint)t + 8) - first >> 2 << 2));
        }
    }
    /// <summary>
    /// Decrements the count at offset 8 and hands the block to aji when the value before the
    /// decrement was 0 or below. For example, 2 becomes 1 and nothing is freed, while 0 becomes -1
    /// and aji runs.
    /// </summary>
    internal static unsafe void ajf(Bentley.bentley_containers.h._Rep* t, Bentley.j* __a)
    {
        int i = *(int*)((nint)t + 8);
        int result = i;
        *(int*)((nint)t + 8) = i - 1;
        if (result <= 0)
        {
            aji(t, __a);
        }
    }
    /// <summary>
    /// Builds a string object from a character pointer: the end pointer lies alo(__s) characters
    /// past __s, and ajo's result is stored as a 32-bit value in the first field of t. Example: if
    /// alo gives 5, the end lies 10 bytes past __s.
    /// </summary>
    internal static unsafe Bentley.bentley_containers.h* aif(Bentley.bentley_containers.h* t, char* __s, Bentley.j* __a)
    {
        char* ptr;
        if (__s != null)
        {
            ptr = (char*)((int)(alo(__s) * 2u) + (nint)__s);
        }
        else
        {
            // For a null __s, the end pointer is set one character below __s rather than equal to
            // it.
            ptr = __s - 1;
        }
        *(int*)t = (int)ajo(__s, ptr, __a);
        return t;
    }
    /// <summary>
    /// Gets a block for __req characters from ajp and fills it with __c through ajl, skipping the
    /// fill when __req is 0. It then records the length with ajm and returns the address 12 bytes
    /// into the block, where the character data starts.
    /// </summary>
    internal static unsafe char* ajh(uint __req, [MarshalAs(UnmanagedType.U2)] char __c, Bentley.j* __a)
    {
        Bentley.bentley_containers.h._Rep* ptr = ajp(__req, 0u, __a);
        if (__req != 0)
        {
            ajl((char*)((nint)ptr + 12), __req, __c);
        }
        ajm(ptr, __req);
        return (char*)((nint)ptr + 12);
    }
    /// <summary>
    /// Hands the block to amg with size 2 * n + 14, where n is the field at offset 4. That is the
    /// 12 bytes before the character data plus n + 1 two-byte characters; for example, n = 10 gives
    /// 34.
    /// </summary>
    internal static unsafe void aji(Bentley.bentley_containers.h._Rep* t, Bentley.j* alloc)
    {
        amg((void*)t, (uint)(*(int*)((nint)t + 4) * 2 + 14));
    }
    /// <summary>
    /// Walks from __first to __last in 4-byte steps, calling aiw on each element. Equal pointers
    /// mean an empty range and no calls. __last must be reachable in those steps, since the loop
    /// stops only on exact equality.
    /// </summary>
    internal static unsafe void ajj(Bentley.bj* __first, Bentley.bj* __last, Bentley.bt* __alloc)
    {
        if (__first != __last)
        {
            do
            {
                aiw(__first);
                __first = (Bentley.bj*)((nint)__first + 4);
            }
            while (__first != __last);
        }
    }
    /// <summary>
    /// Copies __n characters from __s to __d. Exactly one character goes through the two-argument
    /// aln; every other count, including 0, goes through alp.
    /// </summary>
    internal static unsafe void ajk(char* __d, char* __s, uint __n)
    {
        if (__n != 1)
        {
            alp(__d, __s, __n);
            return;
        }
        aln(__d, __s);
    }
    /// <summary>
    /// Shares or copies a block. A non-negative count at offset 8 is raised by one and the existing
    /// data, 12 bytes in, is returned. A negative count means the block is not shared, so ajq makes
    /// a copy with no extra room. Example: a count of 0 becomes 1 and the same data pointer comes
    /// back.
    /// </summary>
    internal static unsafe char* ajn(Bentley.bentley_containers.h._Rep* t, Bentley.j* __alloc1, Bentley.j* __alloc2)
    {
        int* refCount = (int*)((nint)t + 8);
        nint result;
        if (*refCount >= 0)
        {
            *refCount = *refCount + 1;
            result = (nint)t + 12;
        }
        else
        {
            result = (nint)ajq(t, __alloc1, 0u);
        }
        return (char*)result;
    }
    /// <summary>
    /// ajo and ajr only add an empty tag value and forward, ending in the four-argument ajo.
    /// </summary>
    internal static unsafe char* ajo(char* __beg, char* __end, Bentley.j* __a)
    {
        std.tr1.k tag = default(std.tr1.k);
        return ajr(__beg, __end, __a, tag);
    }
    /// <summary>
    /// Makes a new block sized for the current length at offset 0 plus __res extra characters,
    /// passing the value at offset 4 on to ajp. It copies the old characters when there are any and
    /// records the old length with ajm. The source block is left as it was.
    /// </summary>
    internal static unsafe char* ajq(Bentley.bentley_containers.h._Rep* t, Bentley.j* __unnamed000, uint __res)
    {
        // ajp receives the sum as a uint. For example, a length of 5 with __res 3 asks for 8
        // characters.
        Bentley.bentley_containers.h._Rep* ptr = ajp((uint)(*(int*)t) + __res, (uint)(*(int*)((nint)t + 4)), __unnamed000);
        uint num = (uint)(*(int*)t);
        if (num != 0)
        {
            ajk((char*)((nint)ptr + 12), (char*)((nint)t + 12), num);
        }
        ajm(ptr, (uint)(*(int*)t));
        return (char*)((nint)ptr + 12);
    }
    /// <summary>
    /// Swaps the tag for a forward-iterator tag and passes the range on.
    /// </summary>
    internal static unsafe char* ajr(char* __beg, char* __end, Bentley.j* __a, std.tr1.k __unnamed003)
    {
        std.forward_iterator_tag tag = default(std.forward_iterator_tag);
        return ajo(__beg, __end, __a, tag);
    }
    /// <summary>
    /// Copies the characters between __k1 and __k2 to __p. The byte distance is halved to get a
    /// character count; for example, 10 bytes gives 5 characters.
    /// </summary>
    internal static unsafe void ajs(char* __p, char* __k1, char* __k2)
    {
        ajk(__p, __k1, (uint)((nint)__k2 - (nint)__k1 >> 1));
    }
    /// <summary>
    /// Returns false only when __native_vcclrit_reason is uint.MaxValue and __native_dllmain_reason
    /// is 0 or 1. Any other combination gives true, including a dllmain reason of uint.MaxValue.
    /// Example: dllmain 1 with vcclrit uint.MaxValue gives false, while dllmain 2 gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ajw()
    {
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }
        if (__native_vcclrit_reason != uint.MaxValue)
        {
            return true;
        }
        if (__native_dllmain_reason != 1U && __native_dllmain_reason != 0U)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// cookie is not read; the result is 0 on every call.
    /// </summary>
    internal static unsafe int ajx(void* cookie)
    {
        GC.KeepAlive(System.Int32.MaxValue);
        return 0;
    }
    /// <summary>
    /// True when ajy holds and zi is false, or when ajz holds, zk is false and
    /// __native_startup_state still has its default value. The second branch is evaluated only if
    /// the first fails.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool aka()
    {
        return (ajy() && !zi) || (ajz() && !zk && __native_startup_state == default(__enative_startup_state));
    }
    /// <summary>
    /// With za at 0, akt returns before doing any unload work.
    /// </summary>
    internal static void akc()
    {
        za = 0;
    }
    /// <summary>
    /// Clearing yq lets akt's once-only exchange succeed again on the next unload notification.
    /// </summary>
    internal static void akd()
    {
        yq = 0;
    }
    /// <summary>
    /// Sets yv back to false.
    /// </summary>
    internal static void ake()
    {
        yv = false;
    }
    /// <summary>
    /// Restores zd to the default state value.
    /// </summary>
    internal static void akf()
    {
        zd = default(b.Progress.State);
    }
    /// <summary>
    /// Restores yy to the default state value.
    /// </summary>
    internal static void akg()
    {
        yy = default(b.Progress.State);
    }
    /// <summary>
    /// Restores zg to the default state value.
    /// </summary>
    internal static void akh()
    {
        zg = default(b.Progress.State);
    }
    /// <summary>
    /// Restores yt to the default state value.
    /// </summary>
    internal static void aki()
    {
        yt = default(b.Progress.State);
    }
    /// <summary>
    /// Stores this stage's message in the handle before calling akb. If akb throws, akv's handler
    /// reads this message back through alb and reports it.
    /// </summary>
    internal static unsafe void akk(b.LanguageSupport* t)
    {
        ala((cz*)t, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        akb();
    }
    /// <summary>
    /// Stores its own stage message, then registers akt through aqc as the handler for unload
    /// events. A failure in aqc is then reported with this message.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ako(b.LanguageSupport* t)
    {
        ala((cz*)t, "The C++ module failed to load during registration for the unload events.\n");
        aqc(new EventHandler(akt));
    }
    /// <summary>
    /// Runs _app_exit_callback and nothing else. aku uses it on the failure path.
    /// </summary>
    internal static void akq()
    {
        _app_exit_callback();
    }
    /// <summary>
    /// Runs _exit_callback, then clears zi. _cexit runs, and the start-up state returns to its
    /// default, only when zo is set; zo is cleared along with them. zk is cleared in every case,
    /// and the result is always 0.
    /// </summary>
    internal static unsafe int akr(void* cookie)
    {
        _exit_callback();
        zi = false;
        if (zo)
        {
            _cexit();
            __native_startup_state = default(__enative_startup_state);
            zo = false;
        }
        zk = false;
        return 0;
    }
    /// <summary>
    /// Runs the unload work at most once per reset of yq. It returns early when za is 0 or when the
    /// exchange finds yq already at 1. Otherwise it takes one reference off zl, runs
    /// _app_exit_callback, and calls aks only if that decrement reached 0.
    /// </summary>
    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void akt(object source, EventArgs arguments)
    {
        if (za == 0)
        {
            return;
        }
        if (Interlocked.Exchange(ref yq, 1) != 0)
        {
            return;
        }
        // The outcome of the decrement is captured before _app_exit_callback runs, and that
        // captured value alone decides whether aks follows. Example: zl at 1 becomes 0, so aks
        // runs.
        bool lastReference = Interlocked.Decrement(ref zl) == 0;
        _app_exit_callback();
        if (lastReference)
        {
            aks();
        }
    }
    /// <summary>
    /// Gives back the reference taken in akv after a failed start: it decrements zl, runs akq and,
    /// on the last reference, aks. An exception raised during that cleanup goes to aqb together
    /// with innerException; a throw that is not an Exception is passed as null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void aku(b.LanguageSupport* t, Exception innerException)
    {
        try
        {
            bool lastReference = Interlocked.Decrement(ref zl) == 0;
            akq();
            if (lastReference)
            {
                aks();
            }
        }
        catch (Exception ex)
        {
            aqb(innerException, ex);
        }
        catch
        {
            aqb(innerException, null);
        }
    }
    /// <summary>
    /// Starts the module under a stage message. Later stages such as akk and ako overwrite the
    /// message stored through ala, so on failure alb gives the last stage reached, and apz receives
    /// it with the exception.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void akv(b.LanguageSupport* t)
    {
        bool registered = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            ala((cz*)t, "The C++ module failed to load.\n");
            // The zl increment and the registered flag sit in the finally block of an empty try
            // inside a constrained region. Both therefore happen together, and a thread abort
            // cannot fall between them.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref zl);
                registered = true;
            }
            // akp runs only after the reference has been counted, so any failure inside it reaches
            // the handlers with registered set to true.
            akp(t);
        }
        catch (Exception ex2)
        {
            // The reference is given back only if it was counted. A failure before the finally
            // block skips aku and goes straight to apz.
            if (registered)
            {
                aku(t, ex2);
            }
            apz(alb((cz*)t), ex2);
        }
        catch
        {
            // Throws that are not Exception objects get the same cleanup, with null standing for
            // the exception.
            if (registered)
            {
                aku(t, null);
            }
            apz(alb((cz*)t), (Exception)null);
        }
    }
    /// <summary>
    /// Creates the message handle through aky and returns t. Each akw needs one akx to free the
    /// handle.
    /// </summary>
    internal static unsafe b.LanguageSupport* akw(b.LanguageSupport* t)
    {
        aky((cz*)t);
        return t;
    }
    /// <summary>
    /// Frees the message handle through akz. The slot is 0 afterwards and must not be freed again.
    /// </summary>
    internal static unsafe void akx(b.LanguageSupport* t)
    {
        akz((cz*)t);
    }
    /// <summary>
    /// Allocates a GCHandle with no target and stores its value in the first 32 bits of t, the same
    /// pattern aik uses for the editor slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe cz* aky(cz* t)
    {
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *((int*)t) = (int)handle;
        return t;
    }
    /// <summary>
    /// Frees the handle and writes 0 back. GCHandle.FromIntPtr throws for a zero slot, so this runs
    /// once per aky.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void akz(cz* t)
    {
        IntPtr value = new System.IntPtr((void*)(*(int*)t));
        GCHandle gCHandle = GCHandle.FromIntPtr(value);
        gCHandle.Free();
        *((int*)t) = 0;
    }
    /// <summary>
    /// Replaces the stored message and returns the slot; the previous message is dropped. For
    /// example, akv's message is replaced by akk's once akk runs.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe cz* ala(cz* handle, string message)
    {
        IntPtr value = new System.IntPtr((void*)(*(int*)handle));
        GCHandle gCHandle = GCHandle.FromIntPtr(value);
        gCHandle.Target = message;
        return handle;
    }
    /// <summary>
    /// Returns the current message, or null if none has been stored since aky.
    /// </summary>
    internal static unsafe string alb(cz* t)
    {
        IntPtr value = new System.IntPtr((void*)(*(int*)t));
        GCHandle gCHandle = GCHandle.FromIntPtr(value);
        return (string)gCHandle.Target;
    }
    /// <summary>
    /// Wraps zx back into a GCHandle when it is non-null and returns it boxed as a ValueType. A
    /// null zx gives null rather than an empty handle, so callers must test for null before
    /// unboxing.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe System.ValueType ald()
    {
        if (zx != null)
        {
            IntPtr value = new System.IntPtr(zx);
            return GCHandle.FromIntPtr(value);
        }
        return null;
    }
    /// <summary>
    /// True when alf returns a non-null value.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool alh()
    {
        return alf() != null;
    }
    /// <summary>
    /// When alh is false, creates a fresh object, clears zx, passes the object to ale and restarts
    /// zy at 0. Every call then adds 1 to zy. Example: the first call leaves zy at 1, and a second
    /// call raises it to 2 without repeating the setup.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ali()
    {
        if (!alh())
        {
            object root = new object();
            zx = null;
            ale(root);
            zy = 0;
        }
        zy++;
    }
    /// <summary>
    /// Runs ali and then reports alh, so the caller learns whether the setup took effect. The zy
    /// count is raised even when the result is false.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool alj()
    {
        ali();
        bool result = alh();
        return result;
    }
    /// <summary>
    /// Takes one from zy and calls alg when it reaches 0. For example, after two ali calls the
    /// first alk leaves 1 and the second triggers alg.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static void alk()
    {
        zy--;
        if (zy == 0)
        {
            alg();
        }
    }
    /// <summary>
    /// When alj succeeds, allocates a 128-byte block and stores its encoded address as both zv and
    /// zw, so the list starts empty. It records a capacity of 32 in zu and returns 1; otherwise it
    /// returns 0 and leaves all three fields unchanged.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        bool expected = true;
        int result = 0;
        if (alj() == expected)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            delegate*<void>* ptr = (delegate*<void>*)_encode_pointer((void*)intPtr);
            zv = ptr;
            zw = ptr;
            // 32 entries of 4 bytes fill the 128 bytes, matching the 32-bit pointer width this
            // class assumes throughout.
            zu = (uint)32;
            result = 1;
        }
        return result;
    }
    /// <summary>
    /// Same set-up for the app-domain list fields, but the result is 1 whether or not alj succeeds.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        bool expected = true;
        if (alj() == expected)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            delegate*<void>* ptr = (delegate*<void>*)_encode_pointer((void*)intPtr);
            __onexitbegin_app_domain = ptr;
            __onexitend_app_domain = ptr;
            __exit_list_size_app_domain = (uint)32;
        }
        return 1;
    }
    /// <summary>
    /// Returns the handle of the module containing b.ThisModule; alm resolves tokens against that
    /// module.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static ModuleHandle all()
    {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }
    /// <summary>
    /// Treats the pointer value passed in as a metadata token, not a callable address. It resolves
    /// the token to a method of this module and returns that method's native entry point. A value
    /// that is not a method token of the module makes ResolveMethodHandle throw.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe delegate*<void*> alm(delegate*<void*> methodToken)
    {
        ModuleHandle moduleHandle = all();
        RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
        IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
