/*
 * Wraps a native face object behind a handle. Every member passes swigCPtr to a matching CyneNix
 * entry point, then checks CyneNix.SWIGPendingException and rethrows any exception the native call
 * left pending. A native failure therefore surfaces as a managed exception right after the call.
 * The native memory is released by Dispose, or else by the finalizer, and only when this wrapper
 * was created as the owner. Properties and the Get/Set calls keep no managed copy; each access
 * goes into native code.
 */
namespace Teigha.Arc
{
  using Teigha.Core;

  using System;
  using System.Runtime.InteropServices;

  public class Face_AModeler: IDisposable
  {
    /// <summary>
    /// Native pointer of the face. It is reset to a zero handle after disposal, so it is never
    /// deleted a second time.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True only when this wrapper must delete the native object. The public parameterless
    /// constructor sets it; the IntPtr constructor takes it from the caller.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Guards the delete in Dispose so the finalizer thread and explicit callers cannot run it at
    /// the same time.
    /// </summary>
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public Face_AModeler(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(Face_AModeler obj) {
      // A null wrapper maps to a zero handle, so native calls get a null pointer instead of a
      // NullReferenceException being thrown here.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~Face_AModeler() {
      Dispose();
    }

    public virtual void Dispose() {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn)
        {
          lock(locker)
          {
            // Re-checked under the lock: if two callers both passed the outer test, only the first
            // one deletes.
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              // Cleared before the delete so a repeated Dispose cannot reach delete_Face_AModeler
              // for the same pointer.
              swigCMemOwn = false;
              CyneNix.delete_Face_AModeler(swigCPtr);
            }
          }
        }
        swigCMemOwn = false;
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Both paths end here, so an explicitly disposed object is not finalized again.
      GC.SuppressFinalize(this);
    }

    public Face_AModeler() : 
        this(CyneNix.new_Face_AModeler(), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Fills this face from pBuffer, and Write is the counterpart. A null buffer is passed on as a
    /// zero handle.
    /// </summary>
    public void Read(OdStreamBuf pBuffer) {
      CyneNix.Face_AModeler_Read(swigCPtr, OdStreamBuf.getCPtr(pBuffer));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void Write(OdStreamBuf pBuffer) {
      CyneNix.Face_AModeler_Write(swigCPtr, OdStreamBuf.getCPtr(pBuffer));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public uint GetColor() {
      uint ret = CyneNix.Face_AModeler_GetColor(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetColor(uint uColor) {
      CyneNix.Face_AModeler_SetColor(swigCPtr, uColor);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public uint iFlags {
      set {
        CyneNix.Face_AModeler_iFlags_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        uint ret = CyneNix.Face_AModeler_iFlags_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public uint iBodyIndex {
      set {
        CyneNix.Face_AModeler_iBodyIndex_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        uint ret = CyneNix.Face_AModeler_iBodyIndex_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Uses its own native field entry points, separate from GetColor and SetColor.
    /// </summary>
    public uint iColor {
      set {
        CyneNix.Face_AModeler_iColor_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        uint ret = CyneNix.Face_AModeler_iColor_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public uint iOrientation {
      set {
        CyneNix.Face_AModeler_iOrientation_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        uint ret = CyneNix.Face_AModeler_iOrientation_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }

}
