/*
 * Wraps a native layout node and holds its pointer in a HandleRef; creation through createObject
 * or cast and release through Dispose follow the same ownership rules as the grid wrappers, and
 * GetIndex and SetIndex read and write a single unsigned index. It declares isA and queryX as new
 * virtual members and GetAECType and the DXF field methods as virtual ones, so derived wrappers
 * can override them from this class.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECLayoutNode : AECImpObj {
  private HandleRef swigCPtr;
  
  private object locker = new object();
  
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECLayoutNode(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECLayoutNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECLayoutNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          // Deletes only when this wrapper owns the native object; a non-owning wrapper from a
          // memory transaction just drops its handle.
          CyneNix.delete_AECLayoutNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static AECLayoutNode cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECLayoutNode_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECLayoutNode ret;
    if (tr != null) {
      tr.AddObject((AECLayoutNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutNode), cPtr, true));
      ret = (AECLayoutNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutNode), cPtr, false);
    } else {
      ret = (AECLayoutNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutNode), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLayoutNode_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// virtual new hides the AECImpObj member rather than overriding it, so a call through an
  /// AECImpObj reference runs the base version, while a call through an AECLayoutNode reference
  /// reaches this one and any override of it.
  /// </summary>
  public virtual new Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLayoutNode_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides and re-declares queryX in the same way; the native lookup result is wrapped without
  /// ownership.
  /// </summary>
  public virtual new Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECLayoutNode_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECLayoutNode createObject() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECLayoutNode_createObject();
    AECLayoutNode ret;
    if (tr != null) {
      tr.AddObject((AECLayoutNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutNode), cPtr, true));
      ret = (AECLayoutNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutNode), cPtr, false);
    } else {
      ret = (AECLayoutNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutNode), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so derived wrappers override it from here; the result is
  /// the native unsigned 16-bit type code passed through unchanged.
  /// </summary>
  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECLayoutNode_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECLayoutNode_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status is an int cast to OdResult; because the method is virtual, derived wrappers
  /// can route DXF input to their own native entry points.
  /// </summary>
  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECLayoutNode_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECLayoutNode_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The index is unsigned and passed through without bounds checks in either direction; the native
  /// object holds the only copy.
  /// </summary>
  public uint GetIndex() {
    uint ret = CyneNix.AECLayoutNode_GetIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIndex(uint iIndex) {
    CyneNix.AECLayoutNode_SetIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and taking a raw pointer, so it names the native object's class before any typed
  /// wrapper exists; it is declared here without new.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECLayoutNode_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
