namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed proxy for a native window assembly. Its handle and release rules match AECImpWindow: its
/// own unconverted pointer here, and the base holds the upcast one.
/// </summary>
public class AECImpWindowAssembly : AECImpGridAssembly {
  private HandleRef swigCPtr;

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpWindowAssembly(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpWindowAssembly_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpWindowAssembly obj) {
    // A null wrapper becomes a zero handle, so native code sees a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECImpWindowAssembly() {
    Dispose();
  }

  /// <summary>
  /// Releases all resources used by the Teigha.Arc.AECImpWindowAssembly
  /// </summary>
  public override void Dispose() {
    // Reached from both the finalizer and explicit calls. Once the handle is zero, only
    // SuppressFinalize and base.Dispose run.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // The double check under the lock keeps concurrent Dispose calls from deleting the
          // native object twice. Ownership is cleared before the delete call.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpWindowAssembly(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroed for owning and non-owning wrappers alike, so later calls carry a null pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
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
  public static new AECImpWindowAssembly cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpWindowAssembly_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpWindowAssembly ret = null;
    // With a memory transaction, the transaction keeps the owning wrapper and the caller's wrapper
    // does not own the object. Without one, the caller's wrapper owns it.
    if (tr != null) {
      tr.AddObject((AECImpWindowAssembly)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpWindowAssembly)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECImpWindowAssembly)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    // Rethrows any error the native call recorded. The wrappers are already created at this point.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Retrieves a descriptor of this class.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    // Non-owning: disposing the descriptor wrapper does not delete the class descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWindowAssembly_desc(), false);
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
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWindowAssembly_isA(swigCPtr), false);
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
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWindowAssembly_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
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
  public static new AECImpWindowAssembly createObject() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpWindowAssembly_createObject();
    AECImpWindowAssembly ret = null;
    // Same ownership split as cast. Disposing the returned wrapper frees the new object only when
    // no transaction was active.
    if (tr != null) {
      tr.AddObject((AECImpWindowAssembly)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpWindowAssembly)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECImpWindowAssembly)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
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
    ushort ret = CyneNix.AECImpWindowAssembly_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Function to force the runtime linker to load the TD_Ds module to link against an AEC extension.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECImpWindowAssembly_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The native int is converted to OdResult unchecked, so unknown codes pass through as unnamed
    // values.
    int ret = CyneNix.AECImpWindowAssembly_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpWindowAssembly_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpWindowAssembly_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpWindowAssembly_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the global grid width of the window assembly.
  /// </summary>
  public override double GetWidth() {
    // Width, height and rise act on the assembly's overall grid. The height getter and setter go
    // to the same native field pair as the width ones.
    double ret = CyneNix.AECImpWindowAssembly_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the global grid width of the Window Assembly
  /// </summary>
  public override void SetWidth(double dWidth) {
    CyneNix.AECImpWindowAssembly_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the height of the window assembly.
  /// </summary>
  public override double GetHeight() {
    double ret = CyneNix.AECImpWindowAssembly_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the global grid height of the window assembly.
  /// </summary>
  public override void SetHeight(double dHeight) {
    CyneNix.AECImpWindowAssembly_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the rise of the window assembly.
  /// </summary>
  public override double GetRise() {
    double ret = CyneNix.AECImpWindowAssembly_GetRise(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the global grid rise of the WindowAssemblyGrid.
  /// </summary>
  public override void SetRise(double dRise) {
    CyneNix.AECImpWindowAssembly_SetRise(swigCPtr, dRise);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Function to scale the overall global definition of the grid in the window assembly. However, this will not scale every cell from the grid in the Window Assembly unless they were restricted to the overall grid definitions.
  /// </summary>
  public override Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
    // Only cells bound to the overall grid definition follow the scale. The result reports success
    // instead of throwing.
    int ret = CyneNix.AECImpWindowAssembly_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

}

}
