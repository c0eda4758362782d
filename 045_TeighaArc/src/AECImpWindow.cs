using Teigha.FacetModeler;
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed proxy for a native window opening. It keeps its own handle to the unconverted native
/// pointer, while the base class holds the pointer after AECImpWindow_SWIGUpcast. Both must be
/// cleared on release.
/// </summary>
public class AECImpWindow : AECImpOpenFiller {
  private HandleRef swigCPtr;

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpWindow(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpWindow_SWIGUpcast(cPtr), cMemoryOwn) {
    // This handle is the one passed to every AECImpWindow_* entry point below. The base class's
    // upcast pointer is used only by base members.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpWindow obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECImpWindow() {
    Dispose();
  }

  /// <summary>
  /// Releases all resources used by the Teigha.Arc.AECImpWindow
  /// </summary>
  public override void Dispose() {
    // Dispose is reached both from the finalizer and from explicit calls. A zero handle marks a
    // wrapper that was already released, so a repeated call skips straight to SuppressFinalize and
    // base.Dispose.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        // The ownership flag is checked again under the lock, so two concurrent Dispose calls
        // issue the native delete at most once. The flag is cleared before the delete call is
        // made.
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            // The native object is freed only when this wrapper was created with cMemoryOwn true.
            // A non-owning wrapper just drops its pointer.
            CyneNix.delete_AECImpWindow(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed whether or not this wrapper owned the object, so later calls pass a
      // null pointer instead of a stale one.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    // The base class then releases its own upcast handle in the same way.
    base.Dispose();
  }

  /// <summary>
  /// Creates a type-safe wrapper for a given native instance.
  /// </summary>
  /// <returns>
  /// The type-safe wrapper. <c>NULL</c> if the native object is undefined or on a type mismatch.
  /// </returns>
  /// <remarks>
  /// <para>
  /// When the reference count becomes zero, the type-safe wrapper calls the 
  /// copy destructor of the native object, as opposed to its <c>free</c> function.
  /// </para>
  /// <para>
  /// A type-safe wrapper can protect its native object against such calls depending on the third argument.
  /// </para>
  /// <para>
  /// A type-safe wrapper shares the reference counter with the native object, 
  /// and so this mechanism will protect the native object from any kind of copy destructors
  /// during the lifetime of the type-safe wrapper in .NET.
  /// </para>
  /// </remarks>
  public static AECImpWindow cast(Teigha.Core.OdRxObject pObj) {
    // With an active memory transaction, the transaction receives an owning wrapper and the caller
    // gets a second, non-owning wrapper over the same pointer. Disposing the returned wrapper
    // therefore never deletes the object. Without a transaction, the returned wrapper owns it.
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpWindow_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpWindow ret = null;
    if (tr != null) {
      tr.AddObject((AECImpWindow)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpWindow)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECImpWindow)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    // Native errors are recorded rather than thrown across the interop boundary. Every native call
    // here is followed by this check, which rethrows the error in .NET. In cast and createObject
    // the wrappers are already built by the time it throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Retrieves a descriptor of this class.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    // Created with ownership false: the class descriptor is not deleted when this wrapper is
    // disposed.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWindow_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Retrieves the descriptor associated with this protocol extension instance.
  /// </summary>
  /// <returns>
  /// A pointer to a constant object.
  /// <c>NULL</c> if this protocol extension instance is invalid.
  /// </returns>
  /// <remarks>
  /// This function overloads <sqref>OdRxObject.isA</sqref>.
  /// </remarks>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWindow_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an extension for the current object. For example, if the current object is a block reference entity, and the protocolClass argument is a deep clone custom protocol handler, then queryX returns the deep clone custom protocol handler attached to the block table record pointed to by the block reference.
  /// </summary>
  /// <remarks>
  /// If an object does not have a protocol extension of the specified class, queryX<> looks for base class extensions until a matching extension is found or a class with no parent is reached. 
  /// queryX<> returns a pointer to the instance of the extension attached to the current object that matches the specified protocolClass. This overloaded queryX() method uses the descriptor of OdRxObject rather than the descriptor of the type <cite>classProtocol</cite> to identify the protocol extension class.
  /// </remarks>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The extension returned by queryX is likewise wrapped as non-owning.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWindow_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new object.
  /// </summary>
  /// <returns>
  /// The type-safe wrapper. <c>NULL</c> if the native object is undefined or on a type mismatch.
  /// </returns>
  /// <remarks>
  /// <para>
  /// When the reference count becomes zero, the type-safe wrapper calls the 
  /// copy destructor of the native object, as opposed to its <c>free</c> function.
  /// </para>
  /// <para>
  /// A type-safe wrapper can protect its native object against such calls depending on the 
  /// third argument.
  /// </para>
  /// <para>
  /// A type-safe wrapper shares the reference counter with the native object, 
  /// and so this mechanism will protect the native object from any kind of copy destructors
  /// during the lifetime of the type-safe wrapper in .NET.
  /// </para>
  /// </remarks>
  public static AECImpWindow createObject() {
    // Same ownership split as in cast: with a transaction active, the returned wrapper does not
    // own the new object.
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpWindow_createObject();
    AECImpWindow ret = null;
    if (tr != null) {
      tr.AddObject((AECImpWindow)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpWindow)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECImpWindow)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the AEC type of the Architectural entity.
  /// </summary>
  /// <remarks>
  /// This function may return different results according to the real type of the instance requested from a derived data object. Thus, observing enums for more information.
  /// </remarks>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpWindow_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Function to force the runtime linker to load the TD_Ds module to link against an AEC extension.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECImpWindow_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The native int is cast to OdResult without a range check. A value outside the enum still
    // converts and must be compared against known codes.
    int ret = CyneNix.AECImpWindow_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The output methods return nothing, so a failure can surface only through the pending-exception
  /// check.
  /// </summary>
  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpWindow_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpWindow_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpWindow_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the style of the opening.
  /// </summary>
  public override Teigha.TD.OdDbObjectId GetStyle() {
    // The returned id wrapper is created as owning its native value, independent of this window's
    // lifetime.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpWindow_GetStyle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the opening style.
  /// </summary>
  public override void SetStyle(Teigha.TD.OdDbObjectId idStyle) {
    CyneNix.AECImpWindow_SetStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the limits of the opening.
  /// </summary>
  /// <remarks>
  /// The Z values for the limits are calculated based on the storey ceiling of the storey where the opening belongs. If the current opening was not added to any storey, storey ceiling value from the database is used.
  /// </remarks>
  public override Teigha.Core.OdResult GetAnchorExtents(Teigha.Core.OdGeExtents3d extResult) {
    // The limits are written into extResult rather than returned. The OdResult tells whether they
    // were filled.
    int ret = CyneNix.AECImpWindow_GetAnchorExtents(swigCPtr, Teigha.Core.OdGeExtents3d.getCPtr(extResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Function to resize the opening.
  /// </summary>
  /// <param name="rCellContour">The contour that defines the limits that might affect the resizing. If not empty, this function will take in consideration that the final resized opening will be inside the limits defined by this countour. Use this argument when resizing an opening that hosts an assembly and that is not contained in any wall. In this case there might be some conditions that need to be solved and that fails to meet them, calling this function will fail. Providing a non-empty contour will ensure that this opening keeps inside the limits defined by it. If this argument is an owner-to-member list, the contour wont be taken in consideration. In this case increments or decrements over all the opening elements will be performed by the DragPoints function.</param>
  public override Teigha.Core.OdResult Resize(Contour2D rCellContour) {
    // Success or failure comes back only as the OdResult. A failed resize does not throw unless
    // the native side also sets a pending exception.
    int ret = CyneNix.AECImpWindow_Resize(swigCPtr, Contour2D.getCPtr(rCellContour));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void GetMaterialIds(SWIGTYPE_p_std__vectorT_OdUInt16_t aIds) {
    // Ids are appended into the caller's native vector, which is an opaque SWIG type with no
    // managed element access here.
    CyneNix.AECImpWindow_GetMaterialIds(swigCPtr, SWIGTYPE_p_std__vectorT_OdUInt16_t.getCPtr(aIds));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.TD.OdDbObjectId GetMaterial(ushort iMaterialId) {
    // The material id wrapper owns its native value, as in GetStyle.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpWindow_GetMaterial(swigCPtr, iMaterialId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Return corner window flag.
  /// </summary>
  public bool IsCorner() {
    bool ret = CyneNix.AECImpWindow_IsCorner(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set corner window flag.
  /// </summary>
  public void SetIsCorner(bool bCorner) {
    CyneNix.AECImpWindow_SetIsCorner(swigCPtr, bCorner);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Return width of first part of corner window.
  /// </summary>
  public double GetCornerWindowWidth1() {
    double ret = CyneNix.AECImpWindow_GetCornerWindowWidth1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set width of first part of corner window.
  /// </summary>
  public void SetCornerWindowWidth1(double dWidth1) {
    CyneNix.AECImpWindow_SetCornerWindowWidth1(swigCPtr, dWidth1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Return width of second part of corner window.
  /// </summary>
  public double GetCornerWindowWidth2() {
    double ret = CyneNix.AECImpWindow_GetCornerWindowWidth2(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set width of second part of corner window.
  /// </summary>
  public void SetCornerWindowWidth2(double dWidth2) {
    CyneNix.AECImpWindow_SetCornerWindowWidth2(swigCPtr, dWidth2);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Retrieves the measure for the window opening.
  /// </summary>
  public OpeningMeasure GetOpeningMeasure() {
    // The native int is cast to OpeningMeasure unchecked. An undefined value yields an enum value
    // with no named member.
    OpeningMeasure ret = (OpeningMeasure)CyneNix.AECImpWindow_GetOpeningMeasure(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set the measure for the opening.
  /// </summary>
  public void SetOpeningMeasure(Teigha.Arc.OpeningMeasure eMeasure) {
    // Passed to native code as its underlying int.
    CyneNix.AECImpWindow_SetOpeningMeasure(swigCPtr, (int)eMeasure);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Return onStart corner flag.
  /// </summary>
  public bool IsCornerOnStartOfWall() {
    bool ret = CyneNix.AECImpWindow_IsCornerOnStartOfWall(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set onStart corner flag.
  /// </summary>
  public void SetCornerOnStartOfWall(bool bOnStart) {
    CyneNix.AECImpWindow_SetCornerOnStartOfWall(swigCPtr, bOnStart);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SubClose() {
    CyneNix.AECImpWindow_SubClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Function that returns AEC profile of the opening.
  /// </summary>
  /// <param name="dPartWidth"> Width of the part.</param>
  /// <param name="dFrameWidth"> Width of the frame.</param>
  /// <param name="dCFrameWidth"> Width of the central frame.</param>
  /// <param name="rProfile"> The profile of the opening.</param>
  /// <returns> True if we have profile for this type.</returns>
  public bool GetAECProfileCornerWindowPart(double dPartWidth, double dFrameWidth, double dCFrameWidth, Profile2D rProfile) {
    // The profile is written into rProfile. Check the bool before using it.
    bool ret = CyneNix.AECImpWindow_GetAECProfileCornerWindowPart(swigCPtr, dPartWidth, dFrameWidth, dCFrameWidth, Profile2D.getCPtr(rProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
