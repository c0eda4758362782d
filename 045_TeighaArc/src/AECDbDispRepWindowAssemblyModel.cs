/*
 * A managed wrapper keeps a native pointer in swigCPtr and forwards most members to a matching
 * CyneNix function. Right after each native call it rethrows any exception the native side left in
 * CyneNix.SWIGPendingException. The static cast and createObject both get a native pointer and
 * wrap it, choosing ownership by whether a MemoryManager transaction is current. Dispose deletes
 * the native object only while this wrapper owns it, then hands on to the base class, which was
 * given the upcast pointer at construction.
 */
namespace Teigha.Arc {
public class AECDbDispRepWindowAssemblyModel : AECDbDispRepWindowAssembly {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();
  /// <summary>
  /// The base class receives the pointer converted by AECDbDispRepWindowAssemblyModel_SWIGUpcast,
  /// while this class keeps the unconverted cPtr for its own native calls; cMemoryOwn is passed
  /// straight on to the base.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepWindowAssemblyModel(System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWindowAssemblyModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a HandleRef holding IntPtr.Zero instead of throwing.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepWindowAssemblyModel obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock makes check, delete and reset one step when two threads dispose the same wrapper.
  /// </summary>
  protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != System.IntPtr.Zero) {
          if(swigCMemOwn) {
            // The ownership flag is cleared before the delete call, so a later pass through this
            // code never deletes the same native object twice.
            swigCMemOwn = false;
            CyneNix.delete_AECDbDispRepWindowAssemblyModel(swigCPtr);
          }
          // The handle is zeroed even when the object was not owned, so any later Dispose skips
          // this whole block.
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        // Runs on every call, including when the handle was already zero.
        base.Dispose(disposing);
      }
  }

  /// <summary>
  /// With a transaction open, two wrappers share cPtr: the one added to mt is created with
  /// ownership true and the returned one with false, so deleting the native object is left to the
  /// transaction. With no transaction, the returned wrapper is the owning one.
  /// </summary>
  public static AECDbDispRepWindowAssemblyModel cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr cPtr = CyneNix.AECDbDispRepWindowAssemblyModel_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepWindowAssemblyModel retValue = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepWindowAssemblyModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyModel), cPtr, true));
      retValue = (AECDbDispRepWindowAssemblyModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyModel), cPtr, false);
    } else {
      retValue = (AECDbDispRepWindowAssemblyModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyModel), cPtr, true);
    }
    // This check comes after wrapping, so when it throws, a wrapper may already have been added to
    // the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  /// <summary>
  /// The class descriptor wrapper is created with ownership false.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass retValue = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepWindowAssemblyModel_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass retValue = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepWindowAssemblyModel_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  /// <summary>
  /// Unlike cast, the result is wrapped without a type argument and with ownership false.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject retValue = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWindowAssemblyModel_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  /// <summary>
  /// Follows the same transaction and ownership rule as cast, but takes its pointer from the native
  /// factory.
  /// </summary>
  public static AECDbDispRepWindowAssemblyModel createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr cPtr = CyneNix.AECDbDispRepWindowAssemblyModel_createObject();
    AECDbDispRepWindowAssemblyModel retValue = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepWindowAssemblyModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyModel), cPtr, true));
      retValue = (AECDbDispRepWindowAssemblyModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyModel), cPtr, false);
    } else {
      retValue = (AECDbDispRepWindowAssemblyModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyModel), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public override ushort GetAECType() {
    ushort retValue = CyneNix.AECDbDispRepWindowAssemblyModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepWindowAssemblyModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result comes back as int and is cast to OdResult only after the pending check, so a
  /// pending exception takes precedence over any result code.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int retValue = CyneNix.AECDbDispRepWindowAssemblyModel_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)retValue;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepWindowAssemblyModel_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and taking a raw pointer, so it needs no wrapper instance.
  /// </summary>
  protected static string getRealClassName(System.IntPtr ptr) {
    string retValue = CyneNix.AECDbDispRepWindowAssemblyModel_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  /// <summary>
  /// Virtual so a subclass can override it; here it only forwards to drawableType.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}
}
