/// <summary>
/// Wraps a native textured-polytriangle drawing callback whose draw method takes a count, raw
/// pointers and two parameter sets, the second one named alt. Public construction creates and owns
/// the native object. It then checks by reflection for a subclass override of
/// draw_dc_textured_polytriangle and, if there is one, registers a delegate so native drawing calls
/// reach it. Dispose and the finalizer share the handle and ownership flag, so the native object is
/// deleted at most once.
/// </summary>
public class Draw_DC_Textured_Polytriangle : System.IDisposable {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// Ownership flag that Dispose reads and clears; false means the native object belongs to
    /// someone else and is left alone.
    /// </summary>
    protected bool swigCMemOwn;
    /// <summary>
    /// Holding the delegate here keeps the function pointer given to native code valid for the
    /// wrapper's lifetime.
    /// </summary>
    private SwigDelegateDraw_DC_Textured_Polytriangle_0 swigDelegate0;
    internal Draw_DC_Textured_Polytriangle(nint cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static System.Runtime.InteropServices.HandleRef getCPtr(Draw_DC_Textured_Polytriangle obj) {
        // A null argument becomes a zero handle.
        return ((obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr);
    }

    ~Draw_DC_Textured_Polytriangle() {
        Dispose();
    }

    public virtual void Dispose() {
        // The flag is cleared before deletion and the handle is zeroed after it, so repeated or
        // concurrent calls delete at most once.
        lock(this) {
            if(swigCPtr.Handle != System.IntPtr.Zero) {
                if(swigCMemOwn) {
                    swigCMemOwn = false;
                    HICSPINVOKE.delete_Draw_DC_Textured_Polytriangle(swigCPtr);
                }
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// The native object is created first and owned (true), and only then is the director hooked
    /// up, because connecting needs a valid handle.
    /// </summary>
    public Draw_DC_Textured_Polytriangle(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_DC_Textured_Polytriangle__SWIG_0(key, name, data), true) {
      SwigDirectorConnect();
    }

    public Draw_DC_Textured_Polytriangle(int key, string name) : this(HICSPINVOKE.new_Draw_DC_Textured_Polytriangle__SWIG_1(key, name), true) {
      SwigDirectorConnect();
    }

    /// <summary>
    /// Every pointer, including parameters_alt, is forwarded unchanged, and the managed side never
    /// reads it.
    /// </summary>
    public virtual void draw_dc_textured_polytriangle(HIC_Rendition nr, int count, nint points, nint colors, nint planes, nint dplanes, nint worlds, nint dworlds, nint parameters, int param_width, int param_flags, nint parameters_alt, int param_alt_width, int param_alt_flags) {
      // Exact base instances call the ordinary entry. Subclasses call the explicit one, so base
      // calls from an override reach native drawing instead of recursing through the callback.
      if (GetType() == typeof(Draw_DC_Textured_Polytriangle))
        HICSPINVOKE.Draw_DC_Textured_Polytriangle_draw_dc_textured_polytriangle(swigCPtr, HIC_Rendition.getCPtr(nr), count, points, colors, planes, dplanes, worlds, dworlds, parameters, param_width, param_flags, parameters_alt, param_alt_width, param_alt_flags);
      else
        HICSPINVOKE.Draw_DC_Textured_Polytriangle_draw_dc_textured_polytriangleSwigExplicitDraw_DC_Textured_Polytriangle(swigCPtr, HIC_Rendition.getCPtr(nr), count, points, colors, planes, dplanes, worlds, dworlds, parameters, param_width, param_flags, parameters_alt, param_alt_width, param_alt_flags);
    }

    public string GetName() {
      return HICSPINVOKE.Draw_DC_Textured_Polytriangle_GetName(swigCPtr);
    }

    private void SwigDirectorConnect() {
      if (SwigDerivedClassHasMethod("draw_dc_textured_polytriangle", swigMethodTypes0))
        swigDelegate0 = new SwigDelegateDraw_DC_Textured_Polytriangle_0(SwigDirectordraw_dc_textured_polytriangle);
      // Called with null when there is no override, which keeps native code on its own
      // implementation.
      HICSPINVOKE.Draw_DC_Textured_Polytriangle_director_connect(swigCPtr, swigDelegate0);
    }

    private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
      System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
      // The reflected method's declaring type reveals whether a subclass supplied its own version.
      return (methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_DC_Textured_Polytriangle)));
    }

    private void SwigDirectordraw_dc_textured_polytriangle(nint nr, int count, nint points, nint colors, nint planes, nint dplanes, nint worlds, nint dworlds, nint parameters, int param_width, int param_flags, nint parameters_alt, int param_alt_width, int param_alt_flags) {
      // Native callback path: a zero rendition pointer becomes null, and any other becomes a
      // wrapper that does not own it, so disposing that wrapper leaves the rendition alive.
      draw_dc_textured_polytriangle((nr == System.IntPtr.Zero) ? null : new HIC_Rendition(nr, false), count, points, colors, planes, dplanes, worlds, dworlds, parameters, param_width, param_flags, parameters_alt, param_alt_width, param_alt_flags);
    }

    public delegate void SwigDelegateDraw_DC_Textured_Polytriangle_0(nint nr, int count, nint points, nint colors, nint planes, nint dplanes, nint worlds, nint dworlds, nint parameters, int param_width, int param_flags, nint parameters_alt, int param_alt_width, int param_alt_flags);
    /// <summary>
    /// Holds fourteen types in draw_dc_textured_polytriangle's parameter order, including the three
    /// alt parameters; any change to that signature must be mirrored here.
    /// </summary>
    private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(HIC_Rendition), typeof(int), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(nint), typeof(int), typeof(int), typeof(nint), typeof(int), typeof(int) };
}
