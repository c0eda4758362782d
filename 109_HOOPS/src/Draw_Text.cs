/// <summary>
/// Wraps a native text drawing callback whose draw method takes a rendition and text information.
/// Constructors create and own the native object, then register a delegate when a subclass
/// overrides draw_text, so native text drawing calls reach that override. Dispose and the finalizer
/// share the handle and ownership flag and delete an owned native object at most once.
/// </summary>
public class Draw_Text : System.IDisposable {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// When false, Dispose zeroes the handle without deleting the native object.
    /// </summary>
    protected bool swigCMemOwn;
    /// <summary>
    /// Keeps the callback delegate alive while native code holds it.
    /// </summary>
    private SwigDelegateDraw_Text_0 swigDelegate0;
    internal Draw_Text(nint cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static System.Runtime.InteropServices.HandleRef getCPtr(Draw_Text obj) {
        // A null wrapper becomes a zero handle.
        return ((obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr);
    }

    ~Draw_Text() {
        Dispose();
    }

    public virtual void Dispose() {
        // Clearing the ownership flag before deletion means a repeated call never deletes the same
        // native object twice.
        lock(this) {
            if(swigCPtr.Handle != System.IntPtr.Zero) {
                if(swigCMemOwn) {
                    swigCMemOwn = false;
                    HICSPINVOKE.delete_Draw_Text(swigCPtr);
                }
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
            System.GC.SuppressFinalize(this);
        }
    }

    public Draw_Text(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_Text__SWIG_0(key, name, data), true) {
      SwigDirectorConnect();
    }

    public Draw_Text(int key, string name) : this(HICSPINVOKE.new_Draw_Text__SWIG_1(key, name), true) {
      SwigDirectorConnect();
    }

    public virtual void draw_text(HIC_Rendition nr, HIC_Text_Info ti) {
      // Subclasses use the explicit entry, so a base call inside an override reaches native text
      // drawing.
      if (GetType() == typeof(Draw_Text))
        HICSPINVOKE.Draw_Text_draw_text(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Text_Info.getCPtr(ti));
      else
        HICSPINVOKE.Draw_Text_draw_textSwigExplicitDraw_Text(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Text_Info.getCPtr(ti));
    }

    public string GetName() {
      return HICSPINVOKE.Draw_Text_GetName(swigCPtr);
    }

    private void SwigDirectorConnect() {
      if (SwigDerivedClassHasMethod("draw_text", swigMethodTypes0))
        swigDelegate0 = new SwigDelegateDraw_Text_0(SwigDirectordraw_text);
      // Null is registered when there is no override.
      HICSPINVOKE.Draw_Text_director_connect(swigCPtr, swigDelegate0);
    }

    private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
      System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
      // A declaring type derived from this class marks an override.
      return (methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_Text)));
    }

    private void SwigDirectordraw_text(nint nr, nint ti) {
      // Zero pointers become null, and other pointers become non-owning wrappers that leave native
      // data alive when disposed.
      draw_text((nr == System.IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (ti == System.IntPtr.Zero) ? null : new HIC_Text_Info(ti, false));
    }

    public delegate void SwigDelegateDraw_Text_0(nint nr, nint ti);
    /// <summary>
    /// Must match draw_text's parameter types exactly for the lookup.
    /// </summary>
    private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(HIC_Rendition), typeof(HIC_Text_Info) };
}
