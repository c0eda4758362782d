namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using System.Runtime.CompilerServices;

using Teigha.TD;
using Teigha.Core;

/// <remarks>
/// AECDbDispPropsEditInPlaceProfile provides the display properties of the edit-in-place Profile.
/// This interface provides the use of the edit-in-place display properties in the Profiles. This means that the use of this interface will not have an impact on the display in the Profiles when the Profile is not in edit-in-place mode.
/// <para>
/// <math>$odx &fservd; libacge16.tlb(DbExport.idl) AECDbDispPropsEditInPlaceProfile;</math>
/// <math>$odx +fservd; AECDbDispPropsEditInPlaceProfile.h AECDbDispPropsEditInPlaceProfile;</math></para>
/// </remarks>
public class AECDbDispPropsEditInPlaceProfile : AECDbDispProps {
  private HandleRef swigCPtr;

  private object locker = new object();

  protected override void Dispose(bool disposing) {
    // Locking on the instance serializes concurrent Dispose calls so the native delete runs at
    // most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only a wrapper that owns its pointer deletes the native object; non-owning wrappers,
        // such as those returned alongside a transaction copy, just drop the handle.
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete, so a repeated Dispose cannot reach the
          // delete again even if the handle reset below were skipped.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsEditInPlaceProfile(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls no-ops and makes getCPtr-style access see a
        // null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class releases its own upcast handle after this class is finished with the
      // derived pointer.
      base.Dispose(disposing);
    }
  }
  

  // Custom methods

  /// <summary>
  /// Method "queryX". 
  /// </summary>
  /// <returns> Returns On success, if object has type inherited from the "Protocol" type, 
  /// the function returns the object's Protocol, otherwise - 0.</returns>
  /// <param name="protocolClass">Class of the protocol to query the object for.</param>
  /// <remarks>
  /// The queryX member function returns the object's Protocol, if
  /// that object has the Protocol type that is inherited from the "Protocol" type.
  /// Otherwise, returns 0.
  /// </remarks>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The returned wrapper does not own the native object, so disposing it never frees the queried
    // protocol.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsEditInPlaceProfile_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    // Native errors are recorded as a pending exception during the call and rethrown here on the
    // managed side.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Method "createObject". 
  /// </summary>
  /// <returns> No description.</returns>
  /// <remarks>No description.</remarks>
  public new static AECDbDispPropsEditInPlaceProfile createObject() {
    /// Retain object if transaction is active.
    MemoryTransaction onTop = MemoryManager.GetMemoryManager().GetCurrentTransaction();


    IntPtr cPtr = CyneNix.AECDbDispPropsEditInPlaceProfile_createObject();
    AECDbDispPropsEditInPlaceProfile ret = null;
    // When a memory transaction is active, two wrappers share one native pointer: the
    // transaction's copy owns it and frees it when the transaction ends, while the returned copy
    // does not own it, so disposing the returned wrapper never deletes the object the transaction
    // still holds.
    if (onTop != null)
    {
      /// On top, call twice. 
      onTop.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsEditInPlaceProfile), cPtr, true));
      ret = (AECDbDispPropsEditInPlaceProfile) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsEditInPlaceProfile), cPtr, false);
    }
    else
    {
      // With no active transaction the caller's wrapper owns the native object and must be
      // disposed to free it.
      ret = (AECDbDispPropsEditInPlaceProfile) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsEditInPlaceProfile), cPtr, true);
    }
    // The pending-exception check comes after the wrappers are built, so on a native failure the
    // wrappers already exist; a transaction still disposes its copy when it ends.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Method "GetAECType". 
  /// </summary>
  /// <returns> Returns the short value indicating what type of Profile these
  /// properties apply to. </returns>
  /// <remarks>
  /// <para> Type value is the bit flag and must be one of the following constants: </para>
  /// <para></para>
  /// <para><code>Value                Meaning</code></para>
  /// <para><code>0x0001&#xA0;&#xA0;&#xA0;AECDBStatePath</code></para>
  /// <para><code>0x0002&#xA0;&#xA0;&#xA0;AECDBStateSection</code></para>
  /// <para><code>0x0004&#xA0;&#xA0;&#xA0;AECDBStateNonSection</code></para>
  /// <para><code>0xFFFF&#xA0;&#xA0;&#xA0;AECDBStateAll</code></para>
  /// </remarks>
  public override ushort GetAECType() {
    // The native value is narrowed to ushort; the bit-flag constants in the remarks all fit in 16
    // bits, with 0xFFFF meaning every state.
    ushort ret = CyneNix.AECDbDispPropsEditInPlaceProfile_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Method "referenceModule". 
  /// </summary>
  /// <remarks>Protect binary from optimized build system</remarks>
  public new void referenceModule() {
    // The call does no work on the object's data; it keeps the native module referenced, as the
    // remarks say.
    CyneNix.AECDbDispPropsEditInPlaceProfile_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  /// <summary>
  /// Method "dxfInFields". 
  /// </summary>
  /// <returns> No description. </returns>
  /// <param name="pFiler"> No description. </param>
  /// <remarks>No description.</remarks>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    OdResult ret = (OdResult) CyneNix.AECDbDispPropsEditInPlaceProfile_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Method "dxfOutFields". 
  /// </summary>
  /// <returns> No description. </returns>
  /// <param name="pFiler"> No description. </param>
  /// <remarks>No description.</remarks>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsEditInPlaceProfile_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Method "GetAECDictionary". 
  /// </summary>
  /// <returns> No description. </returns>
  /// <param name="pDatabase"> No description. </param>
  /// <param name="bCreateIfNotFound"> No description. </param>
  /// <remarks>No description.</remarks>
  static public OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    /// Retain object if transaction is active.
    MemoryTransaction onTop = MemoryManager.GetMemoryManager().GetCurrentTransaction();


    // Dictionary lookups return an object id; the bCreateIfNotFound flag decides whether a missing
    // dictionary is created, and the overload without it leaves that choice to the native default.
    IntPtr cPtr = CyneNix.AECDbDispPropsEditInPlaceProfile_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId ret = null;
    // Object ids follow the same two-wrapper rule as createObject: the transaction's copy owns the
    // id and the returned copy does not.
    if (onTop != null)
    {
      /// On top, call twice. 
      onTop.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Method "GetAECDictionary". 
  /// </summary>
  /// <returns> No description. </returns>
  /// <param name="pDatabase"> No description. </param>
  /// <remarks>No description.</remarks>
  static public OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    /// Retain object if transaction is active.
    MemoryTransaction onTop = MemoryManager.GetMemoryManager().GetCurrentTransaction();


    IntPtr cPtr = CyneNix.AECDbDispPropsEditInPlaceProfile_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (onTop != null)
    {
      /// On top, call twice. 
      onTop.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Method "GetAECDictionaryExt". 
  /// </summary>
  /// <returns> No description. </returns>
  /// <param name="pObject"> No description. </param>
  /// <param name="bCreateIfNotFound"> No description. </param>
  /// <remarks>No description.</remarks>
  static public OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    /// Retain object if transaction is active.
    MemoryTransaction onTop = MemoryManager.GetMemoryManager().GetCurrentTransaction();


    IntPtr cPtr = CyneNix.AECDbDispPropsEditInPlaceProfile_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (onTop != null)
    {
      /// On top, call twice. 
      onTop.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Method "GetAECDictionaryExt". 
  /// </summary>
  /// <returns> No description. </returns>
  /// <param name="pObject"> No description. </param>
  /// <remarks>No description.</remarks>
  static public OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    /// Retain object if transaction is active.
    MemoryTransaction onTop = MemoryManager.GetMemoryManager().GetCurrentTransaction();


    IntPtr cPtr = CyneNix.AECDbDispPropsEditInPlaceProfile_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (onTop != null)
    {
      /// On top, call twice. 
      onTop.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Method "GetStandardAECObject". 
  /// </summary>
  /// <returns> No description. </returns>
  /// <param name="pDatabase"> No description. </param>
  /// <remarks>No description.</remarks>
  static public OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    /// Retain object if transaction is active.
    MemoryTransaction onTop = MemoryManager.GetMemoryManager().GetCurrentTransaction();


    IntPtr cPtr = CyneNix.AECDbDispPropsEditInPlaceProfile_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (onTop != null)
    {
      /// On top, call twice. 
      onTop.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Method "GetAECObject". 
  /// </summary>
  /// <returns> No description. </returns>
  /// <param name="pDatabase"> No description. </param>
  /// <param name="strName"> No description. </param>
  /// <remarks>No description.</remarks>
  static public OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    /// Retain object if transaction is active.
    MemoryTransaction onTop = MemoryManager.GetMemoryManager().GetCurrentTransaction();


    // strName is passed straight to native code; the overload without a name leaves the choice of
    // object to the native default.
    IntPtr cPtr = CyneNix.AECDbDispPropsEditInPlaceProfile_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (onTop != null)
    {
      /// On top, call twice. 
      onTop.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Method "GetAECObject". 
  /// </summary>
  /// <returns> No description. </returns>
  /// <param name="pDatabase"> No description. </param>
  /// <remarks>No description.</remarks>
  static public OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    /// Retain object if transaction is active.
    MemoryTransaction onTop = MemoryManager.GetMemoryManager().GetCurrentTransaction();


    IntPtr cPtr = CyneNix.AECDbDispPropsEditInPlaceProfile_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (onTop != null)
    {
      /// On top, call twice. 
      onTop.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Method "GetAECObjectExt". 
  /// </summary>
  /// <returns> No description. </returns>
  /// <param name="pObject"> No description. </param>
  /// <param name="strName"> No description. </param>
  /// <remarks>No description.</remarks>
  static public OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    /// Retain object if transaction is active.
    MemoryTransaction onTop = MemoryManager.GetMemoryManager().GetCurrentTransaction();


    IntPtr cPtr = CyneNix.AECDbDispPropsEditInPlaceProfile_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (onTop != null)
    {
      /// On top, call twice. 
      onTop.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Method "CreateAECObject". 
  /// </summary>
  /// <returns> No description. </returns>
  /// <param name="pDatabase"> No description. </param>
  /// <param name="strName"> No description. </param>
  /// <remarks>No description.</remarks>
  static public OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    /// Retain object if transaction is active.
    MemoryTransaction onTop = MemoryManager.GetMemoryManager().GetCurrentTransaction();


    // The create variants go through the same ownership handling as the lookups, so an id returned
    // inside a transaction stays valid only while that transaction keeps its owning copy.
    IntPtr cPtr = CyneNix.AECDbDispPropsEditInPlaceProfile_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (onTop != null)
    {
      /// On top, call twice. 
      onTop.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Method "CreateAECObject". 
  /// </summary>
  /// <returns> No description. </returns>
  /// <param name="pDatabase"> No description. </param>
  /// <remarks>No description.</remarks>
  static public OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    /// Retain object if transaction is active.
    MemoryTransaction onTop = MemoryManager.GetMemoryManager().GetCurrentTransaction();


    IntPtr cPtr = CyneNix.AECDbDispPropsEditInPlaceProfile_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (onTop != null)
    {
      /// On top, call twice. 
      onTop.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Method "CreateAECObjectExt". 
  /// </summary>
  /// <returns> No description. </returns>
  /// <param name="pObject"> No description. </param>
  /// <param name="strName"> No description. </param>
  /// <remarks>No description.</remarks>
  static public OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    /// Retain object if transaction is active.
    MemoryTransaction onTop = MemoryManager.GetMemoryManager().GetCurrentTransaction();


    IntPtr cPtr = CyneNix.AECDbDispPropsEditInPlaceProfile_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (onTop != null)
    {
      /// On top, call twice. 
      onTop.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Method "CreateAECObjectExt". 
  /// </summary>
  /// <returns> No description. </returns>
  /// <param name="pObject"> No description. </param>
  /// <remarks>No description.</remarks>
  static public OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    /// Retain object if transaction is active.
    MemoryTransaction onTop = MemoryManager.GetMemoryManager().GetCurrentTransaction();


    IntPtr cPtr = CyneNix.AECDbDispPropsEditInPlaceProfile_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (onTop != null)
    {
      /// On top, call twice. 
      onTop.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Method "SetDbProperties". 
  /// </summary>
  /// <returns> No description. </returns>
  /// <param name="pDb"> No description. </param>
  /// <remarks>No description.</remarks>
  public override void SetDbProperties(OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsEditInPlaceProfile_SetDbProperties(swigCPtr, OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Method "GetEntityComp". 
  /// </summary>
  /// <returns> Returns the display properties of the entity of edit in place Profile. </returns>
  /// <remarks>No description.</remarks>
  public AECDispCompEnt GetEntityComp() {
    /// Retain object if transaction is active.
    MemoryTransaction onTop = MemoryManager.GetMemoryManager().GetCurrentTransaction();


    // Display components come back as generic wrappers from odrxCreateObjectInternal and are cast
    // afterwards, so a native component of another class throws InvalidCastException at the cast.
    IntPtr cPtr = CyneNix.AECDbDispPropsEditInPlaceProfile_GetEntityComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (onTop != null)
    {
      /// On top, call twice. 
      onTop.AddObject(Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Method "GetHatch". 
  /// </summary>
  /// <returns> Returns the display properties of the edit-in-place Profile hatch. </returns>
  /// <remarks>No description.</remarks>
  public AECDispCompHatch GetHatch() {
    /// Retain object if transaction is active.
    MemoryTransaction onTop = MemoryManager.GetMemoryManager().GetCurrentTransaction();


    IntPtr cPtr = CyneNix.AECDbDispPropsEditInPlaceProfile_GetHatch(swigCPtr);
    AECDispCompHatch ret = null;
    if (onTop != null)
    {
      /// On top, call twice. 
      onTop.AddObject(Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompHatch) Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECDispCompHatch) Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Method "GetModifiableEdgeComp". 
  /// </summary>
  /// <returns> Returns the display properties of the reactor to changes of the edge. </returns>
  /// <remarks>No description.</remarks>
  public AECDispCompEnt GetModifiableEdgeComp() {
    /// Retain object if transaction is active.
    MemoryTransaction onTop = MemoryManager.GetMemoryManager().GetCurrentTransaction();


    IntPtr cPtr = CyneNix.AECDbDispPropsEditInPlaceProfile_GetModifiableEdgeComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (onTop != null)
    {
      /// On top, call twice. 
      onTop.AddObject(Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Method "GetInvisibleEdgeComp". 
  /// </summary>
  /// <returns> Returns the display properties of invisible edge of edit-in-place Profile. </returns>
  /// <remarks>No description.</remarks>
  public AECDispCompEnt GetInvisibleEdgeComp() {
    /// Retain object if transaction is active.
    MemoryTransaction onTop = MemoryManager.GetMemoryManager().GetCurrentTransaction();


    IntPtr cPtr = CyneNix.AECDbDispPropsEditInPlaceProfile_GetInvisibleEdgeComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (onTop != null)
    {
      /// On top, call twice. 
      onTop.AddObject(Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  protected static new string getRealClassName(IntPtr ptr) {
    // Static so it can name the native class from a raw pointer before any wrapper exists for it.
    System.String ret = CyneNix.AECDbDispPropsEditInPlaceProfile_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    // Forwards to drawableType so it can be overridden as a virtual method.
    return drawableType();
  }


  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispPropsEditInPlaceProfile(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsEditInPlaceProfile_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsEditInPlaceProfile obj) {
    // A null wrapper maps to a zero handle so callers can pass null through to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  
    /// <summary>
    /// <para>Returns AECOdDbDispPropsEditInPlaceProfile instance that is wrapper around native object that must derive from AECOdDbDispPropsEditInPlaceProfile.</para>
    /// </summary>
    public static new AECDbDispPropsEditInPlaceProfile cast(OdRxObject pObj) {
      /// Retain object if transaction is active.
      MemoryTransaction onTop = MemoryManager.GetMemoryManager().GetCurrentTransaction();

      // The native cast receives the pointer of any OdRxObject; the wrapper is built for this type
      // whatever the result, under the same transaction ownership rule as createObject.
      IntPtr cPtr = CyneNix.AECDbDispPropsEditInPlaceProfile_cast(OdRxObject.getCPtr(pObj));
      AECDbDispPropsEditInPlaceProfile ret = null;
      if (onTop != null)
      {
        /// On top, call twice. 
        onTop.AddObject((AECDbDispPropsEditInPlaceProfile) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsEditInPlaceProfile), cPtr, true));
        ret = (AECDbDispPropsEditInPlaceProfile) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsEditInPlaceProfile), cPtr, false);
      }
      else
      {
        ret = (AECDbDispPropsEditInPlaceProfile) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsEditInPlaceProfile), cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
      return ret;
    }
    /// <summary>
    /// <para>Retrieves a description object for AECDbDispPropsEditInPlaceProfile class with additional information about the class, including the library name and an instance of wrapper object that implements the IxxxImp interface (where xxx is the class name).</para>
    /// </summary>
    /// <returns>The description object for this class.</returns>
    public static new OdRxClass desc() {
      // Class description objects are wrapped without ownership, so disposing the returned
      // OdRxClass never deletes the shared native class record.
      OdRxClass ret = (OdRxClass) Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass),CyneNix.AECDbDispPropsEditInPlaceProfile_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
      return ret;
    }

    /// <summary>
    /// <para>Returns a pointer to the description object assocaited with this instance.</para>
    /// </summary>
    /// <returns>The description object associated with this instance.</returns>
    public override OdRxClass isA() {
      // Like desc, isA returns a non-owning wrapper around the shared class record of this
      // instance.
      OdRxClass ret = (OdRxClass) Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass),CyneNix.AECDbDispPropsEditInPlaceProfile_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
      return ret;
    }
}
}
