/*
 * Wraps an unmanaged object as a subclass of AECDbDispRepWallPlan, so an instance forms a
 * three-level chain in which each level holds its own handle to the same object. Each member
 * passes this class's handle to a matching CyneNix function and then throws any exception still
 * pending. cast and createObject decide ownership by checking the current MemoryTransaction.
 * Dispose releases this level's handle and then defers to AECDbDispRepWallPlan.Dispose.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
public class AECDbDispRepWallPlan100 : AECDbDispRepWallPlan {
  /// <summary>
  /// Dispose zeroes it; the parent keeps its own upcast handle until its Dispose runs.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepWallPlan100(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWallPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepWallPlan100 obj) {
    // A null wrapper gives a zero handle rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes; the flag is cleared first so a repeat Dispose does not
        // delete again.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepWallPlan100(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called whether or not this level owned the object, so each level up the chain clears its
      // handle.
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepWallPlan100 cast(Teigha.Core.OdRxObject pObj) { 
    // E.g. inside a transaction, two wrappers over cPtr are made: the one built with true is added
    // to the transaction and the one built with false is returned, so disposing the result leaves
    // the object alone.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepWallPlan100_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepWallPlan100 ret = null;
    if (transaction != null) {
      transaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallPlan100), cPtr, true) as AECDbDispRepWallPlan100);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallPlan100), cPtr, false) as AECDbDispRepWallPlan100;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallPlan100), cPtr, true) as AECDbDispRepWallPlan100;
    // Thrown after wrapping; any wrapper already handed to the transaction remains registered.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  public static Teigha.Core.OdRxClass desc() { Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepWallPlan100_desc(), false) as Teigha.Core.OdRxClass; if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public override Teigha.Core.OdRxClass isA() { Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepWallPlan100_isA(swigCPtr), false) as Teigha.Core.OdRxClass; if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) { Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWallPlan100_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  /// <summary>
  /// Follows the same two-wrapper rule as cast.
  /// </summary>
  public static AECDbDispRepWallPlan100 createObject() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepWallPlan100_createObject();
    AECDbDispRepWallPlan100 ret = null;
    if (transaction != null) {
      transaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallPlan100), cPtr, true) as AECDbDispRepWallPlan100);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallPlan100), cPtr, false) as AECDbDispRepWallPlan100;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallPlan100), cPtr, true) as AECDbDispRepWallPlan100;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  public override ushort GetAECType() { ushort ret = CyneNix.AECDbDispRepWallPlan100_GetAECType(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  /// <summary>
  /// Declared new, so through an AECDbDispRepWallPlan reference the parent's referenceModule runs
  /// instead.
  /// </summary>
  public new void referenceModule() { CyneNix.AECDbDispRepWallPlan100_referenceModule(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) { int ret = CyneNix.AECDbDispRepWallPlan100_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return (Teigha.Core.OdResult)ret; }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) { CyneNix.AECDbDispRepWallPlan100_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Hides the parent's static of the same name; the class named in the call decides which one
  /// runs.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) { string ret = CyneNix.AECDbDispRepWallPlan100_getRealClassName(ptr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  /// <summary>
  /// Hides the parent's vb_drawableType and forwards to drawableType.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }

}

}
