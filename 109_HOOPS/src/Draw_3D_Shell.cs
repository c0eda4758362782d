/*
 * Pairs a managed object with a native counterpart created through HICSPINVOKE and releases that
 * counterpart only if this wrapper owns it. Calls to draw_3d_shell go down to native code. Native
 * code can call up into a subclass override through a delegate that each public constructor
 * connects.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Shell : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal Draw_3D_Shell(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_3D_Shell obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Shell(){  
    Dispose();  
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // A wrapper created without ownership only has its handle zeroed; the native object is
        // left for its owner.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Shell(swigCPtr);
        }
        // After this, swigCPtr.Handle is zero, so later Dispose calls skip straight to
        // SuppressFinalize.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_3D_Shell(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Shell__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Shell(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Shell__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_shell(HIC_Rendition nr, HIC_Geometry phon) {
    // The plain class uses the normal entry and a subclass uses the Explicit entry, which is also
    // what base.draw_3d_shell reaches from inside an override.
    if (GetType() == typeof(Draw_3D_Shell))
      HICSPINVOKE.Draw_3D_Shell_draw_3d_shell(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(phon));
    else
      HICSPINVOKE.Draw_3D_Shell_draw_3d_shellSwigExplicitDraw_3D_Shell(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(phon));
  }

  public string GetName() {
    return HICSPINVOKE.Draw_3D_Shell_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_3d_shell", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Shell_0(SwigDirectordraw_3d_shell);
    HICSPINVOKE.Draw_3D_Shell_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // DeclaringType names the class that wrote the method body, so an override in a class MyShell
    // : Draw_3D_Shell makes this true.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_3D_Shell));
    return hasDerivedMethod;
  }

  private void SwigDirectordraw_3d_shell(IntPtr nr, IntPtr phon) {
    // Called from native code with raw pointers; each becomes a non-owning wrapper, or null when
    // zero, before the virtual method runs.
    draw_3d_shell((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (phon == IntPtr.Zero) ? null : new HIC_Geometry(phon, false));
  }

  public delegate void SwigDelegateDraw_3D_Shell_0(IntPtr nr, IntPtr phon);

  private SwigDelegateDraw_3D_Shell_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
