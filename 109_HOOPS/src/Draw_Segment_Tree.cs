/// <summary>
/// Wraps a native segment-tree drawing callback whose draw method takes a rendition and segment
/// information. Constructors create and own the native object, then register a delegate if a
/// subclass overrides draw_segment_tree, so native drawing calls reach the managed override.
/// Dispose and the finalizer share the handle and ownership flag, so an owned native object is
/// deleted only once.
/// </summary>
public class Draw_Segment_Tree : System.IDisposable {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// Dispose deletes the native object only while this is true.
    /// </summary>
    protected bool swigCMemOwn;
    /// <summary>
    /// Stays null unless an override was found, and holds the delegate reachable otherwise.
    /// </summary>
    private SwigDelegateDraw_Segment_Tree_0 swigDelegate0;
    internal Draw_Segment_Tree(nint cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static System.Runtime.InteropServices.HandleRef getCPtr(Draw_Segment_Tree obj) {
        // Null maps to a zero handle.
        return ((obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr);
    }

    ~Draw_Segment_Tree() {
        Dispose();
    }

    public virtual void Dispose() {
        // After the first call the handle is zero, so later calls do nothing but suppress
        // finalization.
        lock(this) {
            if(swigCPtr.Handle != System.IntPtr.Zero) {
                if(swigCMemOwn) {
                    swigCMemOwn = false;
                    HICSPINVOKE.delete_Draw_Segment_Tree(swigCPtr);
                }
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
            System.GC.SuppressFinalize(this);
        }
    }

    public Draw_Segment_Tree(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_Segment_Tree__SWIG_0(key, name, data), true) {
      SwigDirectorConnect();
    }

    public Draw_Segment_Tree(int key, string name) : this(HICSPINVOKE.new_Draw_Segment_Tree__SWIG_1(key, name), true) {
      SwigDirectorConnect();
    }

    public virtual void draw_segment_tree(HIC_Rendition nr, HIC_Segment_Info si) {
      // Forwards to the native entry with both arguments' handles; a null argument arrives as a
      // zero pointer.
      HICSPINVOKE.Draw_Segment_Tree_draw_segment_tree(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Segment_Info.getCPtr(si));
    }

    public string GetName() {
      return HICSPINVOKE.Draw_Segment_Tree_GetName(swigCPtr);
    }

    private void SwigDirectorConnect() {
      if (SwigDerivedClassHasMethod("draw_segment_tree", swigMethodTypes0))
        swigDelegate0 = new SwigDelegateDraw_Segment_Tree_0(SwigDirectordraw_segment_tree);
      // Passing null when there is no override keeps native code on its own drawing.
      HICSPINVOKE.Draw_Segment_Tree_director_connect(swigCPtr, swigDelegate0);
    }

    private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
      System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
      // True when a derived class declares the matching method.
      return (methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_Segment_Tree)));
    }

    private void SwigDirectordraw_segment_tree(nint nr, nint si) {
      // Each zero pointer becomes null, and each other pointer gets a wrapper that does not own
      // it.
      draw_segment_tree((nr == System.IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (si == System.IntPtr.Zero) ? null : new HIC_Segment_Info(si, false));
    }

    public delegate void SwigDelegateDraw_Segment_Tree_0(nint nr, nint si);
    /// <summary>
    /// Must mirror draw_segment_tree's parameter types exactly.
    /// </summary>
    private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(HIC_Rendition), typeof(HIC_Segment_Info) };
}
