/*
 * Exposes a native grid assembly object to managed code, with every method forwarding through the
 * static CyneNix entry points on the pointer held in swigCPtr. After each native call, the wrapper
 * checks CyneNix.SWIGPendingException and rethrows any error raised on the native side as a
 * managed exception before returning. Calls that return native objects wrap the pointer with
 * Helpers.odrxCreateObjectInternal. When a MemoryTransaction is current, the owning wrapper goes
 * to the transaction and the caller receives a non-owning one; otherwise the caller's wrapper owns
 * the object. Dispose, which the finalizer also calls, releases the native object once and then
 * hands off to the base class.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Wraps one native object through two pointers: swigCPtr holds this class's own pointer, and
    /// the base class receives the upcast pointer. Methods declared here use swigCPtr, while
    /// inherited members work through the base class's handle.
    /// </summary>
    public class AECImpGridAssembly : AECImpCellLayoutTool {
        /// <summary>
        /// Native pointer for this class's entry points; it is reset to a zero handle after
        /// Dispose. HandleRef keeps this wrapper reachable while a native call that receives it is
        /// still running.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// Lock object created for each instance; it guards only the delete step in Dispose on this
        /// wrapper.
        /// </summary>
        private object locker = new object();
        
        /// <summary>
        /// cMemoryOwn decides whether Dispose deletes the native object; a false value means some
        /// other owner, such as a MemoryTransaction, is responsible for it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECImpGridAssembly(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpGridAssembly_SWIGUpcast(cPtr), cMemoryOwn) {
            // Stores the original pointer, not the upcast one passed to the base, so the calls in
            // this class reach the native entry points with the pointer type they expect.
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECImpGridAssembly obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// Runs only when the wrapper is collected without an explicit Dispose, because Dispose
        /// suppresses finalization.
        /// </summary>
        ~AECImpGridAssembly() {
            Dispose();
        }
        
        /// <summary>
        /// Releases the native object at most once. The outer check lets repeated calls skip
        /// straight to SuppressFinalize and base.Dispose.
        /// </summary>
        public override void Dispose() {
            if (swigCPtr.Handle != IntPtr.Zero) {
                if (swigCMemOwn) {
                    // Two threads can both pass the outer checks, so the checks are repeated under
                    // the lock. Only the first thread to enter clears the flag and deletes the
                    // object.
                    lock(locker) {
                        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                            // The flag is cleared before the delete, so any later check inside the
                            // lock sees the object as no longer owned even if the delete fails.
                            swigCMemOwn = false;
                            CyneNix.delete_AECImpGridAssembly(swigCPtr);
                        }
                    }
                    // Also clears the flag on the path where the inner recheck found nothing to
                    // delete.
                    swigCMemOwn = false;
                }
                // Zeroing the handle makes later Dispose calls skip the release, and getCPtr then
                // returns a zero handle for this wrapper.
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            // SuppressFinalize comes first so the finalizer cannot run Dispose again; base.Dispose
            // then releases the base class's own handle.
            GC.SuppressFinalize(this);
            base.Dispose();
        }

        /// <summary>
        /// Converts a generic OdRxObject to this type through the native cast, wrapping the result
        /// with the same ownership rules as the other object-returning methods. For example, with a
        /// transaction open, two wrappers share retCPtr: the owning wrapper goes to the transaction
        /// and the returned wrapper does not own the object. Disposing the returned wrapper
        /// therefore leaves the native object alive until the transaction handles it.
        /// </summary>
        public static new AECImpGridAssembly cast(Teigha.Core.OdRxObject pObj) {
            Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            AECImpGridAssembly ret;
            // A null pObj reaches the native cast as a zero handle through OdRxObject.getCPtr.
            IntPtr retCPtr = CyneNix.AECImpGridAssembly_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
            if (memoryTransaction != null) {
                memoryTransaction.AddObject((AECImpGridAssembly)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true));
                ret = (AECImpGridAssembly)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, false);
            } else {
                ret = (AECImpGridAssembly)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true);
            }
            // The pending-error check runs after wrapping, so in the transaction case the owning
            // wrapper is already registered when the exception is thrown.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// The class descriptor is wrapped with ownership false, so disposing the returned
        /// OdRxClass never deletes the native descriptor.
        /// </summary>
        public new static Teigha.Core.OdRxClass desc() {
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpGridAssembly_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Returns the runtime class of the native object behind swigCPtr as a non-owning wrapper,
        /// which can differ from desc() when the pointer refers to a derived class.
        /// </summary>
        public override Teigha.Core.OdRxClass isA() {
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpGridAssembly_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Looks up a protocol extension for protocolClass. The result is wrapped without
        /// ownership, so the caller's wrapper never deletes it.
        /// </summary>
        public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
            Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpGridAssembly_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Creates a new native instance and wraps it under the transaction rule: owned by the
        /// transaction when one is current, owned by the returned wrapper otherwise.
        /// </summary>
        public new static AECImpGridAssembly createObject() {
            Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            AECImpGridAssembly ret;
            IntPtr retCPtr = CyneNix.AECImpGridAssembly_createObject();
            if (memoryTransaction != null) {
                memoryTransaction.AddObject((AECImpGridAssembly)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true));
                ret = (AECImpGridAssembly)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, false);
            } else {
                ret = (AECImpGridAssembly)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Returns the native type code as a ushort unchanged; this wrapper gives no meaning to the
        /// value.
        /// </summary>
        public override ushort GetAECType() {
            ushort ret = CyneNix.AECImpGridAssembly_GetAECType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Forwards to the native entry point and returns nothing; any failure shows up only as a
        /// pending exception.
        /// </summary>
        public void referenceModule() {
            CyneNix.AECImpGridAssembly_referenceModule(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        /// <summary>
        /// Reads fields through the AEC filer. The native int result is cast straight to OdResult,
        /// so a failure is reported through the return code unless a pending exception is thrown
        /// instead.
        /// </summary>
        public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
            int ret = CyneNix.AECImpGridAssembly_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Teigha.Core.OdResult)ret;
        }
        /// <summary>
        /// Writes fields through the same filer type that dwgInFieldsEx reads from; the filer is
        /// passed by handle, and a null filer becomes a zero pointer.
        /// </summary>
        public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
            CyneNix.AECImpGridAssembly_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        /// <summary>
        /// DXF read counterpart of dwgInFieldsEx; it returns the native code as an OdResult.
        /// </summary>
        public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
            int ret = CyneNix.AECImpGridAssembly_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Teigha.Core.OdResult)ret;
        }
        /// <summary>
        /// DXF write counterpart; no result code is returned, so errors surface only through the
        /// pending-exception check.
        /// </summary>
        public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
            CyneNix.AECImpGridAssembly_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        /// <summary>
        /// The returned OdDbObjectId is wrapped with ownership true, so the caller's id owns the
        /// native value it received and releases it on disposal.
        /// </summary>
        public override Teigha.TD.OdDbObjectId GetStyle() {
            Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpGridAssembly_GetStyle(swigCPtr), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Passes the id by handle; the native side receives the pointer behind idStyle.
        /// </summary>
        public override void SetStyle(Teigha.TD.OdDbObjectId idStyle) {
            CyneNix.AECImpGridAssembly_SetStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idStyle));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        /// <summary>
        /// GetNextCellIndex and GetNextCellIndexInc call separate native entry points and both
        /// return a uint; this wrapper adds nothing between them.
        /// </summary>
        public uint GetNextCellIndex() {
            uint ret = CyneNix.AECImpGridAssembly_GetNextCellIndex(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        public uint GetNextCellIndexInc() {
            uint ret = CyneNix.AECImpGridAssembly_GetNextCellIndexInc(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Edge counterpart of the cell index pair above, again split into a plain and an Inc entry
        /// point.
        /// </summary>
        public uint GetNextEdgeIndex() {
            uint ret = CyneNix.AECImpGridAssembly_GetNextEdgeIndex(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        public uint GetNextEdgeIndexInc() {
            uint ret = CyneNix.AECImpGridAssembly_GetNextEdgeIndexInc(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Returns the native flag unchanged; this wrapper keeps no cached state for it.
        /// </summary>
        public bool IsEditInPlaceModeOn() {
            bool ret = CyneNix.AECImpGridAssembly_IsEditInPlaceModeOn(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// dAngle is filled by the native call through an out parameter, and the bool result is
        /// returned unchanged; callers should check it before using dAngle.
        /// </summary>
        public bool GetStartMiterAngle(out double dAngle) {
            bool ret = CyneNix.AECImpGridAssembly_GetStartMiterAngle(swigCPtr, out dAngle);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Sets the start angle natively; GetStartMiterAngle reads it through a separate entry
        /// point.
        /// </summary>
        public void SetStartMiterAngle(double dAngle) {
            CyneNix.AECImpGridAssembly_SetStartMiterAngle(swigCPtr, dAngle);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        /// <summary>
        /// Same out-parameter pattern as GetStartMiterAngle, applied to the end angle.
        /// </summary>
        public bool GetEndMiterAngle(out double dAngle) {
            bool ret = CyneNix.AECImpGridAssembly_GetEndMiterAngle(swigCPtr, out dAngle);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        public void SetEndMiterAngle(double dAngle) {
            CyneNix.AECImpGridAssembly_SetEndMiterAngle(swigCPtr, dAngle);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        /// <summary>
        /// Returns the native ushort unchanged.
        /// </summary>
        public ushort GetMarkersDepth() {
            ushort ret = CyneNix.AECImpGridAssembly_GetMarkersDepth(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// The count is read from the native side on each call and is not cached, so it reflects
        /// any change made since the last call.
        /// </summary>
        public uint GetCellCount() {
            uint ret = CyneNix.AECImpGridAssembly_GetCellCount(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Fetches a cell by uint position. This wrapper does no range check against GetCellCount,
        /// so an out-of-range value is handled entirely by the native call. The result follows the
        /// transaction ownership rule described for cast.
        /// </summary>
        public AECGridAssemblyCell GetCellByPosition(uint iIndex) {
            Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            AECGridAssemblyCell ret;
            IntPtr retCPtr = CyneNix.AECImpGridAssembly_GetCellByPosition(swigCPtr, iIndex);
            if (memoryTransaction != null) {
                memoryTransaction.AddObject((AECGridAssemblyCell)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true));
                ret = (AECGridAssemblyCell)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, false);
            } else {
                ret = (AECGridAssemblyCell)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Looks up a cell by uiCellIndex through a different native entry point than
        /// GetCellByPosition, so a position and an index are not interchangeable arguments.
        /// </summary>
        public AECGridAssemblyCell GetCellByIndex(uint uiCellIndex) {
            Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            AECGridAssemblyCell ret;
            IntPtr retCPtr = CyneNix.AECImpGridAssembly_GetCellByIndex(swigCPtr, uiCellIndex);
            if (memoryTransaction != null) {
                memoryTransaction.AddObject((AECGridAssemblyCell)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true));
                ret = (AECGridAssemblyCell)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, false);
            } else {
                ret = (AECGridAssemblyCell)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Edge count, read fresh on each call like GetCellCount.
        /// </summary>
        public uint GetEdgeCount() {
            uint ret = CyneNix.AECImpGridAssembly_GetEdgeCount(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Edge lookup by position, with the same unchecked uint argument and transaction ownership
        /// rule as GetCellByPosition.
        /// </summary>
        public AECGridAssemblyEdge GetEdgeByPosition(uint iIndex) {
            Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            AECGridAssemblyEdge ret;
            IntPtr retCPtr = CyneNix.AECImpGridAssembly_GetEdgeByPosition(swigCPtr, iIndex);
            if (memoryTransaction != null) {
                memoryTransaction.AddObject((AECGridAssemblyEdge)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true));
                ret = (AECGridAssemblyEdge)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, false);
            } else {
                ret = (AECGridAssemblyEdge)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Edge lookup by uiEdgeIndex through its own native entry point, separate from
        /// GetEdgeByPosition.
        /// </summary>
        public AECGridAssemblyEdge GetEdgeByIndex(uint uiEdgeIndex) {
            Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            AECGridAssemblyEdge ret;
            IntPtr retCPtr = CyneNix.AECImpGridAssembly_GetEdgeByIndex(swigCPtr, uiEdgeIndex);
            if (memoryTransaction != null) {
                memoryTransaction.AddObject((AECGridAssemblyEdge)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true));
                ret = (AECGridAssemblyEdge)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, false);
            } else {
                ret = (AECGridAssemblyEdge)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Pairs with GetInterferenceByIndex; the usual loop runs from 0 to one less than this
        /// count.
        /// </summary>
        public uint GetInterferenceCount() {
            uint ret = CyneNix.AECImpGridAssembly_GetInterferenceCount(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Wraps one interference entry; the argument is passed without a bounds check.
        /// </summary>
        public AECGaInterference GetInterferenceByIndex(uint iIndex) {
            Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            AECGaInterference ret;
            IntPtr retCPtr = CyneNix.AECImpGridAssembly_GetInterferenceByIndex(swigCPtr, iIndex);
            if (memoryTransaction != null) {
                memoryTransaction.AddObject((AECGaInterference)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true));
                ret = (AECGaInterference)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, false);
            } else {
                ret = (AECGaInterference)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Count that pairs with GetMergeDataByIndex below.
        /// </summary>
        public uint GetMergeDataCount() {
            uint ret = CyneNix.AECImpGridAssembly_GetMergeDataCount(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Returns merge data at iIndex as an AECGeNgCellMergeData, following the transaction
        /// ownership rule.
        /// </summary>
        public AECGeNgCellMergeData GetMergeDataByIndex(uint iIndex) {
            Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            AECGeNgCellMergeData ret;
            IntPtr retCPtr = CyneNix.AECImpGridAssembly_GetMergeDataByIndex(swigCPtr, iIndex);
            if (memoryTransaction != null) {
                memoryTransaction.AddObject((AECGeNgCellMergeData)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true));
                ret = (AECGeNgCellMergeData)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, false);
            } else {
                ret = (AECGeNgCellMergeData)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Count that pairs with GetCellOverrideByIndex.
        /// </summary>
        public uint GetCellOverrideCount() {
            uint ret = CyneNix.AECImpGridAssembly_GetCellOverrideCount(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Returns one cell override wrapper; ownership follows the current MemoryTransaction.
        /// </summary>
        public AECGeNgCellOverride GetCellOverrideByIndex(uint iIndex) {
            Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            AECGeNgCellOverride ret;
            IntPtr retCPtr = CyneNix.AECImpGridAssembly_GetCellOverrideByIndex(swigCPtr, iIndex);
            if (memoryTransaction != null) {
                memoryTransaction.AddObject((AECGeNgCellOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true));
                ret = (AECGeNgCellOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, false);
            } else {
                ret = (AECGeNgCellOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Count that pairs with GetEdgeOverrideByIndex.
        /// </summary>
        public uint GetEdgeOverrideCount() {
            uint ret = CyneNix.AECImpGridAssembly_GetEdgeOverrideCount(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Edge override lookup, following the same pattern as the cell override lookup.
        /// </summary>
        public AECGeNgEdgeOverride GetEdgeOverrideByIndex(uint iIndex) {
            Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            AECGeNgEdgeOverride ret;
            IntPtr retCPtr = CyneNix.AECImpGridAssembly_GetEdgeOverrideByIndex(swigCPtr, iIndex);
            if (memoryTransaction != null) {
                memoryTransaction.AddObject((AECGeNgEdgeOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true));
                ret = (AECGeNgEdgeOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, false);
            } else {
                ret = (AECGeNgEdgeOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Count that pairs with GetEdgeProfileOverrideByIndex.
        /// </summary>
        public uint GetEdgeProfileOverrideCount() {
            uint ret = CyneNix.AECImpGridAssembly_GetEdgeProfileOverrideCount(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Returns one edge profile override as an AECGeNgEdgeProfileOverride wrapper.
        /// </summary>
        public AECGeNgEdgeProfileOverride GetEdgeProfileOverrideByIndex(uint iIndex) {
            Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            AECGeNgEdgeProfileOverride ret;
            IntPtr retCPtr = CyneNix.AECImpGridAssembly_GetEdgeProfileOverrideByIndex(swigCPtr, iIndex);
            if (memoryTransaction != null) {
                memoryTransaction.AddObject((AECGeNgEdgeProfileOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true));
                ret = (AECGeNgEdgeProfileOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, false);
            } else {
                ret = (AECGeNgEdgeProfileOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Plain and Inc variants for cell assignment indices, mirroring the GetNextCellIndex pair,
        /// each with its own native entry point.
        /// </summary>
        public uint GetNextCellAssignmentIndex() {
            uint ret = CyneNix.AECImpGridAssembly_GetNextCellAssignmentIndex(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        public uint GetNextCellAssignmentIndexInc() {
            uint ret = CyneNix.AECImpGridAssembly_GetNextCellAssignmentIndexInc(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Edge assignment counterpart of the pair above.
        /// </summary>
        public uint GetNextEdgeAssignmentIndex() {
            uint ret = CyneNix.AECImpGridAssembly_GetNextEdgeAssignmentIndex(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        public uint GetNextEdgeAssignmentIndexInc() {
            uint ret = CyneNix.AECImpGridAssembly_GetNextEdgeAssignmentIndexInc(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// The grid definition is returned as a wrapper under the transaction rule. When a
        /// transaction is current, disposing the returned object does not delete the native
        /// definition.
        /// </summary>
        public AECGeGridAssemblyDef GetGridDefinition() {
            Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            AECGeGridAssemblyDef ret;
            IntPtr retCPtr = CyneNix.AECImpGridAssembly_GetGridDefinition(swigCPtr);
            if (memoryTransaction != null) {
                memoryTransaction.AddObject((AECGeGridAssemblyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true));
                ret = (AECGeGridAssemblyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, false);
            } else {
                ret = (AECGeGridAssemblyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Returns the component set wrapper using the same ownership split as the other object
        /// getters.
        /// </summary>
        public AECGaComponentSet GetComponentSet() {
            Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            AECGaComponentSet ret;
            IntPtr retCPtr = CyneNix.AECImpGridAssembly_GetComponentSet(swigCPtr);
            if (memoryTransaction != null) {
                memoryTransaction.AddObject((AECGaComponentSet)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true));
                ret = (AECGaComponentSet)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, false);
            } else {
                ret = (AECGaComponentSet)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Count that pairs with GetDivisionOverrideByIndex.
        /// </summary>
        public uint GetDivisionOverrideCount() {
            uint ret = CyneNix.AECImpGridAssembly_GetDivisionOverrideCount(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Returns a division override by iIndex, with no bounds check in this wrapper.
        /// </summary>
        public AECGeNgDivisionOverride GetDivisionOverrideByIndex(uint iIndex) {
            Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            AECGeNgDivisionOverride ret;
            IntPtr retCPtr = CyneNix.AECImpGridAssembly_GetDivisionOverrideByIndex(swigCPtr, iIndex);
            if (memoryTransaction != null) {
                memoryTransaction.AddObject((AECGeNgDivisionOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true));
                ret = (AECGeNgDivisionOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, false);
            } else {
                ret = (AECGeNgDivisionOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Returns the custom profile using the transaction ownership rule. If the native pointer
        /// is zero, the wrapper is built from a zero pointer, and how that is handled depends on
        /// odrxCreateObjectInternal.
        /// </summary>
        public AECGeProfile GetCustomProfile() {
            Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            AECGeProfile ret;
            IntPtr retCPtr = CyneNix.AECImpGridAssembly_GetCustomProfile(swigCPtr);
            if (memoryTransaction != null) {
                memoryTransaction.AddObject((AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true));
                ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, false);
            } else {
                ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// A null ptrProfile becomes a zero handle through AECGeProfile.getCPtr before the native
        /// call.
        /// </summary>
        public void SetCustomProfile(AECGeProfile ptrProfile) {
            CyneNix.AECImpGridAssembly_SetCustomProfile(swigCPtr, AECGeProfile.getCPtr(ptrProfile));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        /// <summary>
        /// Width, height and rise are virtual here. A managed subclass can override them, and
        /// callers through this type then reach the override instead of these forwarding calls.
        /// </summary>
        public virtual double GetWidth() {
            double ret = CyneNix.AECImpGridAssembly_GetWidth(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        public virtual void SetWidth(double dWidth) {
            CyneNix.AECImpGridAssembly_SetWidth(swigCPtr, dWidth);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        public virtual double GetHeight() {
            double ret = CyneNix.AECImpGridAssembly_GetHeight(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        public virtual void SetHeight(double dHeight) {
            CyneNix.AECImpGridAssembly_SetHeight(swigCPtr, dHeight);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        public virtual double GetRise() {
            double ret = CyneNix.AECImpGridAssembly_GetRise(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        public virtual void SetRise(double dRise) {
            CyneNix.AECImpGridAssembly_SetRise(swigCPtr, dRise);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        /// <summary>
        /// The interval is wrapped with ownership true, so the caller's OdGeInterval owns the
        /// native value it received.
        /// </summary>
        public Teigha.Core.OdGeInterval GetDepthInterval() {
            Teigha.Core.OdGeInterval ret = new Teigha.Core.OdGeInterval(CyneNix.AECImpGridAssembly_GetDepthInterval(swigCPtr), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Same owning wrap as GetDepthInterval, applied to the frame interval.
        /// </summary>
        public Teigha.Core.OdGeInterval GetFrameInterval() {
            Teigha.Core.OdGeInterval ret = new Teigha.Core.OdGeInterval(CyneNix.AECImpGridAssembly_GetFrameInterval(swigCPtr), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Takes a ushort index, narrower than the uint used by the count and lookup methods above,
        /// so values above 65535 cannot be passed.
        /// </summary>
        public AECGeNgCellAssignment GetCellAssignment(ushort iIndex) {
            Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            AECGeNgCellAssignment ret;
            IntPtr retCPtr = CyneNix.AECImpGridAssembly_GetCellAssignment(swigCPtr, iIndex);
            if (memoryTransaction != null) {
                memoryTransaction.AddObject((AECGeNgCellAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true));
                ret = (AECGeNgCellAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, false);
            } else {
                ret = (AECGeNgCellAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Edge counterpart of GetCellAssignment, also indexed by ushort.
        /// </summary>
        public AECGeNgEdgeAssignment GetEdgeAssignment(ushort iIndex) {
            Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            AECGeNgEdgeAssignment ret;
            IntPtr retCPtr = CyneNix.AECImpGridAssembly_GetEdgeAssignment(swigCPtr, iIndex);
            if (memoryTransaction != null) {
                memoryTransaction.AddObject((AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true));
                ret = (AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, false);
            } else {
                ret = (AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternal(retCPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// extResult is an output argument that the native call fills, and the OdResult code
        /// reports whether filling it succeeded.
        /// </summary>
        public override Teigha.Core.OdResult GetAnchorExtents(Teigha.Core.OdGeExtents3d extResult) {
            int ret = CyneNix.AECImpGridAssembly_GetAnchorExtents(swigCPtr, Teigha.Core.OdGeExtents3d.getCPtr(extResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Teigha.Core.OdResult)ret;
        }
        /// <summary>
        /// Fills the caller-supplied aIds vector through its handle; nothing is returned.
        /// </summary>
        public override void GetMaterialIds(SWIGTYPE_p_std__vectorT_OdUInt16_t aIds) {
            CyneNix.AECImpGridAssembly_GetMaterialIds(swigCPtr, SWIGTYPE_p_std__vectorT_OdUInt16_t.getCPtr(aIds));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        /// <summary>
        /// Looks up a material by a ushort id, the same element type that GetMaterialIds fills, and
        /// returns an owning OdDbObjectId.
        /// </summary>
        public override Teigha.TD.OdDbObjectId GetMaterial(ushort iMaterialId) {
            Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpGridAssembly_GetMaterial(swigCPtr, iMaterialId), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Virtual like the size accessors; the base implementation reads the value natively on
        /// each call.
        /// </summary>
        public virtual double GetBaseCurveRadius() {
            double ret = CyneNix.AECImpGridAssembly_GetBaseCurveRadius(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Virtual and void; whatever it rebuilds is internal to the native object, so the count
        /// and lookup methods above are the way to see the result.
        /// </summary>
        public virtual void RegenEdgeCellData() {
            CyneNix.AECImpGridAssembly_RegenEdgeCellData(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        /// <summary>
        /// rMainGridProfile is filled natively, and the bool result tells whether it was set; the
        /// profile is passed by handle, not copied.
        /// </summary>
        public virtual bool GetMainGridProfile(Profile2D rMainGridProfile) {
            bool ret = CyneNix.AECImpGridAssembly_GetMainGridProfile(swigCPtr, Profile2D.getCPtr(rMainGridProfile));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// Overrides the base close hook and forwards to the native entry point, then checks for a
        /// pending exception as every other call here does.
        /// </summary>
        public override void SubClose() {
            CyneNix.AECImpGridAssembly_SubClose(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
    }
}
