/*
 * Wraps a native image-drawing object in a disposable C# class whose draw_3d_image can be
 * overridden. The public constructors create and own the native object. If reflection finds an
 * override, they register a delegate so native drawing calls reach it. Otherwise draw_3d_image
 * forwards its arguments' handles to native code.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_3D_Image : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Draw_3D_Image(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_3D_Image obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_3D_Image() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_3D_Image(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_3D_Image(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_3D_Image__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_3D_Image(int key, string name) : this(HICSPINVOKE.new_Draw_3D_Image__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void draw_3d_image(HIC_Rendition nr, HIC_Geometry image) {
    // For example, a subclass MyImage that calls base.draw_3d_image fails the exact type test and
    // takes the explicitly named entry point. A plain Draw_3D_Image takes the ordinary one.
    if (this.GetType() == typeof(Draw_3D_Image)) HICSPINVOKE.Draw_3D_Image_draw_3d_image(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(image)); else HICSPINVOKE.Draw_3D_Image_draw_3d_imageSwigExplicitDraw_3D_Image(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(image));
  }

  public string GetName() {
    string ret = HICSPINVOKE.Draw_3D_Image_GetName(swigCPtr);
    return ret;
  }

  public delegate void SwigDelegateDraw_3D_Image_0(IntPtr nr, IntPtr image);

  /// <summary>
  /// Referencing the delegate from a field keeps it alive as long as this wrapper, because the
  /// garbage collector does not track the copy given to native code.
  /// </summary>
  private SwigDelegateDraw_3D_Image_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("draw_3d_image", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_3D_Image_0(SwigDirectordraw_3d_image);
    HICSPINVOKE.Draw_3D_Image_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Returns false when draw_3d_image is declared only by Draw_3D_Image, since a type is not a
    // subclass of itself. Returns true when a subclass declares it.
    return this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(Draw_3D_Image));
  }

  private void SwigDirectordraw_3d_image(IntPtr nr, IntPtr image) {
    draw_3d_image((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (image == IntPtr.Zero) ? null : new HIC_Geometry(image, false));
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(HIC_Geometry) };
}
