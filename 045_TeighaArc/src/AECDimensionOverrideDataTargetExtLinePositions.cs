namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

using global::System;
using global::System.Runtime.InteropServices;
using global::System.ComponentModel;

/// <summary>
/// Class representing target ext line positions
/// 
/// Library: Source code provided.
/// </summary>
public class AECDimensionOverrideDataTargetExtLinePositions : Teigha.Arc.AECDimensionOverrideData {
  /// <summary>
  /// This field hides the base class's pointer. It holds the pointer as this derived type, while
  /// the base keeps the upcast pointer it was given in the constructor.
  /// </summary>
  private new HandleRef swigCPtr;
  /// <summary>
  /// This lock object hides the base one, but Dispose below locks on the instance itself, not on
  /// this field.
  /// </summary>
  private new object locker = new object();

  /// <summary>
  /// The base receives the pointer upcast by the native layer, and this class keeps the pointer
  /// exactly as passed in. Both refer to the same native object, and cMemoryOwn decides whether
  /// this wrapper deletes it.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDimensionOverrideDataTargetExtLinePositions(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDimensionOverrideDataTargetExtLinePositions_SWIGUpcast(cPtr), cMemoryOwn) {
    // The HandleRef keeps this wrapper reachable for the duration of each native call that uses
    // the handle.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle rather than throwing, so native calls receive a null
  /// pointer for a null argument.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDimensionOverrideDataTargetExtLinePositions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The native object is deleted at most once. The ownership flag is cleared before the delete,
  /// and the handle is then zeroed, so a second Dispose skips this block and only reaches
  /// base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // A non-owning wrapper only forgets its handle. The native object stays alive for whoever
        // owns it.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDimensionOverrideDataTargetExtLinePositions(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs whether or not this level had a handle, so the base releases its own upcast
      // pointer in either case.
      base.Dispose(disposing);
    }
  }

/// <summary>
/// Caster method for internally used OdRxObjects
/// Requires:
/// </summary>
/// <param name="pObj">
/// Instance of the OdRxObject.
/// </param>
/// <returns>
/// Returns the instance of AECDimensionOverrideDataTargetExtLinePositions.
/// </returns>
  public static AECDimensionOverrideDataTargetExtLinePositions cast(Teigha.Core.OdRxObject pObj) {
    // The current memory transaction, if any, decides who owns the native object returned below.
    Teigha.Core.MemoryManager mgr = Teigha.Core.MemoryManager.GetMemoryManager();
    Teigha.Core.MemoryTransaction mt = mgr.GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDimensionOverrideDataTargetExtLinePositions_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDimensionOverrideDataTargetExtLinePositions wrappedRet = null;
    // Inside a transaction, one owning wrapper is registered with the transaction, and the caller
    // gets a second, non-owning wrapper over the same pointer. The returned object must therefore
    // not be used after the transaction releases its owning copy.
    if(mt != null) {
      mt.AddObject((AECDimensionOverrideDataTargetExtLinePositions) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataTargetExtLinePositions), ret, true));
      wrappedRet = (AECDimensionOverrideDataTargetExtLinePositions) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataTargetExtLinePositions), ret, false);
    } else {
      // Without a transaction, the returned wrapper owns the native object and deletes it on
      // Dispose.
      wrappedRet = (AECDimensionOverrideDataTargetExtLinePositions) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataTargetExtLinePositions), ret, true);
    }
    // A native error is only recorded during the call, and it is rethrown here as a managed
    // exception. By this point the wrappers above already exist, including the one added to the
    // transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return wrappedRet;
  }

/// <summary>
/// Returns the runtime type of this class.
/// Requires:
/// </summary>
/// <returns>
/// Returns the instance of OdRxClass of this class.
/// </returns>
  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the returned object never
    // deletes the native descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideDataTargetExtLinePositions_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // This returns the runtime class of the native object, which may be more derived than this
    // wrapper type. The wrapper is non-owning.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideDataTargetExtLinePositions_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is created through the non-typed factory and is wrapped without ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDimensionOverrideDataTargetExtLinePositions_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Creates a new instance of the object.
/// Requires:
/// </summary>
/// <returns>
/// Returns the instance of AECDimensionOverrideDataTargetExtLinePositions.
/// </returns>
  public static AECDimensionOverrideDataTargetExtLinePositions createObject() {
    // This uses the same ownership split as cast. With a transaction, the transaction owns the
    // object and the caller's wrapper does not.
    Teigha.Core.MemoryManager mgr = Teigha.Core.MemoryManager.GetMemoryManager();
    Teigha.Core.MemoryTransaction mt = mgr.GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDimensionOverrideDataTargetExtLinePositions_createObject();
    AECDimensionOverrideDataTargetExtLinePositions wrappedRet = null;
    if(mt != null) {
      mt.AddObject((AECDimensionOverrideDataTargetExtLinePositions) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataTargetExtLinePositions), ret, true));
      wrappedRet = (AECDimensionOverrideDataTargetExtLinePositions) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataTargetExtLinePositions), ret, false);
    } else {
      wrappedRet = (AECDimensionOverrideDataTargetExtLinePositions) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataTargetExtLinePositions), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return wrappedRet;
  }

/// <summary>
/// Returns the AEC internal override type.
/// </summary>
/// <returns>
/// Returns ushort type with the AEC object type.
/// </returns>
  public override ushort GetAECType() {
    // The value identifies the override kind to the native engine. It is passed through unchanged.
    ushort ret = CyneNix.AECDimensionOverrideDataTargetExtLinePositions_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Force the module to be loaded and remain loaded.
/// </summary>
  public void referenceModule() {
    CyneNix.AECDimensionOverrideDataTargetExtLinePositions_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Reads .dxf file data of this object.
/// </summary>
/// <param name="pFiler">
/// Pointer to the filer object from which data are read.
/// </param>
/// <returns>
/// Returns Teigha.Core.OdResult.
/// </returns>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native result code arrives as an int and is cast straight to OdResult. Codes outside the
    // enum's named members are kept as raw values.
    int ret = CyneNix.AECDimensionOverrideDataTargetExtLinePositions_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

/// <summary>
/// Writes .dxf file data of this object.
/// </summary>
/// <param name="pFiler">
/// Pointer to the filer object to which data are written.
/// </param>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // This writes through the given filer. A null filer is passed to the native side as a zero
    // handle.
    CyneNix.AECDimensionOverrideDataTargetExtLinePositions_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Method for setting a target facing side
/// </summary>
/// <param name="side">
/// Instance of the Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.TargetFacingSide type facing side to be set
/// </param>
  public void setFacingSide(Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.TargetFacingSide side) {
    // The enum is passed as its int value. kAnySide crosses as -1, so this value must stay signed
    // on both sides.
    CyneNix.AECDimensionOverrideDataTargetExtLinePositions_setFacingSide(swigCPtr, (int)side);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Method for getting a target facing side
/// </summary>
/// <returns>
/// Returns Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.TargetFacingSide type facing side.
/// </returns>
  public Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.TargetFacingSide getFacingSide() {
    // The native int is cast back without validation. A value that is not a named member still
    // yields a TargetFacingSide.
    Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.TargetFacingSide ret = (Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.TargetFacingSide)CyneNix.AECDimensionOverrideDataTargetExtLinePositions_getFacingSide(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Method for setting a target ext line mode
/// </summary>
/// <param name="position">
/// Instance of the Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ExtLinePosition type ext line position
/// </param>
/// <param name="mode">
/// Instance of the Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode type mode to be set
/// </param>
  public void setTargetExtLineMode(Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ExtLinePosition position, Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode mode) {
    // The position and mode are both passed as ints. The position values 1, 2 and 4 are distinct
    // powers of two, and kNotDefined is 0.
    CyneNix.AECDimensionOverrideDataTargetExtLinePositions_setTargetExtLineMode(swigCPtr, (int)position, (int)mode);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Method for getting a target ext line mode
/// </summary>
/// <param name="position">
/// Instance of the Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ExtLinePosition type ext line position
/// </param>
/// <returns>
/// Returns Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode type ext line mode.
/// </returns>
  public Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode targetExtLineMode(Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ExtLinePosition position) {
    // The mode comes back as an int. The value -1 maps to kNoChange, 0 to kAddExtensionLine, and 1
    // to kRemoveExtensionLine.
    Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode ret = (Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode)CyneNix.AECDimensionOverrideDataTargetExtLinePositions_targetExtLineMode(swigCPtr, (int)position);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Method for setting all target ext line modes
/// </summary>
/// <param name="modeLeft">
/// Instance of the Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode type left ext line mode to be set
/// </param>
/// <param name="modeCenter">
/// Instance of the Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode type center ext line mode to be set
/// </param>
/// <param name="modeRight">
/// Instance of the Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode type right ext line mode to be set
/// </param>
  public void setTargetAllExtLineModes(Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode modeLeft, Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode modeCenter, Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode modeRight) {
    // This sets the left, center and right modes in one native call, in that argument order.
    CyneNix.AECDimensionOverrideDataTargetExtLinePositions_setTargetAllExtLineModes(swigCPtr, (int)modeLeft, (int)modeCenter, (int)modeRight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Method for getting all target ext line modes
/// </summary>
/// <param name="modeLeft">
/// Instance of the Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode type left ext line mode 
/// </param>
/// <param name="modeCenter">
/// Instance of the Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode type center ext line mode
/// </param>
/// <param name="modeRight">
/// Instance of the Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode type right ext line mode 
/// </param>
  public void targetAllExtLineModes(out Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode modeLeft, out Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode modeCenter, out Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode modeRight) {
    // The three out parameters are filled directly by the native call as enums, in left, center,
    // right order.
    CyneNix.AECDimensionOverrideDataTargetExtLinePositions_targetAllExtLineModes(swigCPtr, out modeLeft, out modeCenter, out modeRight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Method for setting a component ext line mode
/// </summary>
/// <param name="componentId">
/// Ushort type component Id
/// </param>
/// <param name="position">
/// Instance of the Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ExtLinePosition type ext line position
/// </param>
/// <param name="mode">
/// Instance of the Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode type mode to be set
/// </param>
  public void setComponentExtLineMode(ushort componentId, Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ExtLinePosition position, Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode mode) {
    // The component is addressed by a 16-bit id, so values range from 0 to 65535. Per-component
    // modes are kept apart from the target-level modes set above.
    CyneNix.AECDimensionOverrideDataTargetExtLinePositions_setComponentExtLineMode(swigCPtr, componentId, (int)position, (int)mode);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Method for getting a component ext line mode
/// </summary>
/// <param name="componentId">
/// Ushort type component Id
/// </param>
/// <param name="position">
/// Instance of the Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ExtLinePosition type ext line position
/// </param>
/// <returns>
/// Returns Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode type ext line mode.
/// </returns>
  public Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode componentExtLineMode(ushort componentId, Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ExtLinePosition position) {
    // The read for a component that has no override is decided natively. Use hasComponentOverride
    // to tell whether one exists.
    Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode ret = (Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode)CyneNix.AECDimensionOverrideDataTargetExtLinePositions_componentExtLineMode(swigCPtr, componentId, (int)position);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Method for getting all component ext line modes
/// </summary>
/// <param name="componentId">
/// Ushort type component Id 
/// </param>
/// <param name="modeLeft">
/// Instance of the Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode type left ext line mode
/// </param>
/// <param name="modeCenter">
/// Instance of the Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode type center ext line mode
/// </param>
/// <param name="modeRight">
/// Instance of the Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode type right ext line mode
/// </param>
  public void componentAllExtLineModes(ushort componentId, out Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode modeLeft, out Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode modeCenter, out Teigha.Arc.AECDimensionOverrideDataTargetExtLinePositions.ApplyMode modeRight) {
    // This fills the three out values for one component in left, center, right order, matching
    // targetAllExtLineModes.
    CyneNix.AECDimensionOverrideDataTargetExtLinePositions_componentAllExtLineModes(swigCPtr, componentId, out modeLeft, out modeCenter, out modeRight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Method for checking a component override existence
/// </summary>
/// <param name="componentId">
/// Ushort type component Id to be checked
/// </param>
/// <returns>
/// Returns bool value. True - if components overrides exists, false - otherwise
/// </returns>
  public bool hasComponentOverride(ushort componentId) {
    // This reports whether the given component id carries its own override entry.
    bool ret = CyneNix.AECDimensionOverrideDataTargetExtLinePositions_hasComponentOverride(swigCPtr, componentId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is static and takes a raw pointer, so no wrapper is needed. It hides the base version so
  /// that this class's native name lookup is used.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDimensionOverrideDataTargetExtLinePositions_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Target facing side enum
/// </summary>
  public enum TargetFacingSide {
    /// <summary>
    /// The numbering is not contiguous: -1, 1 and 3. Casts from native ints rely on these exact
    /// values.
    /// </summary>
    kAnySide = -1,///< Any side
    kEnd = 1,///< End side
    kStart = 3 ///< Start side
  }

/// <summary>
/// Ext line position enum 
/// </summary>
  public enum ExtLinePosition {
    /// <summary>
    /// The named positions are 1, 2 and 4, each a single bit. A combined value such as 3 would not
    /// equal any named member.
    /// </summary>
    kNotDefined = 0,///< Position not defined
    kLeft = 1,      ///< Left position
    kCenter = 2,    ///< Center position
    kRight = 4      ///< Right position    
  }

/// <summary>
/// Mode provided for ext lines
/// </summary>
  public enum ApplyMode {
    /// <summary>
    /// kNoChange is -1, so the underlying type must stay signed. The values 0 and 1 must match the
    /// native side.
    /// </summary>
    kNoChange = -1,           ///< Apply size from overall dimension style    
    kAddExtensionLine = 0,    ///< Add a extension line
    kRemoveExtensionLine = 1  ///< Remove extension line    
  }

}

}
