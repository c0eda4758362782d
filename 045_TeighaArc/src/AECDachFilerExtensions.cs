/*
 * Provides static conversions between AECDimPoint.Group values, object ids, group strings and
 * class names. It also provides static routines that read and write an AECDimPoint through DWG or
 * DXF filers. Each method forwards to a CyneNix entry point and rethrows any exception left
 * pending there. An instance holds only a handle and an ownership flag, and Dispose deletes the
 * native object at most once.
 */
namespace Teigha.Arc {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECDachFilerExtensions : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from the constructor argument and cleared before the native delete, so that delete happens
  /// only once.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDachFilerExtensions(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDachFilerExtensions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDachFilerExtensions() {
    Dispose();
  }

  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          // Rechecked under the lock so that concurrent Dispose calls on one instance do not both
          // delete.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDachFilerExtensions(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public static AECDimPoint.Group toGroup(Teigha.TD.OdDbObjectId idEnt) {
    int ret = CyneNix.AECDachFilerExtensions_toGroup__SWIG_0(Teigha.TD.OdDbObjectId.getCPtr(idEnt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is cast straight to the enum. C# does not check the value, so a number
    // outside the declared members still comes back as an AECDimPoint.Group.
    return (AECDimPoint.Group)ret;
  }

  public static AECDimPoint.Group toGroup(string strGroup) {
    int ret = CyneNix.AECDachFilerExtensions_toGroup__SWIG_1(strGroup);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECDimPoint.Group)ret;
  }

  public static string toClassName(AECDimPoint.Group eGroup) {
    // The enum is passed as its int value, the reverse of the casts in toGroup.
    string ret = CyneNix.AECDachFilerExtensions_toClassName((int)eGroup);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void rdDimPoint3(AECDbDwgFiler pFiler, AECDimPoint rPoint) {
    // rPoint is filled in place through its native pointer and nothing is returned; the 3, 4 and 5
    // readers call separate native routines with identical arguments.
    CyneNix.AECDachFilerExtensions_rdDimPoint3(AECDbDwgFiler.getCPtr(pFiler), AECDimPoint.getCPtr(rPoint));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static void rdDimPoint4(AECDbDwgFiler pFiler, AECDimPoint rPoint) {
    CyneNix.AECDachFilerExtensions_rdDimPoint4(AECDbDwgFiler.getCPtr(pFiler), AECDimPoint.getCPtr(rPoint));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static void rdDimPoint5(AECDbDwgFiler pFiler, AECDimPoint rPoint) {
    CyneNix.AECDachFilerExtensions_rdDimPoint5(AECDbDwgFiler.getCPtr(pFiler), AECDimPoint.getCPtr(rPoint));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static void rdDimPoint3Dxf(Teigha.TD.OdDbDxfFiler pFiler, AECDimPoint rPoint) {
    // DXF counterpart of the readers; it takes an OdDbDxfFiler instead of an AECDbDwgFiler.
    CyneNix.AECDachFilerExtensions_rdDimPoint3Dxf(Teigha.TD.OdDbDxfFiler.getCPtr(pFiler), AECDimPoint.getCPtr(rPoint));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static void wrDimPoint(AECDbDwgFiler pFiler, AECDimPoint rPoint) {
    // Writes rPoint to a DWG filer; no DXF writer exists among these helpers.
    CyneNix.AECDachFilerExtensions_wrDimPoint(AECDbDwgFiler.getCPtr(pFiler), AECDimPoint.getCPtr(rPoint));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an owned native instance, although every other public member is static.
  /// </summary>
  public AECDachFilerExtensions() : this(CyneNix.new_AECDachFilerExtensions(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
