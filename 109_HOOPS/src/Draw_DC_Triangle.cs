/// <summary>
/// Wraps a native triangle drawing callback that takes a rendition and an array of device points.
/// Constructors create and own the native object, then register a delegate only when a subclass
/// overrides draw_dc_triangle, so native drawing calls reach that override. Dispose and the
/// finalizer release an owned native object at most once.
/// </summary>
public class Draw_DC_Triangle : System.IDisposable {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// Cleared by Dispose before deletion; a false value makes Dispose skip native deletion.
    /// </summary>
    protected bool swigCMemOwn;
    /// <summary>
    /// Kept so the delegate outlives every native call into it.
    /// </summary>
    private SwigDelegateDraw_DC_Triangle_0 swigDelegate0;
    internal Draw_DC_Triangle(nint cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static System.Runtime.InteropServices.HandleRef getCPtr(Draw_DC_Triangle obj) {
        // Null becomes a zero handle.
        return ((obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr);
    }

    ~Draw_DC_Triangle() {
        Dispose();
    }

    public virtual void Dispose() {
        // Running Dispose a second time sees a zero handle and skips deletion.
        lock(this) {
            if(swigCPtr.Handle != System.IntPtr.Zero) {
                if(swigCMemOwn) {
                    swigCMemOwn = false;
                    HICSPINVOKE.delete_Draw_DC_Triangle(swigCPtr);
                }
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
            System.GC.SuppressFinalize(this);
        }
    }

    public Draw_DC_Triangle(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Triangle__SWIG_0(key, name, data), true) {
      SwigDirectorConnect();
    }

    public Draw_DC_Triangle(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Triangle__SWIG_1(key, name), true) {
      SwigDirectorConnect();
    }

    public virtual void draw_dc_triangle(HIC_Rendition nr, HIC_DC_Point[] points) {
      // Subclasses take the explicit entry so base calls from an override run native drawing
      // directly.
      if (GetType() == typeof(Draw_DC_Triangle))
        HICSPINVOKE.Draw_DC_Triangle_draw_dc_triangle(swigCPtr, HIC_Rendition.getCPtr(nr), points);
      else
        HICSPINVOKE.Draw_DC_Triangle_draw_dc_triangleSwigExplicitDraw_DC_Triangle(swigCPtr, HIC_Rendition.getCPtr(nr), points);
    }

    public string GetName() {
      return HICSPINVOKE.Draw_DC_Triangle_GetName(swigCPtr);
    }

    private void SwigDirectorConnect() {
      // With no override, null is registered.
      if (SwigDerivedClassHasMethod("draw_dc_triangle", swigMethodTypes0))
        swigDelegate0 = new SwigDelegateDraw_DC_Triangle_0(SwigDirectordraw_dc_triangle);
      HICSPINVOKE.Draw_DC_Triangle_director_connect(swigCPtr, swigDelegate0);
    }

    private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
      System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
      // A method declared in a derived class counts as an override.
      return (methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_DC_Triangle)));
    }

    private void SwigDirectordraw_dc_triangle(nint nr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeConst=3)] HIC_DC_Point[] points) {
      // The callback receives exactly three points because of SizeConst=3. A zero rendition
      // pointer becomes null, and any other becomes a non-owning wrapper.
      draw_dc_triangle((nr == System.IntPtr.Zero) ? null : new HIC_Rendition(nr, false), points);
    }

    public delegate void SwigDelegateDraw_DC_Triangle_0(nint nr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeConst=3)] HIC_DC_Point[] points);
    /// <summary>
    /// Must list draw_dc_triangle's two parameter types exactly for the override lookup.
    /// </summary>
    private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(HIC_Rendition), typeof(HIC_DC_Point[]) };
}
