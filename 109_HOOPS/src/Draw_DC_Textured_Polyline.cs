/// <summary>
/// Wraps a native textured-polyline drawing callback whose draw method takes a count and raw
/// pointers rather than managed arrays. Construction creates and owns the native object. It then
/// registers a delegate if a subclass overrides draw_dc_textured_polyline, so native drawing calls
/// reach the managed override. Dispose, which the finalizer also reaches, deletes an owned native
/// object at most once and zeroes the handle.
/// </summary>
public class Draw_DC_Textured_Polyline : System.IDisposable {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// Decides whether Dispose deletes the native object; wrappers made through the internal
    /// constructor with false never delete it.
    /// </summary>
    protected bool swigCMemOwn;
    /// <summary>
    /// Held in a field so the delegate is not collected while native code may still call it.
    /// </summary>
    private SwigDelegateDraw_DC_Textured_Polyline_0 swigDelegate0;
    internal Draw_DC_Textured_Polyline(nint cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static System.Runtime.InteropServices.HandleRef getCPtr(Draw_DC_Textured_Polyline obj) {
        // Null maps to a zero handle rather than an exception.
        return ((obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr);
    }

    ~Draw_DC_Textured_Polyline() {
        Dispose();
    }

    public virtual void Dispose() {
        // For example, if Dispose runs twice on an owned wrapper, the first call deletes and
        // zeroes the handle, and the second finds zero and only suppresses finalization.
        lock(this) {
            if(swigCPtr.Handle != System.IntPtr.Zero) {
                if(swigCMemOwn) {
                    swigCMemOwn = false;
                    HICSPINVOKE.delete_Draw_DC_Textured_Polyline(swigCPtr);
                }
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Both public constructors pass true for ownership and differ only in whether a byte array is
    /// forwarded to native creation.
    /// </summary>
    public Draw_DC_Textured_Polyline(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Textured_Polyline__SWIG_0(key, name, data), true) {
      SwigDirectorConnect();
    }

    public Draw_DC_Textured_Polyline(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Textured_Polyline__SWIG_1(key, name), true) {
      SwigDirectorConnect();
    }

    /// <summary>
    /// The pointer arguments pass through unconverted, so no managed copy or bounds check is made
    /// on them.
    /// </summary>
    public virtual void draw_dc_textured_polyline(HIC_Rendition nr, int count, nint points, nint colors, nint planes, nint dplanes, nint worlds, nint dworlds, nint parameters, int param_width, int param_flags) {
      // A subclass takes the explicit native entry, which runs the base drawing directly instead
      // of dispatching back into the managed override.
      if (GetType() == typeof(Draw_DC_Textured_Polyline))
        HICSPINVOKE.Draw_DC_Textured_Polyline_draw_dc_textured_polyline(swigCPtr, HIC_Rendition.getCPtr(nr), count, points, colors, planes, dplanes, worlds, dworlds, parameters, param_width, param_flags);
      else
        HICSPINVOKE.Draw_DC_Textured_Polyline_draw_dc_textured_polylineSwigExplicitDraw_DC_Textured_Polyline(swigCPtr, HIC_Rendition.getCPtr(nr), count, points, colors, planes, dplanes, worlds, dworlds, parameters, param_width, param_flags);
    }

    public string GetName() {
      return HICSPINVOKE.Draw_DC_Textured_Polyline_GetName(swigCPtr);
    }

    private void SwigDirectorConnect() {
      if (SwigDerivedClassHasMethod("draw_dc_textured_polyline", swigMethodTypes0))
        swigDelegate0 = new SwigDelegateDraw_DC_Textured_Polyline_0(SwigDirectordraw_dc_textured_polyline);
      // A null delegate is registered when no override exists.
      HICSPINVOKE.Draw_DC_Textured_Polyline_director_connect(swigCPtr, swigDelegate0);
    }

    private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
      System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
      // Returns true only when the matching method is declared in a class derived from this one.
      return (methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_DC_Textured_Polyline)));
    }

    private void SwigDirectordraw_dc_textured_polyline(nint nr, int count, nint points, nint colors, nint planes, nint dplanes, nint worlds, nint dworlds, nint parameters, int param_width, int param_flags) {
      // Only the rendition pointer is wrapped, and without ownership; the other pointers are
      // forwarded as they arrive.
      draw_dc_textured_polyline((nr == System.IntPtr.Zero) ? null : new HIC_Rendition(nr, false), count, points, colors, planes, dplanes, worlds, dworlds, parameters, param_width, param_flags);
    }

    public delegate void SwigDelegateDraw_DC_Textured_Polyline_0(nint nr, int count, nint points, nint colors, nint planes, nint dplanes, nint worlds, nint dworlds, nint parameters, int param_width, int param_flags);
    /// <summary>
    /// Lists the eleven parameter types of draw_dc_textured_polyline in order; the override lookup
    /// requires an exact match.
    /// </summary>
    private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(HIC_Rendition), typeof(int), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(int), typeof(int) };
}
