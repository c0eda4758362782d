/*
 * Wraps a native AECGrPoint object in a managed class. Every method passes swigCPtr to a matching
 * CyneNix entry point, then checks CyneNix.SWIGPendingException and rethrows any error the native
 * call left pending. A wrapper either owns its native counterpart (swigCMemOwn true, as after the
 * public parameterless constructor) or only refers to it. Dispose or the finalizer deletes the
 * native object only in the owning case. Getters and setters work in pairs over the same native
 * state: position and axes, glyph, tooltip, alternative direction, trigger flag and an opaque
 * application pointer. Grip constraints are read per mode and set by replacing or appending modes.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Teigha.Core;
using Teigha.TD;
namespace Teigha.Arc {
  public class AECGrPoint : global::System.IDisposable {
    /// <summary>
    /// Native pointer used by every call. It is reset to a zero handle once disposed, after which
    /// Dispose does nothing more.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native object. Dispose clears it before deleting, so
    /// the delete runs at most once.
    /// </summary>
    protected bool swigCMemOwn;
    private object locker = new object();

    [EditorBrowsable(EditorBrowsableState.Never)]
    public AECGrPoint(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECGrPoint obj) {
      // A null wrapper maps to a zero handle, so native entry points receive a null pointer
      // instead of this method throwing.
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~AECGrPoint() {
      // Finalizer path: passes false, but Dispose(bool) still deletes an owned native object,
      // because the flag is not consulted there.
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      // Explicit disposal has already released the native object, so the finalizer is suppressed.
      global::System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        // A zero handle means the wrapper is already disposed, so repeated Dispose calls fall
        // through.
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECGrPoint(swigCPtr);
          }
          // The handle is zeroed whether or not the object was owned, so a non-owning wrapper also
          // ends up detached.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Allocates a fresh native point and takes ownership of it. A pending native error is rethrown
    /// after the delegated constructor has stored the pointer.
    /// </summary>
    public AECGrPoint() : this(CyneNix.new_AECGrPoint(), true) {
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public OdGeMatrix3d point() {
      // The point is read back as an OdGeMatrix3d, not the OdGePoint3d that setPoint takes. The
      // returned wrapper is built with the ownership flag false.
      OdGeMatrix3d ret = new OdGeMatrix3d(CyneNix.AECGrPoint_point(swigCPtr), false);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The three setPoint overloads differ only in how many of position, X axis and Y axis reach
    /// the native side. A null argument becomes a zero handle through getCPtr.
    /// </summary>
    public void setPoint(OdGePoint3d pt) {
      CyneNix.AECGrPoint_setPoint__SWIG_0(swigCPtr, OdGePoint3d.getCPtr(pt));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void setPoint(OdGePoint3d pt, OdGeVector3d vXAxis) {
      CyneNix.AECGrPoint_setPoint__SWIG_1(swigCPtr, OdGePoint3d.getCPtr(pt), OdGeVector3d.getCPtr(vXAxis));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void setPoint(OdGePoint3d pt, OdGeVector3d vXAxis, OdGeVector3d vYAxis) {
      CyneNix.AECGrPoint_setPoint__SWIG_2(swigCPtr, OdGePoint3d.getCPtr(pt), OdGeVector3d.getCPtr(vXAxis), OdGeVector3d.getCPtr(vYAxis));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public AECGr_Glyph glyph() {
      // The native side returns an int, which is cast to the AECGr_Glyph enum; setGlyph does the
      // reverse cast.
      AECGr_Glyph ret = (AECGr_Glyph)CyneNix.AECGrPoint_glyph(swigCPtr);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setGlyph(AECGr_Glyph eGlyph) {
      CyneNix.AECGrPoint_setGlyph(swigCPtr, (int)eGlyph);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public string tooltip() {
      string ret = CyneNix.AECGrPoint_tooltip(swigCPtr);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setTooltip(string strTooltip) {
      CyneNix.AECGrPoint_setTooltip(swigCPtr, strTooltip);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public uint modeCnt() {
      uint ret = CyneNix.AECGrPoint_modeCnt(swigCPtr);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Takes a mode index; modeCnt reports how many modes the native point holds.
    /// </summary>
    public AECGripConstraint modeConstraint(uint iMode) {
      // Inside a MemoryTransaction, an owning wrapper is registered with the transaction, and the
      // caller gets a second wrapper over the same pointer with the ownership flag false. Outside
      // a transaction, the caller's wrapper owns the pointer.
      MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECGrPoint_modeConstraint__SWIG_0(swigCPtr, iMode);
      AECGripConstraint result = null;
      if (memTr != null) {
        memTr.AddObject(result = ((AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret, true)));
        result = ((AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret, false));
      } else
        result = ((AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret, true));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Same wrapping as the indexed overload, but the native call takes no mode index.
    /// </summary>
    public AECGripConstraint modeConstraint() {
      MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECGrPoint_modeConstraint__SWIG_1(swigCPtr);
      AECGripConstraint result = null;
      if (memTr != null) {
        memTr.AddObject(result = ((AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret, true)));
        result = ((AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret, false));
      } else
        result = ((AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret, true));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// setSingleMode and appendMode pass the constraint's native pointer, with or without a mode
    /// name. A null constraint becomes a zero handle through getCPtr.
    /// </summary>
    public void setSingleMode(AECGripConstraint pConstraint) {
      CyneNix.AECGrPoint_setSingleMode__SWIG_0(swigCPtr, AECGripConstraint.getCPtr(pConstraint));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void setSingleMode(string strModeName, AECGripConstraint pConstraint) {
      CyneNix.AECGrPoint_setSingleMode__SWIG_1(swigCPtr, strModeName, AECGripConstraint.getCPtr(pConstraint));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void appendMode(AECGripConstraint pConstraint) {
      CyneNix.AECGrPoint_appendMode__SWIG_0(swigCPtr, AECGripConstraint.getCPtr(pConstraint));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void appendMode(string strName, AECGripConstraint pConstraint) {
      CyneNix.AECGrPoint_appendMode__SWIG_1(swigCPtr, strName, AECGripConstraint.getCPtr(pConstraint));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public OdGeVector3d alternativeDir() {
      OdGeVector3d ret = new OdGeVector3d(CyneNix.AECGrPoint_alternativeDir(swigCPtr), false);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setAlternativeDir(OdGeVector3d vDir) {
      CyneNix.AECGrPoint_setAlternativeDir(swigCPtr, OdGeVector3d.getCPtr(vDir));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool trigger() {
      bool ret = CyneNix.AECGrPoint_trigger(swigCPtr);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setTrigger(bool bTrigger) {
      CyneNix.AECGrPoint_setTrigger(swigCPtr, bTrigger);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Opaque native pointer stored with setAppData. It is passed through unchanged, with no
    /// wrapper or ownership attached.
    /// </summary>
    public IntPtr appData() {
      IntPtr ret = CyneNix.AECGrPoint_appData(swigCPtr);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setAppData(global::System.IntPtr pData) {
      CyneNix.AECGrPoint_setAppData(swigCPtr, pData);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The matrix is applied on the native side. This wrapper caches nothing, so later getters read
    /// the transformed state.
    /// </summary>
    public void transformBy(OdGeMatrix3d mTransform) {
      CyneNix.AECGrPoint_transformBy(swigCPtr, OdGeMatrix3d.getCPtr(mTransform));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

  }

}
