/*
 * Wraps a native AECGeGridUVRect object so .NET code can use it through the AECGeGridUV hierarchy.
 * Every method passes the stored native handle to a matching CyneNix entry point, then rethrows
 * any exception the native call left pending. The factory methods cast and createObject decide who
 * owns the native object, either the returned wrapper or the current memory transaction. Dispose
 * releases this level's handle and then lets the base release its own.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    public class AECGeGridUVRect : AECGeGridUV {
      /// <summary>
      /// Native handle as seen by this class. The base class receives an upcast copy of the same
      /// pointer. Dispose zeroes it, which is how a second Dispose recognises an already-released
      /// wrapper.
      /// </summary>
      private global::System.Runtime.InteropServices.HandleRef swigCPtr;
      private object locker = new object();
      /// <summary>
      /// cMemoryOwn decides whether disposing this wrapper deletes the native object. The pointer
      /// is upcast before it reaches the base, so each level holds a pointer typed for itself.
      /// </summary>
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public AECGeGridUVRect(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeGridUVRect_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
      }
          
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECGeGridUVRect obj) {
        // A null wrapper maps to a zero handle, so a native call receives a null pointer rather
        // than failing here with a null reference.
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }
          
      protected override void Dispose(bool disposing) {
          lock(this) {
            if(swigCPtr.Handle != global::System.IntPtr.Zero) {
                // The ownership flag is cleared before the delete call, so a repeated Dispose
                // cannot delete the same native object twice.
                if (swigCMemOwn) {
                    swigCMemOwn = false;
                    CyneNix.delete_AECGeGridUVRect(swigCPtr);
                }
                // The handle is zeroed whether or not this wrapper owned the object. Only then
                // does the base release its own upcast handle.
                swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
            base.Dispose(disposing);
          }
      }
          
      /// <summary>
      /// When a memory transaction is active, an owning wrapper is registered with it and the
      /// caller gets a non-owning one, so the native object lives until the transaction ends.
      /// Without a transaction, the returned wrapper itself owns the object. For example, inside a
      /// transaction one pointer ends up with two wrappers, and only the registered one deletes it.
      /// </summary>
      public static new AECGeGridUVRect cast(Teigha.Core.OdRxObject pObj) { 
        var locMMT = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECGeGridUVRect_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
        AECGeGridUVRect ret = null;
        if (locMMT != null)
        {
            locMMT.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVRect), cPtr, true) as AECGeGridUVRect);
            ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVRect), cPtr, false) as AECGeGridUVRect;
        }
        else
            ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVRect), cPtr, true) as AECGeGridUVRect;
        // The pending-exception check runs after wrapping. In the transaction case, the owning
        // wrapper is therefore already registered when the exception is thrown.
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
          
      new public static Teigha.Core.OdRxClass desc() { 
        // Class descriptors are wrapped without ownership, so disposing the result never deletes
        // the descriptor.
        Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeGridUVRect_desc(), false) as Teigha.Core.OdRxClass;
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
          
      public override Teigha.Core.OdRxClass isA() {
        Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeGridUVRect_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
          
      public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
        global::System.IntPtr cPtr = CyneNix.AECGeGridUVRect_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass));
        // Unlike desc and isA, this call passes no target type to the factory. The resulting
        // wrapper is non-owning.
        Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
          
      /// <summary>
      /// Uses the same ownership split as cast, here applied to a newly created native object.
      /// </summary>
      new public static AECGeGridUVRect createObject() { 
        var locMMT = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECGeGridUVRect_createObject();
        AECGeGridUVRect ret = null;
        if (locMMT != null)
        {
            locMMT.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVRect), cPtr, true) as AECGeGridUVRect);
            ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVRect), cPtr, false) as AECGeGridUVRect;
        }
        else
            ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVRect), cPtr, true) as AECGeGridUVRect;
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
          
      public override ushort GetAECType() {
        ushort ret = CyneNix.AECGeGridUVRect_GetAECType(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
          
      public void referenceModule() {
        CyneNix.AECGeGridUVRect_referenceModule(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
          
      public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
        int ret = CyneNix.AECGeGridUVRect_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        // The native status arrives as an int and is cast to OdResult with no range check.
        return (Teigha.Core.OdResult)ret;
      }
      
      public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
        CyneNix.AECGeGridUVRect_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
      
      protected static string getRealClassName(global::System.IntPtr ptr) {
        // Works on a raw pointer rather than swigCPtr, so no wrapper instance is needed to call
        // it.
        string ret = CyneNix.AECGeGridUVRect_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
    }
}
