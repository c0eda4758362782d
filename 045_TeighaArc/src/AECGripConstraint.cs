/*
 * Wraps a native grip constraint object for .NET. Static factories ask the native side for a
 * constraint of a given shape (none, plane, line, ray, segment, circle, radial ray, database
 * curve, polyline contour) and wrap the pointer that comes back. apply passes a view direction, a
 * grip point and a new point to the native object and returns its result code. Every factory and
 * cast follows one sequence: call the CyneNix entry, build wrappers according to whether a
 * MemoryTransaction is current, then rethrow any exception the native call left pending. This
 * class and its subclasses each keep their own handle to the same native object, and Dispose gives
 * up ownership once down the chain.
 */
namespace Teigha.Arc {

using Teigha.Core;
using System;
using System.Runtime.InteropServices;

public class AECGripConstraint : Teigha.Core.OdRxObject {
  /// <summary>
  /// Handle to the native object as this class sees it. The base class is given the upcast pointer
  /// instead, so the two handles may hold different values for the same object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class gets the pointer converted by AECGripConstraint_SWIGUpcast, and the unconverted
  /// one is kept here. cMemoryOwn decides whether disposing this wrapper deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripConstraint(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripConstraint_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls receive a null pointer instead of a
  /// NullReferenceException being raised here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripConstraint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object only when the handle is still set and this wrapper owns it. The
  /// handle is zeroed afterwards, so a second Dispose finds nothing to delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // swigCMemOwn is declared in a base class and not here. Clearing it before the delete
          // means the base Dispose that runs at the end sees the object as already released.
          swigCMemOwn = false;
          CyneNix.delete_AECGripConstraint(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so every level of the hierarchy gets its
      // Dispose call.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side to cast pObj to this class; a null pObj goes down as a null pointer
  /// through getCPtr. With a current MemoryTransaction, one wrapper built with the ownership flag
  /// set goes to the transaction, and a second wrapper over the same pointer, flag cleared, is
  /// returned. The transaction, not the returned wrapper, then controls the native lifetime.
  /// Without a transaction the returned wrapper is the owning one.
  /// </summary>
  public static AECGripConstraint cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();    
    IntPtr ret_value = CyneNix.AECGripConstraint_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripConstraint ret_instance = null;
    if(mt != null) {
       mt.AddObject((AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true));
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, false);
    }
    else
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true);
    // The pending exception is checked only after the wrappers exist, so on failure a transaction
    // may already hold a wrapper for whatever pointer came back.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_instance;
  }

  /// <summary>
  /// Returns the class descriptor for this type, wrapped with the ownership flag false.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret_value = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGripConstraint_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_value;
  }

  /// <summary>
  /// Asks the native object for its runtime class. For a subclass instance this can differ from
  /// desc(). The result is wrapped with the ownership flag false.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret_value = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGripConstraint_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_value;
  }

  /// <summary>
  /// Unlike the other members, the result is wrapped by odrxCreateObjectInternal with no target
  /// type passed, and with the ownership flag false.
  /// </summary>
  public override OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret_value = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripConstraint_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_value;
  }

  /// <summary>
  /// Creates a new native constraint with no arguments and wraps it with the same transaction
  /// handling as cast.
  /// </summary>
  public static AECGripConstraint createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();    
    IntPtr ret_value = CyneNix.AECGripConstraint_createObject();
    AECGripConstraint ret_instance = null;
    if(mt != null) {
       mt.AddObject((AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true));
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, false);
    }
    else
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_instance;
  }

  /// <summary>
  /// Factory taking no arguments. The factories after it differ only in the CyneNix entry they call
  /// and the geometry they forward by handle; the wrapping and exception check are identical.
  /// </summary>
  public static AECGripConstraint toNone() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();    
    IntPtr ret_value = CyneNix.AECGripConstraint_toNone();
    AECGripConstraint ret_instance = null;
    if(mt != null) {
       mt.AddObject((AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true));
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, false);
    }
    else
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_instance;
  }

  /// <summary>
  /// The plane goes down by handle, so a null cPlane reaches the native side as a null pointer.
  /// </summary>
  public static AECGripConstraint toPlane(Teigha.Core.OdGePlane cPlane) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();    
    IntPtr ret_value = CyneNix.AECGripConstraint_toPlane(Teigha.Core.OdGePlane.getCPtr(cPlane));
    AECGripConstraint ret_instance = null;
    if(mt != null) {
       mt.AddObject((AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true));
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, false);
    }
    else
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_instance;
  }

  /// <summary>
  /// Takes an origin point and a direction vector.
  /// </summary>
  public static AECGripConstraint toLine(Teigha.Core.OdGePoint3d ptOrigin, Teigha.Core.OdGeVector3d vDirection) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();    
    IntPtr ret_value = CyneNix.AECGripConstraint_toLine(Teigha.Core.OdGePoint3d.getCPtr(ptOrigin), Teigha.Core.OdGeVector3d.getCPtr(vDirection));
    AECGripConstraint ret_instance = null;
    if(mt != null) {
       mt.AddObject((AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true));
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, false);
    }
    else
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_instance;
  }

  /// <summary>
  /// Takes the same argument types as toLine but calls a separate native entry.
  /// </summary>
  public static AECGripConstraint toRay(Teigha.Core.OdGePoint3d ptOrigin, Teigha.Core.OdGeVector3d vDirection) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();    
    IntPtr ret_value = CyneNix.AECGripConstraint_toRay(Teigha.Core.OdGePoint3d.getCPtr(ptOrigin), Teigha.Core.OdGeVector3d.getCPtr(vDirection));
    AECGripConstraint ret_instance = null;
    if(mt != null) {
       mt.AddObject((AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true));
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, false);
    }
    else
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_instance;
  }

  /// <summary>
  /// Takes two points rather than an origin and direction.
  /// </summary>
  public static AECGripConstraint toSegment(Teigha.Core.OdGePoint3d pt1, Teigha.Core.OdGePoint3d pt2) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();    
    IntPtr ret_value = CyneNix.AECGripConstraint_toSegment(Teigha.Core.OdGePoint3d.getCPtr(pt1), Teigha.Core.OdGePoint3d.getCPtr(pt2));
    AECGripConstraint ret_instance = null;
    if(mt != null) {
       mt.AddObject((AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true));
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, false);
    }
    else
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_instance;
  }

  /// <summary>
  /// The circle or arc geometry goes down by handle.
  /// </summary>
  public static AECGripConstraint toCircle(Teigha.Core.OdGeCircArc3d cCircle) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();    
    IntPtr ret_value = CyneNix.AECGripConstraint_toCircle(Teigha.Core.OdGeCircArc3d.getCPtr(cCircle));
    AECGripConstraint ret_instance = null;
    if(mt != null) {
       mt.AddObject((AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true));
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, false);
    }
    else
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_instance;
  }

  /// <summary>
  /// Same argument types as toLine and toRay, with its own native entry.
  /// </summary>
  public static AECGripConstraint toRadialRay(Teigha.Core.OdGePoint3d ptOrigin, Teigha.Core.OdGeVector3d vDirection) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();    
    IntPtr ret_value = CyneNix.AECGripConstraint_toRadialRay(Teigha.Core.OdGePoint3d.getCPtr(ptOrigin), Teigha.Core.OdGeVector3d.getCPtr(vDirection));
    AECGripConstraint ret_instance = null;
    if(mt != null) {
       mt.AddObject((AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true));
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, false);
    }
    else
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_instance;
  }

  /// <summary>
  /// Takes a database object id, not geometry, so the native side receives a reference to an object
  /// rather than its shape.
  /// </summary>
  public static AECGripConstraint toAcDbCurve(Teigha.TD.OdDbObjectId idCurve) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();    
    IntPtr ret_value = CyneNix.AECGripConstraint_toAcDbCurve(Teigha.TD.OdDbObjectId.getCPtr(idCurve));
    AECGripConstraint ret_instance = null;
    if(mt != null) {
       mt.AddObject((AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true));
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, false);
    }
    else
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_instance;
  }

  /// <summary>
  /// Takes a two-dimensional contour from the FacetModeler namespace as the base shape.
  /// </summary>
  public static AECGripConstraint toPolyline(Teigha.FacetModeler.Contour2D cBase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();    
    IntPtr ret_value = CyneNix.AECGripConstraint_toPolyline(Teigha.FacetModeler.Contour2D.getCPtr(cBase));
    AECGripConstraint ret_instance = null;
    if(mt != null) {
       mt.AddObject((AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true));
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, false);
    }
    else
       ret_instance = (AECGripConstraint)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraint), ret_value, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_instance;
  }

  /// <summary>
  /// Virtual, so a subclass can route the call to its own native entry, as AECGripConstraintNone
  /// does. The native return value is cast straight to AECGr_Result.
  /// </summary>
  public virtual AECGr_Result apply(Teigha.Core.OdGeVector3d vViewDir, Teigha.Core.OdGePoint3d ptGrip, Teigha.Core.OdGePoint3d ptNew) {
    AECGr_Result ret_value = (AECGr_Result)CyneNix.AECGripConstraint_apply(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vViewDir), Teigha.Core.OdGePoint3d.getCPtr(ptGrip), Teigha.Core.OdGePoint3d.getCPtr(ptNew));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_value;
  }

  /// <summary>
  /// Static and takes a raw pointer, so it can be called before any wrapper exists for that
  /// pointer.
  /// </summary>
  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret_value = CyneNix.AECGripConstraint_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_value;
  }

}

}
