/*
 * Glue between the managed and native layers, which works only through raw pointers and 32-bit
 * words. It manages GCHandle slots stored as ints inside native structs, so native objects can
 * reach a ViewportHost, a DgnSpellCheckOptions or a failure message. It also provides helpers for
 * 4-byte-element arrays (sizes, freeing, per-element calls, backward copies) and foreach-style
 * cursors. The rest is module startup and teardown: a reference-counted per-domain object, exit
 * lists, and once-only unload handling that is shared through the static fields at the end.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Xml;
using Microsoft.VisualC;
using Bentley;
using Bentley.bentley_containers;
using Bentley.DgnPlatform;
using Bentley.DgnPlatform.TextEditor;
using boost.foreach_detail_;
using boost.mpl;
using std;

namespace Bentley {
    using Bentley.bentley_containers;
    
    
    /// <summary>
    /// Four-byte value type whose copy and cleanup go through Module1: exi passes target and source
    /// to dbd, and exj passes target to dbe.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=4)]
    [DebugInfoInPDB]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    internal unsafe struct bh {
        [SpecialName]
        public static unsafe void exi(Bentley.bh* target, Bentley.bh* source) {
            Module1.dbd(target, source);
        }
        
        [SpecialName]
        public static unsafe void exj(Bentley.bh* target) {
            Module1.dbe(target);
        }
    }
}
namespace Bentley.bentley_containers {
    using Bentley;
    
    
    /// <summary>
    /// Four-byte value type whose exk passes target and source to Module1.cqn.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=4)]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    [NativeCppClass]
    internal unsafe struct bm {
        [SpecialName]
        public static unsafe void exk(Bentley.bentley_containers.bm* target, Bentley.bentley_containers.bm* source) {
            Module1.cqn(target, source);
        }
    }
}
namespace Bentley {
    using Bentley.bentley_containers;
    
    
    /// <summary>
    /// Four-byte value type whose exl copies through cqx(target, source) and whose exm passes the
    /// target to cqy.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=4)]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
    internal unsafe struct bp {
        [SpecialName]
        public static unsafe void exl(Bentley.bp* target, Bentley.bp* source) {
            Module1.cqx(target, source);
        }
        
        [SpecialName]
        public static unsafe void exm(Bentley.bp* target) {
            Module1.cqy(target);
        }
    }
}
internal unsafe partial class Module1 {
    /// <summary>
    /// Zeroes the three leading 32-bit words and returns the same pointer, so it can be used inline
    /// after allocation.
    /// </summary>
    internal static ee* dda(ee* self) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }
    
    /// <summary>
    /// Frees the GCHandle whose int form sits in the first word, then zeroes that word, so it must
    /// run exactly once per allocated handle.
    /// </summary>
    [DebuggerStepThrough]
    internal static void ddc(fy* self) {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)self));
        handle.Free();
        *(int*)self = 0;
    }
    
    /// <summary>
    /// Turns the stored int back into a GCHandle and casts its target, so the slot must still hold
    /// a live handle.
    /// </summary>
    internal static DgnSpellCheckOptions ddd(fy* self) {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)self));
        return (DgnSpellCheckOptions)handle.Target;
    }
    
    /// <summary>
    /// The byte count is the word at offset 8 minus the start, rounded down to a multiple of 4; for
    /// example, start 0x1000 and 0x1010 give 16 bytes (four elements). A null start means nothing
    /// was allocated and nothing is passed to ean.
    /// </summary>
    internal static void dde(ga* self) {
        int first = *(int*)self;
        bj* start = (bj*)first;
        if (start != null) {
            ean((void*)start, (uint)(((*(int*)((byte*)self + 8) - first) >> 2) << 2));
        }
    }
    
    /// <summary>
    /// Copies _Val into the slot at _Ptr through dbh; the flag is set only after that, so the
    /// finally block calls delete only when dbh threw.
    /// </summary>
    internal static void ddf(gb* allocator, bj* _Ptr, bj* _Val) {
        bool constructed = false;
        try {
            if (_Ptr != null) {
                dbh(_Ptr, _Val);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }
    
    /// <summary>
    /// Same release as dde, for an array of eh elements: capacity from offset 8, rounded to whole
    /// 4-byte elements.
    /// </summary>
    internal static void ddg(gd* self) {
        int first = *(int*)self;
        eh* start = (eh*)first;
        if (start != null) {
            ean((void*)start, (uint)(((*(int*)((byte*)self + 8) - first) >> 2) << 2));
        }
    }
    
    /// <summary>
    /// Same release as dde, for an array of gj elements.
    /// </summary>
    internal static void ddh(gg* self) {
        int first = *(int*)self;
        gj* start = (gj*)first;
        if (start != null) {
            ean((void*)start, (uint)(((*(int*)((byte*)self + 8) - first) >> 2) << 2));
        }
    }
    
    /// <summary>
    /// Releases __n elements of 4 bytes each, so for example __n = 3 passes 12 bytes; null is
    /// ignored.
    /// </summary>
    internal static void ddi(ga* self, bj* __p, uint __n) {
        if (__p != null) {
            ean((void*)__p, __n << 2);
        }
    }
    
    internal static void ddj(gg* self, gj* __p, uint __n) {
        if (__p != null) {
            ean((void*)__p, __n << 2);
        }
    }
    
    /// <summary>
    /// Calls dbi on every 4-byte slot in [__first, __last); an empty range does nothing and the
    /// allocator is not used.
    /// </summary>
    internal static void ddl(bj* __first, bj* __last, gb* __alloc) {
        while (__first != __last) {
            dbi(__first);
            __first = (bj*)((byte*)__first + 4);
        }
    }
    
    /// <summary>
    /// Calls dcr on each 4-byte slot in [__first, __last).
    /// </summary>
    internal static void ddm(eh* __first, eh* __last, ge* __alloc) {
        while (__first != __last) {
            dcr(__first);
            __first = (eh*)((byte*)__first + 4);
        }
    }
    
    /// <summary>
    /// Calls dds on each 4-byte slot in [__first, __last).
    /// </summary>
    internal static void ddn(gj* __first, gj* __last, gh* __alloc) {
        while (__first != __last) {
            dds(__first);
            __first = (gj*)((byte*)__first + 4);
        }
    }
    
    /// <summary>
    /// Element count is (end at offset 4 minus begin at offset 0) divided by 4; a 12-byte span
    /// gives 3.
    /// </summary>
    internal static uint ddr(fe* self) {
        return (uint)((*(int*)((byte*)self + 4) - *(int*)self) >> 2);
    }
    
    internal static bj* ddu(bj* __first, bj* __last, bj* __result, gb* __alloc) {
        return ddw(__first, __last, __result, __alloc);
    }
    
    /// <summary>
    /// Copies 4-byte elements from the back, moving _Last and _Dest down together and copying each
    /// with ddo. Working backwards keeps the data intact when the destination overlaps the source
    /// at a higher address. It returns the new start of the destination.
    /// </summary>
    internal static bj* ddv(bj* _First, bj* _Last, bj* _Dest, random_access_iterator_tag __unnamed003, _Nonscalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005) {
        while (_Last != _First) {
            _Last = (bj*)((byte*)_Last - 4);
            _Dest = (bj*)((byte*)_Dest - 4);
            ddo(_Dest, _Last);
        }
        return _Dest;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ddx(auto_any_base* self) {
        return false;
    }
    
    /// <summary>
    /// Clears the flag and reports false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ddy(bool* self) {
        *self = false;
        return false;
    }
    
    /// <summary>
    /// Appends a ToolBarItem element whose key attribute is the native string and whose text is
    /// bool.ToString(), so "True" or "False".
    /// </summary>
    internal static void dge(char* key, [MarshalAs(UnmanagedType.U1)] bool value, XmlDocument doc, XmlElement parent) {
        XmlElement item = doc.CreateElement(FullTextEditorUserPrefDataXmlStrings.XMLELEM_ToolBarItem);
        item.SetAttribute(FullTextEditorUserPrefDataXmlStrings.XMLATTR_ToolBarItem_Key, new string(key));
        item.AppendChild(doc.CreateTextNode(value.ToString()));
        parent.AppendChild(item);
    }
    
    /// <summary>
    /// The first word is read as the address of the symbol data.
    /// </summary>
    internal static FavoriteTextEditorSymbolData* dgk(gj* self) {
        return (FavoriteTextEditorSymbolData*)(*(int*)self);
    }
    
    /// <summary>
    /// Copies _Val into _Ptr through dgj; delete runs only if dgj threw before the flag was set.
    /// </summary>
    internal static void dgl(gh* allocator, gj* _Ptr, gj* _Val) {
        bool constructed = false;
        try {
            if (_Ptr != null) {
                dgj(_Ptr, _Val);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }
    
    /// <summary>
    /// Cursor setup stores the range address in the first word; dgp, dgq and dgr then treat that
    /// word as the current tree node.
    /// </summary>
    internal static gn* dgm(gn* self, gk* range, gm* __unnamed001) {
        *(int*)self = (int)range;
        return self;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool dgp(auto_any_base* cur, auto_any_base* end, go* __unnamed002) {
        // The iteration ends when the cursor's node word equals the end cursor's.
        return *(int*)cur == *(int*)end;
    }
    
    /// <summary>
    /// Advances to the node that ere returns for the current node.
    /// </summary>
    internal static void dgq(auto_any_base* cur, go* __unnamed001) {
        *(int*)cur = (int)ere((_Rb_tree_node_base*)(*(int*)cur));
    }
    
    /// <summary>
    /// The element is read from 16 bytes past the node's address.
    /// </summary>
    internal static gq* dgr(auto_any_base* cur, go* __unnamed001) {
        return (gq*)(*(int*)cur + 16);
    }
    
    /// <summary>
    /// Vector cursor setup: stores the range address as the current position, which dgw, dgx and
    /// dgy then compare, step and dereference.
    /// </summary>
    internal static gr* dgt(gr* self, ee* range, gm* __unnamed001) {
        *(int*)self = (int)range;
        return self;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool dgw(auto_any_base* cur, auto_any_base* end, gs* __unnamed002) {
        return *(int*)cur == *(int*)end;
    }
    
    /// <summary>
    /// Steps the position by one 4-byte element.
    /// </summary>
    internal static void dgx(auto_any_base* cur, gs* __unnamed001) {
        *(int*)cur = *(int*)cur + 4;
    }
    
    internal static gj* dgy(auto_any_base* cur, gs* __unnamed001) {
        return (gj*)(*(int*)cur);
    }
    
    internal static gj* dhd(gj* __first, gj* __last, gj* __result, gh* __alloc) {
        return dhf(__first, __last, __result, __alloc);
    }
    
    /// <summary>
    /// Backward copy like ddv, for gj elements, copying each through dhb; it returns the start of
    /// the filled destination.
    /// </summary>
    internal static gj* dhe(gj* _First, gj* _Last, gj* _Dest, random_access_iterator_tag __unnamed003, _Nonscalar_ptr_iterator_tag __unnamed004, _Range_checked_iterator_tag __unnamed005) {
        while (_Last != _First) {
            _Last = (gj*)((byte*)_Last - 4);
            _Dest = (gj*)((byte*)_Dest - 4);
            dhb(_Dest, _Last);
        }
        return _Dest;
    }
    
    /// <summary>
    /// Passes the WString at offset 24 to coo.
    /// </summary>
    internal static void djm(UnitDefinition* self) {
        coo((WString*)((byte*)self + 24));
    }
    
    /// <summary>
    /// True when the lhs symbol's name sorts after the rhs name; it compares through esz, then etd,
    /// then cqa for each side.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool dlr(bp* lhs, bp* rhs) {
        return mdlString_lexicographicCompareW(cqa((bd*)etd(esz(lhs))), cqa((bd*)etd(esz(rhs)))) > 0;
    }
    
    /// <summary>
    /// Bumps the count stored at offset 4 and returns the new value, so the first call on a zero
    /// count returns 1.
    /// </summary>
    internal static uint duz(ViewportHostIDropTarget* self) {
        int* refCount = (int*)((byte*)self + 4);
        *refCount = *refCount + 1;
        return (uint)*refCount;
    }
    
    /// <summary>
    /// The four drop-target callbacks resolve the ViewportHost held in the handle slot at offset 8
    /// and pass their arguments and result straight through.
    /// </summary>
    internal static int dvb(ViewportHostIDropTarget* self, IDataObject* dataObject, uint keyState, _POINTL point, uint* effect) {
        return dvh((hc*)((byte*)self + 8)).OleDragEnter(dataObject, keyState, point, effect);
    }
    
    internal static int dvc(ViewportHostIDropTarget* self, uint keyState, _POINTL point, uint* effect) {
        return dvh((hc*)((byte*)self + 8)).OleDragOver(keyState, point, effect);
    }
    
    internal static int dvd(ViewportHostIDropTarget* self) {
        return dvh((hc*)((byte*)self + 8)).OleDragLeave();
    }
    
    internal static int dve(ViewportHostIDropTarget* self, IDataObject* dataObject, uint keyState, _POINTL point, uint* effect) {
        return dvh((hc*)((byte*)self + 8)).OleDrop(dataObject, keyState, point, effect);
    }
    
    /// <summary>
    /// Pins no memory; it allocates a normal GCHandle so native code can keep the host alive, and
    /// stores its int form in the first word. dvg must free it later.
    /// </summary>
    internal static hc* dvf(hc* self, ViewportHost host) {
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(host));
        *(int*)self = (int)handle.ToPointer();
        return self;
    }
    
    /// <summary>
    /// Frees the host handle and zeroes the slot; dvh must not be called afterwards.
    /// </summary>
    [DebuggerStepThrough]
    internal static void dvg(hc* self) {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)self));
        handle.Free();
        *(int*)self = 0;
    }
    
    internal static ViewportHost dvh(hc* self) {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)self));
        return (ViewportHost)handle.Target;
    }
    
    /// <summary>
    /// Listener defaults: uint.MaxValue from dxn and false from dxo.
    /// </summary>
    internal static uint dxn(GlyphViewportLayoutListener* self, TextString* textString) {
        return uint.MaxValue;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool dxo(GlyphViewportLayoutListener* self) {
        return false;
    }
    
    /// <summary>
    /// Builds a square rectangle at the origin whose width and height are both the int at offset
    /// 1256.
    /// </summary>
    internal static void dxs(GlyphViewport* self, BSIRect* rect) {
        int size = *(int*)((byte*)self + 1256);
        evq(rect, 0, 0, size, size);
    }
    
    /// <summary>
    /// The window and device context handles are read from offsets 1248 and 1252.
    /// </summary>
    internal static HWND__* dxt(GlyphViewport* self) {
        return (HWND__*)(*(int*)((byte*)self + 1248));
    }
    
    internal static HDC__* dxu(GlyphViewport* self) {
        return (HDC__*)(*(int*)((byte*)self + 1252));
    }
    
    internal static AntiAliasPref dxv(GlyphViewport* self) {
        return AntiAliasPref.Off;
    }
    
    internal static AntiAliasPref dxw(GlyphViewport* self) {
        return AntiAliasPref.On;
    }
    
    /// <summary>
    /// Fills the first three color bytes with 255 and reports success.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool dxx(GlyphViewport* self, RgbColorDef* color) {
        *((byte*)color + 2) = 255;
        *((byte*)color + 1) = 255;
        *(byte*)color = 255;
        return true;
    }
    
    internal static void dya(TextStringProperties* self) {
        cos((RefCountedBase*)self);
    }
    
    internal static void dyb(DrawContext* self) {
        ewd((ViewContext*)self);
    }
    
    /// <summary>
    /// True only when all three leading words are nonzero; any zero word gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool dye(AutoSelectObjectHelper* self) {
        return *(int*)self != 0 && *(int*)((byte*)self + 4) != 0 && *(int*)((byte*)self + 8) != 0;
    }
    
    /// <summary>
    /// Swaps the two bytes: 0x1234 becomes 0x3412.
    /// </summary>
    internal static ushort dyf(ushort val) {
        return (ushort)(((byte)val << 8) | (byte)(val >> 8));
    }
    
    internal static short dyf(short val) {
        return (short)dyf((ushort)val);
    }
    
    /// <summary>
    /// Swaps each 16-bit half and exchanges the halves, so 0x11223344 becomes 0x44332211.
    /// </summary>
    internal static uint dyf(uint val) {
        return dyf((ushort)(val >> 16)) | (uint)dyf((ushort)val) << 16;
    }
    
    /// <summary>
    /// True if the dllmain reason is unset (uint.MaxValue) or the vcclrit reason is set; otherwise
    /// true for any reason except 0 and 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool dyj() {
        if (__native_dllmain_reason == uint.MaxValue) {
            return true;
        }
        if (__native_vcclrit_reason != uint.MaxValue) {
            return true;
        }
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }
    
    internal static int dyk(void* cookie) {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool dyn() {
        // True when dyl holds and ckw is clear, or when dym holds, cky is clear and startup is
        // still uninitialized.
        return (dyl() && !ckw) || (dym() && !cky && __native_startup_state == __enative_startup_state.__uninitialized);
    }
    
    /// <summary>
    /// These one-line helpers reset the shared startup flags and progress states to their initial
    /// values.
    /// </summary>
    internal static void dyp() {
        cko = 0;
    }
    
    internal static void dyq() {
        cke = 0;
    }
    
    internal static void dyr() {
        ckj = false;
    }
    
    internal static void dys() {
        ckr = d.Progress.State.NotStarted;
    }
    
    internal static void dyt() {
        ckm = d.Progress.State.NotStarted;
    }
    
    internal static void dyu() {
        cku = d.Progress.State.NotStarted;
    }
    
    internal static void dyv() {
        ckh = d.Progress.State.NotStarted;
    }
    
    /// <summary>
    /// Records the failure message for this phase in the handle slot before calling dyo, so a
    /// failure there reports this text.
    /// </summary>
    internal static void dyx(d.LanguageSupport* self) {
        dzn((hg*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        dyo();
    }
    
    /// <summary>
    /// Sets the phase message, then registers dzg through exg.
    /// </summary>
    [DebuggerStepThrough]
    internal static void dzb(d.LanguageSupport* self) {
        dzn((hg*)self, "The C++ module failed to load during registration for the unload events.\n");
        exg(new EventHandler(dzg));
    }
    
    internal static void dzd() {
        _app_exit_callback();
    }
    
    /// <summary>
    /// Runs the exit callback and clears ckw. Only when clc is set does it call _cexit, return
    /// startup to uninitialized and clear clc; cky is cleared in both cases.
    /// </summary>
    internal static int dze(void* cookie) {
        _exit_callback();
        ckw = false;
        if (clc) {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            clc = false;
        }
        cky = false;
        return 0;
    }
    
    /// <summary>
    /// Runs its body at most once: it needs cko nonzero, and the exchange lets only the first
    /// caller see cke as 0. The counter ckz is decremented, and dzf runs only when this brings it
    /// to zero.
    /// </summary>
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void dzg(object source, EventArgs arguments) {
        if (cko != 0 && Interlocked.Exchange(ref cke, 1) == 0) {
            bool lastDomain = Interlocked.Decrement(ref ckz) == 0;
            _app_exit_callback();
            if (lastDomain) {
                dzf();
            }
        }
    }
    
    /// <summary>
    /// Undoes one registration: decrements ckz, runs the app exit callback and calls dzf at zero.
    /// Any new exception is passed to exf together with the original one.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void dzh(d.LanguageSupport* self, Exception innerException) {
        try {
            bool lastDomain = Interlocked.Decrement(ref ckz) == 0;
            dzd();
            if (lastDomain) {
                dzf();
            }
        } catch (Exception exception) {
            exf(innerException, exception);
        } catch {
            exf(innerException, null);
        }
    }
    
    /// <summary>
    /// The message slot is set before each phase so a failure reports the right text.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal static void dzi(d.LanguageSupport* self) {
        bool registered = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try {
            dzn((hg*)self, "The C++ module failed to load.\n");
            // The increment sits in a constrained finally block, so it and the flag are set
            // together; the catch blocks then decrement only after the count was raised.
            RuntimeHelpers.PrepareConstrainedRegions();
            try {
            } finally {
                Interlocked.Increment(ref ckz);
                registered = true;
            }
            // Runs the main initialization after the count is raised.
            dzc(self);
        } catch (Exception exception) {
            if (registered) {
                dzh(self, exception);
            }
            // Reports whatever message was stored last, which names the phase that failed.
            exd(dzo((hg*)self), exception);
        } catch {
            if (registered) {
                dzh(self, null);
            }
            exd(dzo((hg*)self), (Exception)null);
        }
    }
    
    internal static d.LanguageSupport* dzj(d.LanguageSupport* self) {
        dzl((hg*)self);
        return self;
    }
    
    internal static void dzk(d.LanguageSupport* self) {
        dzm((hg*)self);
    }
    
    /// <summary>
    /// Allocates an empty handle; dzn fills it in later, dzo reads it and dzm frees it.
    /// </summary>
    [DebuggerStepThrough]
    internal static hg* dzl(hg* self) {
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(int*)self = (int)handle.ToPointer();
        return self;
    }
    
    [DebuggerStepThrough]
    internal static void dzm(hg* self) {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)self));
        handle.Free();
        *(int*)self = 0;
    }
    
    [DebuggerStepThrough]
    internal static hg* dzn(hg* self, string message) {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)self));
        handle.Target = message;
        return self;
    }
    
    internal static string dzo(hg* self) {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)self));
        return (string)handle.Target;
    }
    
    /// <summary>
    /// Returns the handle held in cll as a boxed GCHandle, or null when none is stored.
    /// </summary>
    [DebuggerStepThrough]
    internal static ValueType dzq() {
        if (cll != null) {
            return GCHandle.FromIntPtr(new IntPtr(cll));
        }
        return null;
    }
    
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool dzu() {
        return dzs() != null;
    }
    
    /// <summary>
    /// Acquire side of a reference count. On first use (no object per dzu) it clears cll, gives a
    /// new object to dzr and resets clm to 0. Every call then adds 1 to clm, so each call needs a
    /// matching dzx.
    /// </summary>
    [DebuggerStepThrough]
    internal static void dzv() {
        if (!dzu()) {
            object domainObject = new object();
            cll = null;
            dzr(domainObject);
            clm = 0;
        }
        clm = clm + 1;
    }
    
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool dzw() {
        dzv();
        return dzu();
    }
    
    /// <summary>
    /// Release side: when clm drops to zero, dzt runs.
    /// </summary>
    [DebuggerStepThrough]
    internal static void dzx() {
        clm = clm - 1;
        if (clm == 0) {
            dzt();
        }
    }
    
    /// <summary>
    /// Allocates 128 bytes, room for 32 four-byte entries, and stores the encoded pointer as both
    /// begin and end, so the list starts empty. It returns 1 only if dzw succeeded.
    /// </summary>
    [DebuggerStepThrough]
    internal static int _initatexit_m() {
        int result = 0;
        if (dzw()) {
            IntPtr buffer = Marshal.AllocHGlobal(128);
            clj = (delegate*<void>*)_encode_pointer(buffer.ToPointer());
            clk = clj;
            cli = 32u;
            result = 1;
        }
        return result;
    }
    
    /// <summary>
    /// Same setup for the app-domain exit list, but it returns 1 even when dzw fails and nothing is
    /// allocated.
    /// </summary>
    [DebuggerStepThrough]
    internal static int _initatexit_app_domain() {
        if (dzw()) {
            IntPtr buffer = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(buffer.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }
    
    [DebuggerStepThrough]
    internal static ModuleHandle dzy() {
        return typeof(d.ThisModule).Module.ModuleHandle;
    }
    
    /// <summary>
    /// Resolves the value as a method token within this module and returns that method's native
    /// entry point.
    /// </summary>
    [DebuggerStepThrough]
    internal static delegate*<void*> dzz(delegate*<void*> methodToken) {
        ModuleHandle module = dzy();
        RuntimeMethodHandle method = module.ResolveMethodHandle((int)(void*)methodToken);
        IntPtr functionPointer = method.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
    
    [DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void delete(void* p0);
    
    /// <summary>
    /// Called by the array release helpers with a start pointer and a byte count.
    /// </summary>
    [DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ean(void* p0, uint p1);
    
    [DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern _Rb_tree_node_base* ere(_Rb_tree_node_base* p0);
    
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern DgnFontNamedSymbol* esz(bp* p0);
    
    [DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int mdlString_lexicographicCompareW(char* p0, char* p1);
    
    [DllImport("", CallingConvention=CallingConvention.ThisCall, EntryPoint="", SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern WString* etd(DgnFontNamedSymbol* p0);
    
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void evq(BSIRect* p0, int p1, int p2, int p3, int p4);
    
    [DllImport("", CallingConvention=CallingConvention.ThisCall, EntryPoint="", SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ewd(ViewContext* p0);
    
    [DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void exd(string p0, Exception p1);
    
    [DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void exd(string p0);
    
    [DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void exf(Exception p0, Exception p1);
    
    [DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void exg(EventHandler p0);
    
    [DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _cexit();
    
    [DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* _encode_pointer(void* p0);
    
    /// <summary>
    /// Once-flag that dzg exchanges to 1, so its body runs once.
    /// </summary>
    [FixedAddressValueType]
    internal static int cke;
    
    [FixedAddressValueType]
    internal static d.Progress.State ckh;
    
    [FixedAddressValueType]
    internal static bool ckj;
    
    [FixedAddressValueType]
    internal static d.Progress.State ckm;
    
    /// <summary>
    /// Must be nonzero for dzg to do anything; dyp resets it to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int cko;
    
    [FixedAddressValueType]
    internal static d.Progress.State ckr;
    
    [FixedAddressValueType]
    internal static d.Progress.State cku;
    
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;
    
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    
    /// <summary>
    /// Int form of a GCHandle, read by dzq; dzv clears it before creating a new object.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* cll;
    
    /// <summary>
    /// Count of dzv calls not yet matched by dzx.
    /// </summary>
    [FixedAddressValueType]
    internal static int clm;
}
