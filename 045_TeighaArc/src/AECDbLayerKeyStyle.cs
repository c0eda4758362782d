/*
 * Wraps a native layer key style object for managed callers. Each member passes the native pointer
 * it holds to a CyneNix entry point, then checks for a native exception left pending and rethrows
 * it before returning. Native objects and object ids that come back are wrapped in one shared way:
 * when the memory manager has a current transaction, a wrapper that owns the native memory goes to
 * that transaction and a second wrapper that does not own it is returned, so the transaction
 * controls the lifetime; with no transaction, the returned wrapper owns the memory. Static helpers
 * find or create items from a database or an object, while instance members read definitions and
 * edit the style's name and its name overrides.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECDbLayerKeyStyle : AECDbDictRecord {
  /// <summary>
  /// Native pointer typed as this class, kept apart from the upcast pointer the base class holds.
  /// HandleRef keeps this wrapper reachable for the length of each native call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbLayerKeyStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbLayerKeyStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbLayerKeyStyle obj) {
    // A null wrapper becomes a zero handle, so native calls get a null pointer instead of this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Serializes disposal on this instance so two threads cannot both see a nonzero handle and
    // delete the same native object.
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call, so a repeated Dispose finds nothing to
          // free even if the handle were still set.
          swigCMemOwn = false;
          CyneNix.delete_AECDbLayerKeyStyle(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the memory, so a later Dispose
        // skips the whole block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base disposal runs after this class has released its own pointer, and it still runs when
      // the handle was already zero.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The native cast decides whether pObj is a layer key style. The `as` casts give null when the
  /// created wrapper is not of this type.
  /// </summary>
  public static AECDbLayerKeyStyle cast(Teigha.Core.OdRxObject pObj) {
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var g = CyneNix.AECDbLayerKeyStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbLayerKeyStyle res = null;
    if(trans != null)
    {
      trans.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayerKeyStyle), g, true) as AECDbLayerKeyStyle);
      res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayerKeyStyle), g, false) as AECDbLayerKeyStyle;
    }
    else
    {
      res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayerKeyStyle), g, true) as AECDbLayerKeyStyle;
    }
    // Native errors are recorded rather than raised across the native boundary; this check turns a
    // recorded error into a managed exception after the result has been wrapped.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Returns the class descriptor shared by all instances. The wrapper is created without
    // ownership, so disposing it leaves the descriptor alive.
    var res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbLayerKeyStyle_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Unlike desc, this asks the native object for its runtime class, which can be a derived
    // class. The wrapper does not own it.
    var res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbLayerKeyStyle_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The wrapper type follows the real class of the native object found, not a fixed type, and
    // the wrapper does not own it.
    var ret = Teigha.Core.Helpers.odrxCreateObjectInternal( CyneNix.AECDbLayerKeyStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the inherited static createObject so that calls through this type return a layer key
  /// style, wrapped by the transaction rule.
  /// </summary>
  public static new AECDbLayerKeyStyle createObject() {
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var g = CyneNix.AECDbLayerKeyStyle_createObject();
    AECDbLayerKeyStyle res = null;
    if(trans != null)
    {
      trans.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayerKeyStyle), g, true) as AECDbLayerKeyStyle);
      res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayerKeyStyle), g, false) as AECDbLayerKeyStyle;
    }
    else
    {
      res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayerKeyStyle), g, true) as AECDbLayerKeyStyle;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  public override ushort GetAECType() {
    // Returns the type code reported by the native object, unchanged.
    ushort ret = CyneNix.AECDbLayerKeyStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the inherited member, so a call made through a base class reference runs the base
  /// version instead.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbLayerKeyStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native side returns a plain int, which is cast to OdResult without a range check.
    int ret = CyneNix.AECDbLayerKeyStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes this object's fields through the filer. Any failure reaches the caller only as a
    // pending native exception.
    CyneNix.AECDbLayerKeyStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The id of the dictionary found in pDatabase. bCreateIfNotFound is passed to the native lookup,
  /// which decides whether a missing dictionary is created.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var g = CyneNix.AECDbLayerKeyStyle_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId res = null;
    if(trans != null)
    {
      trans.AddObject(new Teigha.TD.OdDbObjectId(g, true));
      res = new Teigha.TD.OdDbObjectId(g, false);
    }
    else
    {
      res = new Teigha.TD.OdDbObjectId(g, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Same lookup without the create flag; the native overload applies its own default for that
  /// choice.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var g = CyneNix.AECDbLayerKeyStyle_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId res = null;
    if(trans != null)
    {
      trans.AddObject(new Teigha.TD.OdDbObjectId(g, true));
      res = new Teigha.TD.OdDbObjectId(g, false);
    }
    else
    {
      res = new Teigha.TD.OdDbObjectId(g, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Like GetAECDictionary, but the lookup starts from an object rather than a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var g = CyneNix.AECDbLayerKeyStyle_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId res = null;
    if(trans != null)
    {
      trans.AddObject(new Teigha.TD.OdDbObjectId(g, true));
      res = new Teigha.TD.OdDbObjectId(g, false);
    }
    else
    {
      res = new Teigha.TD.OdDbObjectId(g, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Object-based lookup without the create flag, using the native default.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var g = CyneNix.AECDbLayerKeyStyle_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId res = null;
    if(trans != null)
    {
      trans.AddObject(new Teigha.TD.OdDbObjectId(g, true));
      res = new Teigha.TD.OdDbObjectId(g, false);
    }
    else
    {
      res = new Teigha.TD.OdDbObjectId(g, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// The id of the standard object of this kind in pDatabase, wrapped by the same transaction rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var g = CyneNix.AECDbLayerKeyStyle_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId res = null;
    if(trans != null)
    {
      trans.AddObject(new Teigha.TD.OdDbObjectId(g, true));
      res = new Teigha.TD.OdDbObjectId(g, false);
    }
    else
    {
      res = new Teigha.TD.OdDbObjectId(g, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Finds an object of this kind by name in pDatabase. What a missing name returns is decided on
  /// the native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var g = CyneNix.AECDbLayerKeyStyle_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId res = null;
    if(trans != null)
    {
      trans.AddObject(new Teigha.TD.OdDbObjectId(g, true));
      res = new Teigha.TD.OdDbObjectId(g, false);
    }
    else
    {
      res = new Teigha.TD.OdDbObjectId(g, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Lookup with no name argument; the native overload chooses which object is returned.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var g = CyneNix.AECDbLayerKeyStyle_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId res = null;
    if(trans != null)
    {
      trans.AddObject(new Teigha.TD.OdDbObjectId(g, true));
      res = new Teigha.TD.OdDbObjectId(g, false);
    }
    else
    {
      res = new Teigha.TD.OdDbObjectId(g, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Name lookup that starts from an object rather than a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var g = CyneNix.AECDbLayerKeyStyle_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId res = null;
    if(trans != null)
    {
      trans.AddObject(new Teigha.TD.OdDbObjectId(g, true));
      res = new Teigha.TD.OdDbObjectId(g, false);
    }
    else
    {
      res = new Teigha.TD.OdDbObjectId(g, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Creates a named object of this kind in pDatabase and returns its id.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var g = CyneNix.AECDbLayerKeyStyle_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId res = null;
    if(trans != null)
    {
      trans.AddObject(new Teigha.TD.OdDbObjectId(g, true));
      res = new Teigha.TD.OdDbObjectId(g, false);
    }
    else
    {
      res = new Teigha.TD.OdDbObjectId(g, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Creation without a name; any default name is supplied by the native overload.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var g = CyneNix.AECDbLayerKeyStyle_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId res = null;
    if(trans != null)
    {
      trans.AddObject(new Teigha.TD.OdDbObjectId(g, true));
      res = new Teigha.TD.OdDbObjectId(g, false);
    }
    else
    {
      res = new Teigha.TD.OdDbObjectId(g, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Creation that starts from an object instead of a database, with the given name.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var g = CyneNix.AECDbLayerKeyStyle_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId res = null;
    if(trans != null)
    {
      trans.AddObject(new Teigha.TD.OdDbObjectId(g, true));
      res = new Teigha.TD.OdDbObjectId(g, false);
    }
    else
    {
      res = new Teigha.TD.OdDbObjectId(g, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Object-based creation without a name argument.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var g = CyneNix.AECDbLayerKeyStyle_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId res = null;
    if(trans != null)
    {
      trans.AddObject(new Teigha.TD.OdDbObjectId(g, true));
      res = new Teigha.TD.OdDbObjectId(g, false);
    }
    else
    {
      res = new Teigha.TD.OdDbObjectId(g, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  public uint GetDefinitionCount() {
    // Number of definitions reported by the native style, returned as is.
    uint ret = CyneNix.AECDbLayerKeyStyle_GetDefinitionCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECLayerKeyDefinition GetDefinitionByIndex(uint iIndex) {
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The wrapper class follows the native object's real class. The `as` casts give null when that
    // class is not AECLayerKeyDefinition.
    var g = CyneNix.AECDbLayerKeyStyle_GetDefinitionByIndex(swigCPtr, iIndex);
    AECLayerKeyDefinition res = null;
    if(trans != null)
    {
      trans.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(g, true) as AECLayerKeyDefinition);
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(g, false) as AECLayerKeyDefinition;
    }
    else
    {
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(g, true) as AECLayerKeyDefinition;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  public AECLayerKeyDefinition GetDefinitionByLayerKey(string strLayerKey) {
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Looks up a definition by its layer key text. The result passes through the same
    // null-on-mismatch cast as the index lookup.
    var g = CyneNix.AECDbLayerKeyStyle_GetDefinitionByLayerKey(swigCPtr, strLayerKey);
    AECLayerKeyDefinition res = null;
    if(trans != null)
    {
      trans.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(g, true) as AECLayerKeyDefinition);
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(g, false) as AECLayerKeyDefinition;
    }
    else
    {
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(g, true) as AECLayerKeyDefinition;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  public AECImpArray GetDefinitions() {
    var trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The whole definition collection, wrapped by the transaction ownership rule.
    var g = CyneNix.AECDbLayerKeyStyle_GetDefinitions(swigCPtr);
    AECImpArray res = null;
    if(trans != null)
    {
      trans.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpArray), g, true) as AECImpArray);
      res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpArray), g, false) as AECImpArray;
    }
    else
    {
      res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpArray), g, true) as AECImpArray;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  public string GetLKSName() {
    // Reads the style's name string from the native object.
    string ret = CyneNix.AECDbLayerKeyStyle_GetLKSName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLKSName(string strName) {
    // Passes the new name to the native object unchanged.
    CyneNix.AECDbLayerKeyStyle_SetLKSName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetOverrideCount() {
    // Number of stored name overrides, as reported natively.
    uint ret = CyneNix.AECDbLayerKeyStyle_GetOverrideCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void GetOverrideByIndex(uint iIndex, ref string strName, ref string strNewName) {
    // Each ref string is copied into its own unmanaged UTF-16 buffer. The starting pointers are
    // kept so the code can tell afterwards whether the native call replaced them.
    IntPtr pStringPointerstrName = Marshal.StringToCoTaskMemUni(strName);
    IntPtr pOriginalstrName = pStringPointerstrName;
    IntPtr pStringPointerstrNewName = Marshal.StringToCoTaskMemUni(strNewName);
    IntPtr pOriginalstrNewName = pStringPointerstrNewName;
    try
    {
      // Both pointers are passed by reference. For example, strName "A" is copied to buffer p1; if
      // the native side sets the pointer to p2, strName becomes the text at p2.
      CyneNix.AECDbLayerKeyStyle_GetOverrideByIndex(swigCPtr, iIndex, ref pStringPointerstrName, ref pStringPointerstrNewName);
      // A throw here still runs the finally block, so the values are read back and the buffers
      // freed before the exception leaves.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
    finally
    {
      // Text is read back only when the pointer changed. If the native side left p1 in place,
      // strName keeps its old value even if p1's contents were overwritten.
      if (pStringPointerstrName!= pOriginalstrName)
      {
        strName = Marshal.PtrToStringUni(pStringPointerstrName);
      }
      if (pStringPointerstrNewName!= pOriginalstrNewName)
      {
        strNewName = Marshal.PtrToStringUni(pStringPointerstrNewName);
      }
      // Only the buffers allocated above are freed here; a pointer returned by the native call is
      // read but not freed here.
      Marshal.FreeCoTaskMem(pOriginalstrName);
      Marshal.FreeCoTaskMem(pOriginalstrNewName);
    }
  }

  public void AddOverride(string strName, string strNewName) {
    // Both strings are marshalled by the native call itself. Handling of a duplicate strName is
    // left to the native side.
    CyneNix.AECDbLayerKeyStyle_AddOverride(swigCPtr, strName, strNewName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveOverride(string strName) {
    // Removes the override whose name matches strName; native code decides what happens when no
    // override matches.
    CyneNix.AECDbLayerKeyStyle_RemoveOverride(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
    // Takes a raw pointer rather than a wrapper, so a class name can be read before any managed
    // object exists.
    string ret = CyneNix.AECDbLayerKeyStyle_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Forwards to the inherited drawableType. Being virtual, it lets a subclass return a different
    // drawable type.
    return drawableType();
  }

}

}
