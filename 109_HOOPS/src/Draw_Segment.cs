/// <summary>
/// Wraps a native segment drawing callback whose draw method takes a rendition and segment
/// information. Constructors create and own the native object, then use reflection to register a
/// delegate when a subclass overrides draw_segment. Native calls then arrive through
/// SwigDirectordraw_segment, which wraps both pointers before calling the override. Dispose and the
/// finalizer delete an owned native object at most once.
/// </summary>
public class Draw_Segment : System.IDisposable {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// Set from the constructor argument; Dispose deletes the native object only while it is true.
    /// </summary>
    protected bool swigCMemOwn;
    /// <summary>
    /// Keeps the registered delegate reachable for native callbacks.
    /// </summary>
    private SwigDelegateDraw_Segment_0 swigDelegate0;
    internal Draw_Segment(nint cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static System.Runtime.InteropServices.HandleRef getCPtr(Draw_Segment obj) {
        // Null becomes a zero handle, which native code sees as a null pointer.
        return ((obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr);
    }

    ~Draw_Segment() {
        Dispose();
    }

    public virtual void Dispose() {
        // The lock plus clearing the flag first means a finalizer racing an explicit Dispose
        // cannot delete twice.
        lock(this) {
            if(swigCPtr.Handle != System.IntPtr.Zero) {
                if(swigCMemOwn) {
                    swigCMemOwn = false;
                    HICSPINVOKE.delete_Draw_Segment(swigCPtr);
                }
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
            System.GC.SuppressFinalize(this);
        }
    }

    public Draw_Segment(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_Segment__SWIG_0(key, name, data), true) {
      SwigDirectorConnect();
    }

    public Draw_Segment(int key, string name) : this(HICSPINVOKE.new_Draw_Segment__SWIG_1(key, name), true) {
      SwigDirectorConnect();
    }

    public virtual void draw_segment(HIC_Rendition nr, HIC_Segment_Info si) {
      // Subclasses use the explicit entry so an override calling base does not re-enter itself.
      if (GetType() == typeof(Draw_Segment))
        HICSPINVOKE.Draw_Segment_draw_segment(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Segment_Info.getCPtr(si));
      else
        HICSPINVOKE.Draw_Segment_draw_segmentSwigExplicitDraw_Segment(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Segment_Info.getCPtr(si));
    }

    public string GetName() {
      return HICSPINVOKE.Draw_Segment_GetName(swigCPtr);
    }

    private void SwigDirectorConnect() {
      if (SwigDerivedClassHasMethod("draw_segment", swigMethodTypes0))
        swigDelegate0 = new SwigDelegateDraw_Segment_0(SwigDirectordraw_segment);
      // Null is registered when there is no override.
      HICSPINVOKE.Draw_Segment_director_connect(swigCPtr, swigDelegate0);
    }

    private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
      System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
      // The override is detected when the declaring type derives from this class.
      return (methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_Segment)));
    }

    private void SwigDirectordraw_segment(nint nr, nint si) {
      // Each argument is handled separately: a zero pointer becomes null, and any other becomes a
      // non-owning wrapper that leaves the native data alive when disposed.
      draw_segment((nr == System.IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (si == System.IntPtr.Zero) ? null : new HIC_Segment_Info(si, false));
    }

    public delegate void SwigDelegateDraw_Segment_0(nint nr, nint si);
    /// <summary>
    /// Must match draw_segment's parameters exactly for the reflection lookup.
    /// </summary>
    private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(HIC_Rendition), typeof(HIC_Segment_Info) };
}
