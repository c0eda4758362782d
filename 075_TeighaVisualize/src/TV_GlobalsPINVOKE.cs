/*
 * Declares the P/Invoke entry points of the native TV library used by the material definition,
 * array and id wrappers. It also keeps the per-thread exception slot those wrappers check after
 * each call. Native objects cross as HandleRef arguments and IntPtr results, enums as int, and
 * result codes by ref. SWIGPendingException holds one exception per thread: Set stores it, Pending
 * reports it, and Retrieve returns and clears it.
 */
namespace Teigha.Visualize {
  using Teigha.Visualize;

partial class TV_GlobalsPINVOKE {

  /// <summary>
  /// Each EntryPoint names the exported native symbol. The suffixes __SWIG_0 to __SWIG_3 match the
  /// OdTvMaterialDef constructors in order: no argument, copy, material id, inherited attribute.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_new_OdTvMaterialDef__SWIG_0")]
  public static extern global::System.IntPtr new_OdTvMaterialDef__SWIG_0();

  /// <summary>
  /// HandleRef keeps the managed wrapper reachable until the call returns, so its finalizer cannot
  /// delete the native object mid-call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_new_OdTvMaterialDef__SWIG_1")]
  public static extern global::System.IntPtr new_OdTvMaterialDef__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_new_OdTvMaterialDef__SWIG_2")]
  public static extern global::System.IntPtr new_OdTvMaterialDef__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_new_OdTvMaterialDef__SWIG_3")]
  public static extern global::System.IntPtr new_OdTvMaterialDef__SWIG_3(int jarg1);

  /// <summary>
  /// Returns a pointer that OdTvMaterialDef.Assign wraps without ownership.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDef_Assign")]
  public static extern global::System.IntPtr OdTvMaterialDef_Assign(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDef_IsEqual")]
  public static extern bool OdTvMaterialDef_IsEqual(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDef_IsNotEqual")]
  public static extern bool OdTvMaterialDef_IsNotEqual(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Returns the type as int, which the caller casts to MaterialType.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDef_getType")]
  public static extern int OdTvMaterialDef_getType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// getMaterial wraps the returned pointer with ownership.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDef_getMaterial")]
  public static extern global::System.IntPtr OdTvMaterialDef_getMaterial(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// jarg2 is passed by reference so native code can write the result code into the caller's
  /// OdTvResult.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDef_getInheritedMaterial__SWIG_0")]
  public static extern int OdTvMaterialDef_getInheritedMaterial__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, ref OdTvResult jarg2);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDef_getInheritedMaterial__SWIG_1")]
  public static extern int OdTvMaterialDef_getInheritedMaterial__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDef_setMaterial")]
  public static extern void OdTvMaterialDef_setMaterial(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDef_setDefault")]
  public static extern void OdTvMaterialDef_setDefault(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDef_setInheritedMaterial")]
  public static extern void OdTvMaterialDef_setInheritedMaterial(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Called only from OdTvMaterialDef.Dispose, once the ownership flag has been cleared under the
  /// lock.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_delete_OdTvMaterialDef")]
  public static extern void delete_OdTvMaterialDef(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Three array constructors: empty, copy from another array handle, and with an int capacity.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_new_OdTvMaterialDefArray__SWIG_0")]
  public static extern global::System.IntPtr new_OdTvMaterialDefArray__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_new_OdTvMaterialDefArray__SWIG_1")]
  public static extern global::System.IntPtr new_OdTvMaterialDefArray__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_new_OdTvMaterialDefArray__SWIG_2")]
  public static extern global::System.IntPtr new_OdTvMaterialDefArray__SWIG_2(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_Clear")]
  public static extern void OdTvMaterialDefArray_Clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_Add")]
  public static extern void OdTvMaterialDefArray_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Size and capacity come back as uint; the wrapper casts them to int for Count and Capacity.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_size")]
  public static extern uint OdTvMaterialDefArray_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_capacity")]
  public static extern uint OdTvMaterialDefArray_capacity(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_reserve")]
  public static extern void OdTvMaterialDefArray_reserve(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_resize")]
  public static extern void OdTvMaterialDefArray_resize(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// getitemcopy's pointer is wrapped with ownership, getitem's without.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_getitemcopy")]
  public static extern global::System.IntPtr OdTvMaterialDefArray_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_getitem")]
  public static extern global::System.IntPtr OdTvMaterialDefArray_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_setitem")]
  public static extern void OdTvMaterialDefArray_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_AddRange")]
  public static extern void OdTvMaterialDefArray_AddRange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Returns a new native array, or zero, which GetRange turns into null.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_GetRange")]
  public static extern global::System.IntPtr OdTvMaterialDefArray_GetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_Insert")]
  public static extern void OdTvMaterialDefArray_Insert(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_InsertRange")]
  public static extern void OdTvMaterialDefArray_InsertRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_RemoveAt")]
  public static extern void OdTvMaterialDefArray_RemoveAt(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_RemoveRange")]
  public static extern void OdTvMaterialDefArray_RemoveRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes no array handle, only the element and the count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_Repeat")]
  public static extern global::System.IntPtr OdTvMaterialDefArray_Repeat(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_Reverse__SWIG_0")]
  public static extern void OdTvMaterialDefArray_Reverse__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_Reverse__SWIG_1")]
  public static extern void OdTvMaterialDefArray_Reverse__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_SetRange")]
  public static extern void OdTvMaterialDefArray_SetRange(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_Contains")]
  public static extern bool OdTvMaterialDefArray_Contains(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_IndexOf")]
  public static extern int OdTvMaterialDefArray_IndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_LastIndexOf")]
  public static extern int OdTvMaterialDefArray_LastIndexOf(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialDefArray_Remove")]
  public static extern bool OdTvMaterialDefArray_Remove(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Called only from OdTvMaterialDefArray.Dispose.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_delete_OdTvMaterialDefArray")]
  public static extern void delete_OdTvMaterialDefArray(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Converts a material id pointer to its base pointer, which OdTvMaterialId passes to the OdTvId
  /// constructor. It takes and returns a raw IntPtr because no wrapper exists yet at that point.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialId_SWIGUpcast")]
  public static extern global::System.IntPtr OdTvMaterialId_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Three openObject variants: mode with result code, mode alone, and neither. Each returns a
  /// pointer that may be zero.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialId_openObject__SWIG_0")]
  public static extern global::System.IntPtr OdTvMaterialId_openObject__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, ref OdTvResult jarg3);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialId_openObject__SWIG_1")]
  public static extern global::System.IntPtr OdTvMaterialId_openObject__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_OdTvMaterialId_openObject__SWIG_2")]
  public static extern global::System.IntPtr OdTvMaterialId_openObject__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_new_OdTvMaterialId")]
  public static extern global::System.IntPtr new_OdTvMaterialId();

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_delete_OdTvMaterialId")]
  public static extern void delete_OdTvMaterialId(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Sets and reads a boolean pending flag through native entry points. The wrapper classes check
  /// the managed SWIGPendingException.Pending instead.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_SWIGPendingException_Pending_set")]
  public static extern void SWIGPendingException_Pending_set(bool jarg1);

  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="CSharp_SWIGPendingException_Pending_get")]
  public static extern bool SWIGPendingException_Pending_get();

  /// <summary>
  /// Hands native code one delegate per exception kind plus a string encoder. Arguments bind by
  /// position, so this order must match the native signature.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="SWIGRegisterExceptionCallbacks_TV")]
  public static extern void SWIGRegisterExceptionCallbacks_TV(
    global::System.Delegate applicationCallback,
    global::System.Delegate arithmeticCallback,
    global::System.Delegate divideByZeroCallback,
    global::System.Delegate indexOutOfRangeCallback,
    global::System.Delegate invalidCastCallback,
    global::System.Delegate invalidOperationCallback,
    global::System.Delegate ioCallback,
    global::System.Delegate nullReferenceCallback,
    global::System.Delegate outOfMemoryCallback,
    global::System.Delegate overflowCallback,
    global::System.Delegate systemExceptionCallback,
    global::System.Delegate argumentCallback,
    global::System.Delegate argumentNullCallback,
    global::System.Delegate argumentOutOfRangeCallback,
    global::System.Delegate charSetEncoder
);

  /// <summary>
  /// Passes a managed string together with an encoder delegate to native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TV", EntryPoint="SWIGStringDelegate_TV")]
  public static extern void SWIGStringDelegate_TV(
    string message,
    global::System.Delegate encoder
);


  /// <summary>
  /// An explicit static constructor, even an empty one, keeps the class from being marked
  /// beforefieldinit, so type initialization runs exactly at first access.
  /// </summary>
  static TV_GlobalsPINVOKE() {
  }

  /// <summary>
  /// Holds an exception from a native call until the wrapper that made the call rethrows it.
  /// </summary>
  internal class SWIGPendingException {
    public static bool Pending {
      get {
        // Pending is just a null test on the current thread's slot.
        bool pending = SWIGPendingException.pendingException != null;
        return pending;
      }
    }

    public static void Set(global::System.Exception e) {

      // Overwrites any exception already stored and not yet retrieved.
      SWIGPendingException.pendingException = e;
    }

    public static global::System.Exception Retrieve() {

      global::System.Exception e = null;

      // Reading and clearing together make the Pending-then-Retrieve pattern throw each stored
      // exception once. The slot is then empty for this thread's next native call.
      e = SWIGPendingException.pendingException;
      SWIGPendingException.pendingException = null;

      return e;
    }

    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an exception set on one thread is never seen
    /// by another. The null initializer runs only for the first thread, but null is the default on
    /// every thread anyway.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
  }

}

}
