/*
 * Wraps a native per-database object for structure data. The public constructor builds one for a
 * given OdDbDatabase, and Init and GetAECStructureBaseSettings forward to matching CyneNix
 * functions, rethrowing any pending native error.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

  public class AECStructureBaseDatabase : AECBaseDatabase {
    private HandleRef swigCPtr;
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECStructureBaseDatabase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStructureBaseDatabase_SWIGUpcast(cPtr), cMemoryOwn) {
     
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECStructureBaseDatabase obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this)
      {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECStructureBaseDatabase(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The native object is created and marked as owned before the pending-error check runs. If an
    /// error is thrown here, the constructor does not complete and the caller gets no wrapper to
    /// dispose.
    /// </summary>
    public AECStructureBaseDatabase(Teigha.TD.OdDbDatabase pDb) : this(CyneNix.new_AECStructureBaseDatabase(Teigha.TD.OdDbDatabase.getCPtr(pDb)), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void Init() {
      CyneNix.AECStructureBaseDatabase_Init(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public Teigha.TD.OdDbObjectId GetAECStructureBaseSettings() {
      Teigha.Core.MemoryTransaction memTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECStructureBaseDatabase_GetAECStructureBaseSettings(swigCPtr);
      Teigha.TD.OdDbObjectId ret = null;
      // The returned id follows the same split as cast elsewhere. With a transaction open, an
      // owning copy is registered with it and a non-owning one is returned; otherwise the caller's
      // copy owns the native id.
      if (memTr != null)
      {
        memTr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
      {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
