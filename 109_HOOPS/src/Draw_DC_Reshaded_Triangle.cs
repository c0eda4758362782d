/// <summary>
/// Wraps a native reshaded-triangle drawing callback so managed code can create it, call it and
/// override its drawing. Each public constructor builds and owns a native object, then
/// SwigDirectorConnect uses reflection to check whether a subclass overrides
/// draw_dc_reshaded_triangle. If one does, native code gets a delegate that routes its drawing
/// calls back into that override. Dispose and the finalizer share the handle and the ownership
/// flag, and together they delete an owned native object at most once.
/// </summary>
public class Draw_DC_Reshaded_Triangle : System.IDisposable {
    /// <summary>
    /// Native pointer tied to this wrapper so the wrapper stays reachable during an interop call;
    /// it becomes zero after Dispose.
    /// </summary>
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True only when this wrapper must delete the native object; the internal constructor lets
    /// callers pass false for objects owned elsewhere.
    /// </summary>
    protected bool swigCMemOwn;
    /// <summary>
    /// Keeps the callback handed to native code reachable for as long as this wrapper lives; it
    /// stays null when no subclass override is found.
    /// </summary>
    private SwigDelegateDraw_DC_Reshaded_Triangle_0 swigDelegate0;
    internal Draw_DC_Reshaded_Triangle(nint cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static System.Runtime.InteropServices.HandleRef getCPtr(Draw_DC_Reshaded_Triangle obj) {
        // A null wrapper maps to a zero handle, so native code receives a null pointer instead of
        // the call throwing.
        return ((obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr);
    }

    ~Draw_DC_Reshaded_Triangle() {
        Dispose();
    }

    public virtual void Dispose() {
        // The lock orders an explicit Dispose against the finalizer. The flag is cleared before
        // the native delete, so a second call cannot delete twice. Once the handle is zero, later
        // calls only suppress finalization.
        lock(this) {
            if(swigCPtr.Handle != System.IntPtr.Zero) {
                if(swigCMemOwn) {
                    swigCMemOwn = false;
                    HICSPINVOKE.delete_Draw_DC_Reshaded_Triangle(swigCPtr);
                }
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
            System.GC.SuppressFinalize(this);
        }
    }

    public Draw_DC_Reshaded_Triangle(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Reshaded_Triangle__SWIG_0(key, name, data), true) {
      SwigDirectorConnect();
    }

    public Draw_DC_Reshaded_Triangle(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Reshaded_Triangle__SWIG_1(key, name), true) {
      SwigDirectorConnect();
    }

    public virtual void draw_dc_reshaded_triangle(HIC_Rendition nr, HIC_DC_Point[] points, HIC_RGBA[] colors, HIC_Plane[] planes, nint parameters, int param_width, int param_flags) {
      // An exact base instance uses the ordinary native entry. A subclass uses the explicit entry,
      // which runs the native base drawing, so an override that calls base does not loop back into
      // itself through the callback.
      if (GetType() == typeof(Draw_DC_Reshaded_Triangle))
        HICSPINVOKE.Draw_DC_Reshaded_Triangle_draw_dc_reshaded_triangle(swigCPtr, HIC_Rendition.getCPtr(nr), points, colors, planes, parameters, param_width, param_flags);
      else
        HICSPINVOKE.Draw_DC_Reshaded_Triangle_draw_dc_reshaded_triangleSwigExplicitDraw_DC_Reshaded_Triangle(swigCPtr, HIC_Rendition.getCPtr(nr), points, colors, planes, parameters, param_width, param_flags);
    }

    public string GetName() {
      return HICSPINVOKE.Draw_DC_Reshaded_Triangle_GetName(swigCPtr);
    }

    private void SwigDirectorConnect() {
      if (SwigDerivedClassHasMethod("draw_dc_reshaded_triangle", swigMethodTypes0))
        swigDelegate0 = new SwigDelegateDraw_DC_Reshaded_Triangle_0(SwigDirectordraw_dc_reshaded_triangle);
      // Registration runs on every public construction; passing null leaves native code with its
      // own drawing only.
      HICSPINVOKE.Draw_DC_Reshaded_Triangle_director_connect(swigCPtr, swigDelegate0);
    }

    private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
      System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
      // GetMethod returns the most derived declaration with these exact parameter types, so a
      // declaring type below this class means a subclass overrode the method.
      return (methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_DC_Reshaded_Triangle)));
    }

    private void SwigDirectordraw_dc_reshaded_triangle(nint nr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeConst=3)] HIC_DC_Point[] points, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeConst=3)] HIC_RGBA[] colors, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeConst=3)] HIC_Plane[] planes, nint parameters, int param_width, int param_flags) {
      // A zero rendition pointer becomes null. Any other pointer gets a non-owning wrapper, so
      // disposing that wrapper leaves the native rendition alive. SizeConst=3 marshals exactly
      // three points, colors and planes.
      draw_dc_reshaded_triangle((nr == System.IntPtr.Zero) ? null : new HIC_Rendition(nr, false), points, colors, planes, parameters, param_width, param_flags);
    }

    public delegate void SwigDelegateDraw_DC_Reshaded_Triangle_0(nint nr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeConst=3)] HIC_DC_Point[] points, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeConst=3)] HIC_RGBA[] colors, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeConst=3)] HIC_Plane[] planes, nint parameters, int param_width, int param_flags);
    /// <summary>
    /// The override lookup matches against this list, so it must track draw_dc_reshaded_triangle's
    /// parameter list exactly.
    /// </summary>
    private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(HIC_Rendition), typeof(HIC_DC_Point[]), typeof(HIC_RGBA[]), typeof(HIC_Plane[]), typeof(nint), typeof(int), typeof(int) };
}
