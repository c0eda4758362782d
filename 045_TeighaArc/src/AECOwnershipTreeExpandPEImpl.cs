/*
 * Wraps a native ownership-tree expansion object so managed code can call it. The constructor
 * hands the upcast pointer to the base class and keeps the original pointer for its own calls.
 * outFields and dbOwner each forward to a CyneNix entry point and then rethrow any exception left
 * pending by the native side. Dispose releases the native object only while this wrapper still
 * owns it.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

  using Teigha.Core;
  using Teigha.TD;

  public class AECOwnershipTreeExpandPEImpl : AECOwnershipTreeExpandPE {

    private HandleRef swigCPtr;
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECOwnershipTreeExpandPEImpl(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECOwnershipTreeExpandPEImpl_SWIGUpcast(cPtr), cMemoryOwn)
    {
      // The base class holds the upcast pointer, while this field keeps the pointer as given,
      // which every call in this class uses.
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECOwnershipTreeExpandPEImpl obj) {
      // A null wrapper becomes a zero handle, so the native side receives a null pointer rather
      // than a managed exception being thrown here.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero): obj.swigCPtr;
    }

    protected override void
    Dispose(bool disposing)
    {
      lock (this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            // The flag is cleared before the delete, so a repeated Dispose cannot delete the same
            // native object twice.
            swigCMemOwn = false;
            CyneNix.delete_AECOwnershipTreeExpandPEImpl(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Runs on every Dispose, even when the handle was already zero.
        base.Dispose(disposing);
      }
    }

    public override void outFields(OdRxObject pObj, OdDbFiler pFiler) {
      CyneNix.AECOwnershipTreeExpandPEImpl_outFields(swigCPtr, OdRxObject.getCPtr(pObj), OdDbFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override OdDbObjectId dbOwner(OdRxObject pObj) {
      Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr intRes = CyneNix.AECOwnershipTreeExpandPEImpl_dbOwner(swigCPtr, OdRxObject.getCPtr(pObj));		
	  Teigha.TD.OdDbObjectId res = null;
      // With a transaction active, the transaction keeps the owning wrapper and the caller gets a
      // non-owning one over the same native id; without one, the caller's wrapper owns it.
      if(memoryTr != null ) {
      	memoryTr.AddObject(new Teigha.TD.OdDbObjectId(intRes, true));
      	res = new Teigha.TD.OdDbObjectId(intRes, false);
      } else {
      	res = new Teigha.TD.OdDbObjectId(intRes, true);
      }
	  // The pending-exception check runs after the wrapper is built, so an owning wrapper may
	  // already sit in the transaction when this throws.
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return res;
    }

    protected static string getRealClassName(IntPtr ptr) {
      string res = CyneNix.AECOwnershipTreeExpandPEImpl_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return res;
    }
  }
}
