/*
 * Wraps a native linework rule. The rule holds a component index (16-bit), a color, a description
 * and a Context value that selects where the rule applies. Creation, casting, class lookup and DXF
 * input and output use the same native round trip as the other wrappers: call the CyneNix entry
 * point with the stored handle, then rethrow any pending native exception. The Context enum
 * crosses the boundary as a plain int in both directions.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECLineWorkRule : AECImpObj {
  /// <summary>
  /// The values are fixed integers exchanged with native code, so they must not be renumbered. The
  /// ten subdivision entries run from 5 to 14, so subdivision n maps to n plus 4; for example,
  /// eWithinSubdiv3 is 7 and eWithinSubdiv10 is 14.
  /// </summary>
  public enum Context {
    eOnDefiningLine = 0,
    eHidden = 1,
    eWithinAnySubdiv = 2,
    eAnyVisible = 3,
    eAnyVisibleOrHidden = 4,
    eWithinSubdiv1 = 5,
    eWithinSubdiv2 = 6,
    eWithinSubdiv3 = 7,
    eWithinSubdiv4 = 8,
    eWithinSubdiv5 = 9,
    eWithinSubdiv6 = 10,
    eWithinSubdiv7 = 11,
    eWithinSubdiv8 = 12,
    eWithinSubdiv9 = 13,
    eWithinSubdiv10 = 14
  }

  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Stores the unconverted pointer for this type's calls; the base class keeps the upcast one for
  /// inherited calls.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECLineWorkRule(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECLineWorkRule_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECLineWorkRule obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      // Checked under the lock so concurrent Dispose calls see a consistent handle; only a wrapper
      // that owns the object deletes it.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECLineWorkRule(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECLineWorkRule cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECLineWorkRule_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECLineWorkRule ret = null;
    // A non-null transaction takes the owning wrapper and leaves the caller a non-owning one over
    // the same pointer. With no transaction, the single returned wrapper owns the native object
    // and must be disposed to free it.
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECLineWorkRule)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLineWorkRule), cPtr, true));
      ret = (AECLineWorkRule)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLineWorkRule), cPtr, false);
    } else {
      ret = (AECLineWorkRule)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLineWorkRule), cPtr, true) ;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLineWorkRule_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLineWorkRule_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECLineWorkRule_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECLineWorkRule createObject() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECLineWorkRule_createObject();
    AECLineWorkRule ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECLineWorkRule)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLineWorkRule), cPtr, true));
      ret = (AECLineWorkRule)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLineWorkRule), cPtr, false);
    } else {
      ret = (AECLineWorkRule)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLineWorkRule), cPtr, true) ;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECLineWorkRule_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECLineWorkRule_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECLineWorkRule_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECLineWorkRule_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The index is a ushort, so only 0 through 65535 can be stored, and it is returned exactly as
  /// native code reports it.
  /// </summary>
  public ushort GetComponentIndex() {
    ushort ret = CyneNix.AECLineWorkRule_GetComponentIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetComponentIndex(ushort iIndex) {
    CyneNix.AECLineWorkRule_SetComponentIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdCmColor GetColor() {
    
      // The color wrapper is built with ownership false, so disposing it never frees the native
      // color it refers to.
      Teigha.TD.OdCmColor ret = new Teigha.TD.OdCmColor(CyneNix.AECLineWorkRule_GetColor(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    
  }

  public void SetColor(Teigha.TD.OdCmColor cColor) {
    CyneNix.AECLineWorkRule_SetColor(swigCPtr, Teigha.TD.OdCmColor.getCPtr(cColor));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetLwRuleDescription() {
    string ret = CyneNix.AECLineWorkRule_GetLwRuleDescription(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLwRuleDescription(string strDescription) {
    CyneNix.AECLineWorkRule_SetLwRuleDescription(swigCPtr, strDescription);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECLineWorkRule.Context GetContext() {
    // The int from native code is cast to Context without a range check, so a value outside 0 to
    // 14 comes back as an unnamed enum value rather than throwing. A switch on the result needs a
    // default branch.
    int ret = CyneNix.AECLineWorkRule_GetContext(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECLineWorkRule.Context)ret;
  }

  public void SetContext(AECLineWorkRule.Context eContext) {
    // Casting to int also lets an out-of-range Context through, since C# enum casts are unchecked;
    // native code receives the raw number.
    CyneNix.AECLineWorkRule_SetContext(swigCPtr, (int)eContext);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // This method is static and takes a raw pointer, so the native class name can be read before a
    // wrapper of a specific type is chosen.
    string ret = CyneNix.AECLineWorkRule_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
