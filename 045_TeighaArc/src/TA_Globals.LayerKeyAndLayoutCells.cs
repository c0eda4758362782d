/*
 * Wraps three native objects as managed classes: a layer key definition with its display
 * properties and list of override strings, a layout cell with an index, and a layout curve node
 * with an X offset. Each wrapper keeps a handle to its own native object, and every method passes
 * that handle to a CyneNix entry point, then rethrows any exception the native side left pending.
 * Instances come from createObject or cast, which register an owning wrapper with the current
 * memory transaction when there is one. Dispose frees the native object only if this wrapper owns
 * it.
 */
namespace Teigha.Arc {
    using System;

    /// <summary>
    /// Managed view of a native layer key definition. Key, layer name, description, linetype, plot
    /// style, color, lineweight, plot flag and override strings are all read and written through
    /// the native object, so the wrapper itself stores nothing except the handle.
    /// </summary>
    public class AECLayerKeyDefinition : AECImpObj {
        /// <summary>
        /// Handle to this class's own native object, which may differ from the pointer stored in
        /// the base after upcasting; every call in this class uses this one. After disposal it
        /// holds IntPtr.Zero.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        private object locker = new object();

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public AECLayerKeyDefinition(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECLayerKeyDefinition_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static System.Runtime.InteropServices.HandleRef getCPtr(AECLayerKeyDefinition obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Runs under a lock on the instance, so concurrent disposal cannot delete the native
        /// object twice.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock(this) {
              // A zero handle means the object was already disposed or never bound, so the native
              // delete is skipped. The base is still disposed.
              if(swigCPtr.Handle != IntPtr.Zero) {
                // Only an owning wrapper deletes the native object. A borrowed one, such as the
                // non-owning copy returned while a transaction is active, only drops its handle.
                if (swigCMemOwn) {
                  // Ownership is cleared before the delete call, so a repeated Dispose cannot
                  // reach the delete again even if the handle reset below were skipped.
                  swigCMemOwn = false;
                  CyneNix.delete_AECLayerKeyDefinition(swigCPtr);
                }
                // Zeroing the handle makes the wrapper inert. Later calls pass a null pointer
                // instead of a freed address.
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
              }
              // Base disposal runs after this class releases its native object, whether or not
              // anything was deleted here.
              base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Asks the native side to convert pObj to this type and wraps the resulting pointer. A
        /// null pObj is passed as a zero handle. What the native cast returns for an object of
        /// another type depends on the native side.
        /// </summary>
        public static AECLayerKeyDefinition cast(Teigha.Core.OdRxObject pObj) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ptr = CyneNix.AECLayerKeyDefinition_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
            AECLayerKeyDefinition ret = null;
            // With an open memory transaction, two wrappers are built around the same pointer. The
            // one added to the transaction is created with ownership true, and the one returned is
            // created with ownership false, so disposing the returned wrapper does not delete what
            // the transaction holds.
            if(mt != null)
            {
                mt.AddObject((AECLayerKeyDefinition)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayerKeyDefinition), ptr, true));
                ret = (AECLayerKeyDefinition)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayerKeyDefinition), ptr, false);
            }
            else
                ret = (AECLayerKeyDefinition)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayerKeyDefinition), ptr, true);
            // The wrapper is already built when a pending native exception is rethrown, so with a
            // transaction open the owning copy has already been registered.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Static class descriptor for this type, wrapped without ownership, so disposing the
        /// result leaves the native descriptor in place.
        /// </summary>
        public static Teigha.Core.OdRxClass desc() {
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLayerKeyDefinition_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Runtime class of the actual native object, which can be a more derived class than desc()
        /// reports. It is returned as a non-owning wrapper.
        /// </summary>
        public virtual Teigha.Core.OdRxClass isA() {
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLayerKeyDefinition_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Looks up the protocol extension registered for protocolClass. It uses the untyped
        /// helper, so the returned wrapper's type comes from the pointer, not from this method. The
        /// result does not own its object.
        /// </summary>
        public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
            Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECLayerKeyDefinition_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Same transaction and ownership handling as cast, but the pointer comes from a new native
        /// object instead of a conversion.
        /// </summary>
        public static AECLayerKeyDefinition createObject() {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ptr = CyneNix.AECLayerKeyDefinition_createObject();
            AECLayerKeyDefinition ret = null;
            if(mt != null)
            {
                mt.AddObject((AECLayerKeyDefinition)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayerKeyDefinition), ptr, true));
                ret = (AECLayerKeyDefinition)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayerKeyDefinition), ptr, false);
            }
            else
                ret = (AECLayerKeyDefinition)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayerKeyDefinition), ptr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Numeric type code reported by the native object. Virtual, so code holding a base
        /// reference gets the subclass's value.
        /// </summary>
        public virtual ushort GetAECType() {
            ushort ret = CyneNix.AECLayerKeyDefinition_GetAECType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Forwards to the native object with no arguments and no result. Only a pending native
        /// exception surfaces here.
        /// </summary>
        public void referenceModule() {
            CyneNix.AECLayerKeyDefinition_referenceModule(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Reads this object's fields from the DXF filer and returns the native status converted to
        /// OdResult. A failing read comes back as a status value, not as an exception, unless the
        /// native side also left an exception pending.
        /// </summary>
        public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
            Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECLayerKeyDefinition_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Writes this object's fields to the DXF filer, the counterpart of dxfInFields.
        /// </summary>
        public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
            CyneNix.AECLayerKeyDefinition_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The string is produced by the native side on every call. Changes made through SetKey
        /// show up here because both use the same native object.
        /// </summary>
        public string GetKey() {
            string ret = CyneNix.AECLayerKeyDefinition_GetKey(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetKey(string strKey) {
            CyneNix.AECLayerKeyDefinition_SetKey(swigCPtr, strKey);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public string GetLayerName() {
            string ret = CyneNix.AECLayerKeyDefinition_GetLayerName(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetLayerName(string strLayerName) {
            CyneNix.AECLayerKeyDefinition_SetLayerName(swigCPtr, strLayerName);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public string GetLkDescription() {
            string ret = CyneNix.AECLayerKeyDefinition_GetLkDescription(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetLkDescription(string strDescription) {
            CyneNix.AECLayerKeyDefinition_SetLkDescription(swigCPtr, strDescription);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public string GetLineType() {
            string ret = CyneNix.AECLayerKeyDefinition_GetLineType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetLineType(string strLineType) {
            CyneNix.AECLayerKeyDefinition_SetLineType(swigCPtr, strLineType);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public string GetPlotStyle() {
            string ret = CyneNix.AECLayerKeyDefinition_GetPlotStyle(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetPlotStyle(string strPlotStyle) {
            CyneNix.AECLayerKeyDefinition_SetPlotStyle(swigCPtr, strPlotStyle);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The returned OdCmColor is built with ownership false, so it does not delete the native
        /// color it refers to when disposed.
        /// </summary>
        public Teigha.TD.OdCmColor GetColor() {
            Teigha.TD.OdCmColor ret = new Teigha.TD.OdCmColor(CyneNix.AECLayerKeyDefinition_GetColor(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Passes the color's native handle. A null cColor becomes a zero handle through getCPtr.
        /// </summary>
        public void SetColor(Teigha.TD.OdCmColor cColor) {
            CyneNix.AECLayerKeyDefinition_SetColor(swigCPtr, Teigha.TD.OdCmColor.getCPtr(cColor));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The native integer is cast straight to LineWeight, so a value with no named member still
        /// comes back as that number.
        /// </summary>
        public Teigha.Core.LineWeight GetLineWeight() {
            Teigha.Core.LineWeight ret = (Teigha.Core.LineWeight)CyneNix.AECLayerKeyDefinition_GetLineWeight(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Sent to the native side as the enum's integer value. The cast does not range-check it.
        /// </summary>
        public void SetLineWeight(Teigha.Core.LineWeight eWeight) {
            CyneNix.AECLayerKeyDefinition_SetLineWeight(swigCPtr, (int)eWeight);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public bool IsPlotted() {
            bool ret = CyneNix.AECLayerKeyDefinition_IsPlotted(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetIsPlotted(bool bPlotted) {
            CyneNix.AECLayerKeyDefinition_SetIsPlotted(swigCPtr, bPlotted);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Number of override strings currently held, read again from the native object on every
        /// call, so it changes after AddOverride or RemoveOverride.
        /// </summary>
        public uint GetOverrideCount() {
            uint ret = CyneNix.AECLayerKeyDefinition_GetOverrideCount(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns the override at iIndex. Out-of-range indices are handled by the native side, and
        /// any pending exception is rethrown here.
        /// </summary>
        public string GetOverrideByIndex(uint iIndex) {
            string ret = CyneNix.AECLayerKeyDefinition_GetOverrideByIndex(swigCPtr, iIndex);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Adds an override string to the native list. Whether duplicates are kept depends on the
        /// native side.
        /// </summary>
        public void AddOverride(string strOverride) {
            CyneNix.AECLayerKeyDefinition_AddOverride(swigCPtr, strOverride);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Removes an override by its string value, not by index.
        /// </summary>
        public void RemoveOverride(string strOverride) {
            CyneNix.AECLayerKeyDefinition_RemoveOverride(swigCPtr, strOverride);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Takes a raw pointer rather than a wrapper, so it can name the native class before any
        /// managed wrapper exists for it.
        /// </summary>
        protected static string getRealClassName(IntPtr ptr) {
            string ret = CyneNix.AECLayerKeyDefinition_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
    }

/// <summary>
/// Managed view of a native layout cell whose only own data is an unsigned index. Creation,
/// casting, disposal and DXF filing follow the same pattern as the layer key definition.
/// </summary>
public class AECLayoutCell : AECImpObj {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    private object locker = new object();

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public AECLayoutCell(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECLayoutCell_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static System.Runtime.InteropServices.HandleRef getCPtr(AECLayoutCell obj) {
        return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes the native cell only when owning and the handle is non-zero, clears ownership first,
    /// zeroes the handle, then disposes the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECLayoutCell(swigCPtr);
            }
            swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
          }
          base.Dispose(disposing);
        }
    }

    /// <summary>
    /// With a transaction, the transaction gets the owning wrapper and the caller gets a non-owning
    /// one. Without a transaction, the caller's wrapper owns the cell.
    /// </summary>
    public static AECLayoutCell cast(Teigha.Core.OdRxObject pObj) {
        Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ptr = CyneNix.AECLayoutCell_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
        AECLayoutCell ret = null;
        if(mt != null)
        {
            mt.AddObject((AECLayoutCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutCell), ptr, true));
            ret = (AECLayoutCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutCell), ptr, false);
        }
        else
            ret = (AECLayoutCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutCell), ptr, true);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    /// Static descriptor for the layout cell class, returned without ownership.
    /// </summary>
    public static Teigha.Core.OdRxClass desc() {
        Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLayoutCell_desc(), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    /// Virtual here, unlike in the curve node, so subclasses can override it.
    /// </summary>
    public virtual Teigha.Core.OdRxClass isA() {
        Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLayoutCell_isA(swigCPtr), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
        Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECLayoutCell_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    /// A new native cell wrapped with the same transaction-dependent ownership split as cast.
    /// </summary>
    public static AECLayoutCell createObject() {
        Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ptr = CyneNix.AECLayoutCell_createObject();
        AECLayoutCell ret = null;
        if(mt != null)
        {
            mt.AddObject((AECLayoutCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutCell), ptr, true));
            ret = (AECLayoutCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutCell), ptr, false);
        }
        else
            ret = (AECLayoutCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutCell), ptr, true);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    public virtual ushort GetAECType() {
        ushort ret = CyneNix.AECLayoutCell_GetAECType(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    public void referenceModule() {
        CyneNix.AECLayoutCell_referenceModule(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns the native read status as OdResult. The cell's fields come only from the filer's
    /// data.
    /// </summary>
    public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
        Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECLayoutCell_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
        CyneNix.AECLayoutCell_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Index stored in the native cell, returned unchanged as an unsigned value.
    /// </summary>
    public uint GetIndex() {
        uint ret = CyneNix.AECLayoutCell_GetIndex(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    /// Stored as given. Any checks on its range are up to the native side.
    /// </summary>
    public void SetIndex(uint iIndex) {
        CyneNix.AECLayoutCell_SetIndex(swigCPtr, iIndex);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Looks up the native class name from a raw pointer, without needing a wrapper.
    /// </summary>
    protected static string getRealClassName(IntPtr ptr) {
        string ret = CyneNix.AECLayoutCell_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }
}

/// <summary>
/// Managed view of a native layout curve node with an X offset. It derives from AECLayoutNode, and
/// isA, queryX, GetAECType and the DXF methods override that base's virtual members, so calls
/// through a base reference reach this class's native entry points.
/// </summary>
public class AECLayoutCurveNode : AECLayoutNode {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    private object locker = new object();

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public AECLayoutCurveNode(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECLayoutCurveNode_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static System.Runtime.InteropServices.HandleRef getCPtr(AECLayoutCurveNode obj) {
        return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Frees the curve node's native object when owned, before AECLayoutNode's own disposal runs.
    /// </summary>
    protected override void Dispose(bool disposing) {
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECLayoutCurveNode(swigCPtr);
            }
            swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
          }
          base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Conversion uses the curve node's own native cast. Ownership is split between transaction and
    /// caller as in the other classes.
    /// </summary>
    public static AECLayoutCurveNode cast(Teigha.Core.OdRxObject pObj) {
        Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ptr = CyneNix.AECLayoutCurveNode_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
        AECLayoutCurveNode ret = null;
        if(mt != null)
        {
            mt.AddObject((AECLayoutCurveNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutCurveNode), ptr, true));
            ret = (AECLayoutCurveNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutCurveNode), ptr, false);
        }
        else
            ret = (AECLayoutCurveNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutCurveNode), ptr, true);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    public static Teigha.Core.OdRxClass desc() {
        Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLayoutCurveNode_desc(), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    /// Overrides the layout node's isA, so the runtime class is reported even when called through
    /// an AECLayoutNode reference.
    /// </summary>
    public override Teigha.Core.OdRxClass isA() {
        Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLayoutCurveNode_isA(swigCPtr), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    /// Protocol lookup through the curve node's native entry point. The result is non-owning.
    /// </summary>
    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
        Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECLayoutCurveNode_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    /// A new native curve node, registered with the current transaction when one is open.
    /// </summary>
    public static AECLayoutCurveNode createObject() {
        Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ptr = CyneNix.AECLayoutCurveNode_createObject();
        AECLayoutCurveNode ret = null;
        if(mt != null)
        {
            mt.AddObject((AECLayoutCurveNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutCurveNode), ptr, true));
            ret = (AECLayoutCurveNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutCurveNode), ptr, false);
        }
        else
            ret = (AECLayoutCurveNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutCurveNode), ptr, true);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    /// Overrides the base type code, so this class reports its own value.
    /// </summary>
    public override ushort GetAECType() {
        ushort ret = CyneNix.AECLayoutCurveNode_GetAECType(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    public void referenceModule() {
        CyneNix.AECLayoutCurveNode_referenceModule(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Overrides the base DXF read. The native call decides what is read from the filer, and the
    /// status comes back as OdResult.
    /// </summary>
    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
        Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECLayoutCurveNode_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    /// Overrides the base DXF write through the curve node's native entry point.
    /// </summary>
    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
        CyneNix.AECLayoutCurveNode_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Offset as a double read from the native node. No unit or sign rule is applied on the managed
    /// side.
    /// </summary>
    public double GetOffsetX() {
        double ret = CyneNix.AECLayoutCurveNode_GetOffsetX(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    /// The value is stored as given. Any checks on NaN or range are up to the native side.
    /// </summary>
    public void SetOffsetX(double dOffset) {
        CyneNix.AECLayoutCurveNode_SetOffsetX(swigCPtr, dOffset);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Takes a raw pointer, like the other classes' versions, so the class name can be found before
    /// wrapping.
    /// </summary>
    protected static string getRealClassName(IntPtr ptr) {
        string ret = CyneNix.AECLayoutCurveNode_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }
}

}
