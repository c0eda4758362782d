/*
 * Wraps a native slab custom geometry object for .NET through SWIG interop. Each member passes the
 * stored native handle to a CyneNix entry point, then rethrows any exception the native side left
 * pending. Instances come from createObject or cast, which use the current MemoryTransaction to
 * decide which managed wrapper owns the native object, and Dispose frees them. Getter/setter pairs
 * read and write a component index and an additive, subtractive or replace operation, and
 * dxfInFields/dxfOutFields move the object's fields through a DXF filer.
 */
namespace Teigha.Arc {

public class AECSlabCustomGeometry : AECImpObj {
  /// <summary>
  /// Handle to the native object as this class sees it; the base class keeps its own upcast
  /// pointer, so each level clears its own handle during disposal.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();
  /// <summary>
  /// The base receives the pointer converted by AECSlabCustomGeometry_SWIGUpcast while this class
  /// keeps the raw cPtr; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSlabCustomGeometry(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSlabCustomGeometry_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a HandleRef holding IntPtr.Zero, so native calls given a null object
  /// receive a null pointer instead of failing in managed code.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECSlabCustomGeometry obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks on the instance so concurrent Dispose calls cannot both reach the native delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // The ownership flag is cleared before the delete call, so a second Dispose finds nothing
        // to free and the native object is deleted at most once.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSlabCustomGeometry(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose skip this whole block.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the base disposal chain always executes.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side for an AECSlabCustomGeometry view of pObj and wraps the resulting
  /// pointer.
  /// </summary>
  public static AECSlabCustomGeometry cast(Teigha.Core.OdRxObject pObj) {
    global::System.IntPtr cPtr = CyneNix.AECSlabCustomGeometry_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECSlabCustomGeometry ret = null;
    // With an active transaction two wrappers share cPtr: the one handed to mt owns the native
    // object and the returned one does not, so the object lives until the transaction releases it
    // rather than until the caller disposes its wrapper. Without a transaction the returned
    // wrapper is the owner.
    if(mt != null) {
      mt.AddObject(((AECSlabCustomGeometry)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabCustomGeometry), cPtr, true)));
      ret = ((AECSlabCustomGeometry)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabCustomGeometry), cPtr, false));
    }
    else
    {
        ret = ((AECSlabCustomGeometry)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabCustomGeometry), cPtr, true));
    }
    // The pending-exception check comes after the wrappers are built, so a native failure still
    // surfaces as a managed exception before ret is returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the class descriptor with ownership false, so disposing the returned OdRxClass never
  /// deletes the native descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSlabCustomGeometry_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same non-owning wrapping as desc, but for the runtime class of this instance.
  /// </summary>
  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSlabCustomGeometry_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike desc and isA, the result goes through odrxCreateObjectInternal with no fixed target
  /// type, and the returned wrapper does not own the native object.
  /// </summary>
  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    global::System.IntPtr cPtr = CyneNix.AECSlabCustomGeometry_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass));
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same ownership rule as cast: inside a MemoryTransaction the transaction holds the
  /// owning wrapper.
  /// </summary>
  public static AECSlabCustomGeometry createObject() {
    global::System.IntPtr cPtr = CyneNix.AECSlabCustomGeometry_createObject();
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECSlabCustomGeometry ret = null;
    if(mt != null) {
      mt.AddObject(((AECSlabCustomGeometry)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabCustomGeometry), cPtr, true)));
      ret = ((AECSlabCustomGeometry)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabCustomGeometry), cPtr, false));
    }
    else
    {
        ret = ((AECSlabCustomGeometry)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabCustomGeometry), cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual so that AECSlabCustomGeometryBody can override it with its own native type code.
  /// </summary>
  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECSlabCustomGeometry_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new rather than override, so which native referenceModule runs depends on the static
  /// type of the reference used to call it.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECSlabCustomGeometry_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int result is cast straight to OdResult without any range check.
  /// </summary>
  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECSlabCustomGeometry_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSlabCustomGeometry_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetComponentIndex() {
    ushort ret = CyneNix.AECSlabCustomGeometry_GetComponentIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetComponentIndex(ushort iIndex) {
    CyneNix.AECSlabCustomGeometry_SetComponentIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to the nested enum; by C# default numbering 0 is eAdditive, 1
  /// eSubtractive and 2 eReplace.
  /// </summary>
  public OdGiVisualStyleProperties_Operation GetOperation() {
    OdGiVisualStyleProperties_Operation ret = (OdGiVisualStyleProperties_Operation)CyneNix.AECSlabCustomGeometry_GetOperation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sent to native code as the enum's int value, so eReplace goes over as 2.
  /// </summary>
  public void SetOperation(OdGiVisualStyleProperties_Operation eType) {
    CyneNix.AECSlabCustomGeometry_SetOperation(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Needs no wrapper instance; it works from the raw pointer alone.
  /// </summary>
  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECSlabCustomGeometry_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public enum OdGiVisualStyleProperties_Operation {
    eAdditive,
    eSubtractive,
    eReplace
  }

}

}
