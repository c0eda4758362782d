/*
 * Exposes a native railing object to .NET by forwarding each member to a matching CyneNix entry
 * point with the stored handle, then rethrowing any exception the native side left pending.
 * Members that return native objects wrap the raw pointer with odrxCreateObjectInternal. When a
 * memory transaction is current, an owning wrapper is handed to that transaction and the caller
 * receives a non-owning one. Most of the surface is get/set pairs for rail presence flags,
 * heights, offsets, counts, spacing and extensions, plus regeneration calls. Dispose deletes the
 * native object at most once, and only when this wrapper owns it.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;
  
  /// <summary>
  /// Derives from AECImpGeo. The base is built from the upcast pointer, while this class keeps the
  /// railing-typed pointer in its own field, so two handles to the same native object coexist.
  /// </summary>
  public class AECImpRailing : AECImpGeo {
    /// <summary>
    /// Railing-typed handle that hides the base field of the same name. Every call in this class
    /// passes this handle, and Dispose sets it to a zero handle once the object has been released
    /// or abandoned.
    /// </summary>
    internal new HandleRef swigCPtr;
    /// <summary>
    /// Created per instance, so it only serializes Dispose calls made on this one wrapper, not on
    /// other wrappers that wrap the same native pointer.
    /// </summary>
    private object locker = new object();
    
    /// <summary>
    /// cPtr is passed through AECImpRailing_SWIGUpcast before it reaches the base constructor, and
    /// kept unconverted here. cMemoryOwn decides whether Dispose later deletes the native object or
    /// only drops the handle.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECImpRailing(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpRailing_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECImpRailing obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs Dispose on the finalizer thread when no explicit Dispose happened. After an explicit
    /// Dispose, GC.SuppressFinalize stops this from running.
    /// </summary>
    ~AECImpRailing() {
      Dispose();
    }
    
    public override void Dispose() {
      // A zero handle means the wrapper was already disposed, so the delete block is skipped and
      // only SuppressFinalize and base.Dispose run again.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The handle and ownership flag are checked again inside the lock. If two threads
          // dispose this wrapper at once, only the first to enter deletes the native object, and
          // the second sees the flag already cleared.
          lock(locker) {
            if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              // Ownership is cleared before the delete call, so a Dispose re-entered during
              // deletion finds the flag false and cannot delete twice.
              swigCMemOwn = false;
              CyneNix.delete_AECImpRailing(swigCPtr);
            }
          }
          // Leaves the flag false on every path that passed the outer ownership test, including
          // the thread that found the work already done inside the lock.
          swigCMemOwn = false;
        }
        // The handle is zeroed even for non-owning wrappers, so any later Dispose takes the short
        // path above. Member calls made after this point pass a zero handle to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The base disposes after this class has finished with its own handle, so the railing-level
      // delete always happens before base cleanup.
      base.Dispose();
    }

    /// <summary>
    /// Wraps the pointer CyneNix returns for pObj. The as cast gives null when the wrapper produced
    /// is not an AECImpRailing, and a null pObj reaches the native call as a zero handle through
    /// getCPtr.
    /// </summary>
    public static new AECImpRailing cast(Teigha.Core.OdRxObject pObj) {
      // The transaction is looked up before the native call, so the ownership choice below follows
      // whatever transaction is current on entry.
      Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECImpRailing_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECImpRailing ret = null;
      if (txn != null) {
        // Two wrappers are made over one pointer. The owning one goes to the transaction and the
        // caller gets a non-owning one, so disposing the returned railing never deletes the native
        // object, because Dispose deletes only when it owns.
        txn.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECImpRailing);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECImpRailing;
      }
      else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECImpRailing;
      // The pending-exception check comes after wrapping. If the native cast failed, a wrapper may
      // already have been added to the transaction before this throw.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public new static Teigha.Core.OdRxClass desc() {
      // The class descriptor is wrapped without ownership and never registered with a transaction,
      // so disposing the result leaves the native descriptor alone.
      Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpRailing_desc(), false) as Teigha.Core.OdRxClass;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxClass isA() {
      // Same as desc but asks this instance, so the descriptor reflects the native object's
      // runtime class. It is likewise non-owning.
      Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpRailing_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // The result is non-owning and has no as cast, so the caller gets the base OdRxObject type
      // and must narrow it. A null protocolClass reaches native code as a zero handle.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpRailing_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same ownership pattern as cast: with a transaction active, the returned railing is
    /// non-owning and its lifetime belongs to the transaction.
    /// </summary>
    public static new AECImpRailing createObject() {
      Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECImpRailing_createObject();
      AECImpRailing ret = null;
      if (txn != null) {
        txn.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECImpRailing);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECImpRailing;
      }
      else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECImpRailing;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the native type code unchanged as a ushort. It overrides the base so callers holding
    /// an AECImpGeo get the railing's code.
    /// </summary>
    public override ushort GetAECType() {
      ushort ret = CyneNix.AECImpRailing_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      // There is no return value, so a native failure shows only through the pending-exception
      // check that follows.
      CyneNix.AECImpRailing_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
      // The native int is cast to OdResult without validation, so a code with no named member
      // still comes back as a raw enum value.
      int ret = CyneNix.AECImpRailing_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
      // Writes this railing's fields through the filer. Because the method is void, errors surface
      // only as a rethrown pending exception.
      CyneNix.AECImpRailing_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // Same int-to-OdResult cast as dwgInFieldsEx. A null filer is passed as a zero handle
      // through OdDbDxfFiler.getCPtr.
      int ret = CyneNix.AECImpRailing_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // DXF counterpart of dwgOutFieldsEx, and likewise void.
      CyneNix.AECImpRailing_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Every call builds new wrappers. With a transaction active, each call adds another owning
    /// wrapper for the same profile pointer to that transaction.
    /// </summary>
    public AECRailingLowerProfile GetLowerProfile() {
      Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECImpRailing_GetLowerProfile(swigCPtr);
      AECRailingLowerProfile ret = null;
      if (txn != null) {
        txn.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECRailingLowerProfile);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECRailingLowerProfile;
      }
      else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECRailingLowerProfile;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the same wrapper type as GetLowerProfile and follows the same ownership rule, so
    /// with a transaction the returned profile does not own its native object.
    /// </summary>
    public AECRailingLowerProfile GetBalusterProfile() {
      Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECImpRailing_GetBalusterProfile(swigCPtr);
      AECRailingLowerProfile ret = null;
      if (txn != null) {
        txn.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECRailingLowerProfile);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECRailingLowerProfile;
      }
      else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECRailingLowerProfile;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetPostCount() {
      // The count is a uint. It bounds the indexes that make sense for GetPostByIndex, but nothing
      // on the managed side enforces that.
      uint ret = CyneNix.AECImpRailing_GetPostCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// iIndex goes to native code with no managed check against GetPostCount. For example, with 3
    /// posts, index 3 is forwarded as-is, and what comes back is decided natively.
    /// </summary>
    public AECImpRailingPostDef GetPostByIndex(uint iIndex) {
      Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECImpRailing_GetPostByIndex(swigCPtr, iIndex);
      AECImpRailingPostDef ret = null;
      if (txn != null) {
        txn.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECImpRailingPostDef);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECImpRailingPostDef;
      }
      else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECImpRailingPostDef;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the post collection as an AECImpArray under the same transaction ownership rule as
    /// the single-post getter.
    /// </summary>
    public AECImpArray GetPosts() {
      Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECImpRailing_GetPosts(swigCPtr);
      AECImpArray ret = null;
      if (txn != null) {
        txn.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECImpArray);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECImpArray;
      }
      else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECImpArray;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Presence flags come in Is/SetIs pairs. Each getter reads one native bool and each setter
    /// writes one.
    /// </summary>
    public bool IsGuardrailPresent() {
      bool ret = CyneNix.AECImpRailing_IsGuardrailPresent(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsGuardrailPresent(bool bPresent) {
      // Only the flag is forwarded. This wrapper makes no regeneration call afterwards, because
      // Regenerate and RegenPosts are separate members.
      CyneNix.AECImpRailing_SetIsGuardrailPresent(swigCPtr, bPresent);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsHandrailPresent() {
      bool ret = CyneNix.AECImpRailing_IsHandrailPresent(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsHandrailPresent(bool bPresent) {
      CyneNix.AECImpRailing_SetIsHandrailPresent(swigCPtr, bPresent);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsBottomrailPresent() {
      bool ret = CyneNix.AECImpRailing_IsBottomrailPresent(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsBottomrailPresent(bool bPresent) {
      CyneNix.AECImpRailing_SetIsBottomrailPresent(swigCPtr, bPresent);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsFixedPostsPresent() {
      bool ret = CyneNix.AECImpRailing_IsFixedPostsPresent(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Fixed-post presence and fixed-posts-at-corners presence are two separate native flags.
    /// Setting one here does not touch the other on the managed side.
    /// </summary>
    public void SetIsFixedPostsPresent(bool bPresent) {
      CyneNix.AECImpRailing_SetIsFixedPostsPresent(swigCPtr, bPresent);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsDynamicPostsPresent() {
      bool ret = CyneNix.AECImpRailing_IsDynamicPostsPresent(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsDynamicPostsPresent(bool bPresent) {
      CyneNix.AECImpRailing_SetIsDynamicPostsPresent(swigCPtr, bPresent);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsBalustersPresent() {
      bool ret = CyneNix.AECImpRailing_IsBalustersPresent(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsBalustersPresent(bool bPresent) {
      CyneNix.AECImpRailing_SetIsBalustersPresent(swigCPtr, bPresent);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsFixedPostsAtCornersPresent() {
      bool ret = CyneNix.AECImpRailing_IsFixedPostsAtCornersPresent(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsFixedPostsAtCornersPresent(bool bPresent) {
      CyneNix.AECImpRailing_SetIsFixedPostsAtCornersPresent(swigCPtr, bPresent);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsOverrideStairTreadLength() {
      // A plain bool round trip. Nothing in this class reads the flag back to change another
      // value.
      bool ret = CyneNix.AECImpRailing_IsOverrideStairTreadLength(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsOverrideStairTreadLength(bool bOverride) {
      CyneNix.AECImpRailing_SetIsOverrideStairTreadLength(swigCPtr, bOverride);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetGuardrailHorizontalHeight() {
      // Rail heights come as horizontal and sloping pairs for the guardrail, handrail and bottom
      // rail, each a double read straight from native state.
      double ret = CyneNix.AECImpRailing_GetGuardrailHorizontalHeight(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetGuardrailHorizontalHeight(double dHeight) {
      // There is no managed range check, so zero, negative or NaN heights reach native code
      // exactly as given.
      CyneNix.AECImpRailing_SetGuardrailHorizontalHeight(swigCPtr, dHeight);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetGuardrailSlopingHeight() {
      double ret = CyneNix.AECImpRailing_GetGuardrailSlopingHeight(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetGuardrailSlopingHeight(double dHeight) {
      CyneNix.AECImpRailing_SetGuardrailSlopingHeight(swigCPtr, dHeight);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetGuardrailOffsetFromPost() {
      // The offset and the offset side are stored separately, so changing one leaves the other as
      // it was.
      double ret = CyneNix.AECImpRailing_GetGuardrailOffsetFromPost(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetGuardrailOffsetFromPost(double dOffset) {
      CyneNix.AECImpRailing_SetGuardrailOffsetFromPost(swigCPtr, dOffset);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public RailingOffsetSide GetGuardrailOffsetSide() {
      // The native int is cast to RailingOffsetSide without validation, so an out-of-range stored
      // value comes back as an unnamed enum value rather than an error.
      int ret = CyneNix.AECImpRailing_GetGuardrailOffsetSide(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (RailingOffsetSide)ret;
    }

    public void SetGuardrailOffsetSide(RailingOffsetSide eSide) {
      // The enum is cast to int before the call, so any int forced into RailingOffsetSide, named
      // or not, is forwarded unchanged.
      CyneNix.AECImpRailing_SetGuardrailOffsetSide(swigCPtr, (int)eSide);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetHandrailHorizontalHeight() {
      // Handrail counterpart of the guardrail height getter, with the same unvalidated double.
      double ret = CyneNix.AECImpRailing_GetHandrailHorizontalHeight(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetHandrailHorizontalHeight(double dHeight) {
      CyneNix.AECImpRailing_SetHandrailHorizontalHeight(swigCPtr, dHeight);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetHandrailSlopingHeight() {
      double ret = CyneNix.AECImpRailing_GetHandrailSlopingHeight(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetHandrailSlopingHeight(double dHeight) {
      CyneNix.AECImpRailing_SetHandrailSlopingHeight(swigCPtr, dHeight);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetHandrailOffsetFromPost() {
      double ret = CyneNix.AECImpRailing_GetHandrailOffsetFromPost(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetHandrailOffsetFromPost(double dOffset) {
      CyneNix.AECImpRailing_SetHandrailOffsetFromPost(swigCPtr, dOffset);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public RailingOffsetSide GetHandrailOffsetSide() {
      // Uses the same unchecked int-to-enum cast as the guardrail offset side.
      int ret = CyneNix.AECImpRailing_GetHandrailOffsetSide(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (RailingOffsetSide)ret;
    }

    public void SetHandrailOffsetSide(RailingOffsetSide eSide) {
      CyneNix.AECImpRailing_SetHandrailOffsetSide(swigCPtr, (int)eSide);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetBottomrailHorizontalHeight() {
      // Bottom-rail horizontal height. The bottom rail also has spacing and count values that the
      // guardrail and handrail lack.
      double ret = CyneNix.AECImpRailing_GetBottomrailHorizontalHeight(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetBottomrailHorizontalHeight(double dHeight) {
      CyneNix.AECImpRailing_SetBottomrailHorizontalHeight(swigCPtr, dHeight);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetBottomrailSlopingHeight() {
      double ret = CyneNix.AECImpRailing_GetBottomrailSlopingHeight(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetBottomrailSlopingHeight(double dHeight) {
      CyneNix.AECImpRailing_SetBottomrailSlopingHeight(swigCPtr, dHeight);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetBottomrailOffsetFromPost() {
      double ret = CyneNix.AECImpRailing_GetBottomrailOffsetFromPost(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetBottomrailOffsetFromPost(double dOffset) {
      CyneNix.AECImpRailing_SetBottomrailOffsetFromPost(swigCPtr, dOffset);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public RailingOffsetSide GetBottomrailOffsetSide() {
      int ret = CyneNix.AECImpRailing_GetBottomrailOffsetSide(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (RailingOffsetSide)ret;
    }

    public void SetBottomrailOffsetSide(RailingOffsetSide eSide) {
      CyneNix.AECImpRailing_SetBottomrailOffsetSide(swigCPtr, (int)eSide);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetBottomrailSpacing() {
      // Bottom-rail spacing is forwarded as a raw double with no check against the count below.
      double ret = CyneNix.AECImpRailing_GetBottomrailSpacing(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetBottomrailSpacing(double dSpacing) {
      CyneNix.AECImpRailing_SetBottomrailSpacing(swigCPtr, dSpacing);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The ushort type limits the count to 0 to 65535. In an unchecked context, a caller casting a
    /// larger int wraps it, for example (ushort)65536 becomes 0 before it reaches this call.
    /// </summary>
    public ushort GetBottomrailCount() {
      ushort ret = CyneNix.AECImpRailing_GetBottomrailCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetBottomrailCount(ushort iCount) {
      CyneNix.AECImpRailing_SetBottomrailCount(swigCPtr, iCount);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The ushort result means the native per-tread baluster number can never be negative here.
    /// </summary>
    public ushort GetBalustersPerTread() {
      ushort ret = CyneNix.AECImpRailing_GetBalustersPerTread(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetBalustersPerTread(ushort iBaluster) {
      CyneNix.AECImpRailing_SetBalustersPerTread(swigCPtr, iBaluster);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetDynamicPostsMaxDistance() {
      // The maximum distance for dynamic posts, forwarded unchanged. The wrapper does not relate
      // it to the post count.
      double ret = CyneNix.AECImpRailing_GetDynamicPostsMaxDistance(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetDynamicPostsMaxDistance(double dDistance) {
      CyneNix.AECImpRailing_SetDynamicPostsMaxDistance(swigCPtr, dDistance);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetBalustersMaxDistance() {
      // The maximum distance for balusters, forwarded unchanged, with no check against
      // BalustersPerTread.
      double ret = CyneNix.AECImpRailing_GetBalustersMaxDistance(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetBalustersMaxDistance(double dDistance) {
      CyneNix.AECImpRailing_SetBalustersMaxDistance(swigCPtr, dDistance);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Rail component getters return AECRailing wrappers. Each call allocates new wrappers under
    /// the same transaction rule as cast.
    /// </summary>
    public AECRailing GetHandrail() {
      Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECImpRailing_GetHandrail(swigCPtr);
      AECRailing ret = null;
      if (txn != null) {
        txn.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECRailing);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECRailing;
      }
      else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECRailing;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The guardrail is wrapped the same way as the handrail. With no transaction, the caller's
    /// wrapper owns and deletes the native object.
    /// </summary>
    public AECRailing GetGuardrail() {
      Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECImpRailing_GetGuardrail(swigCPtr);
      AECRailing ret = null;
      if (txn != null) {
        txn.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECRailing);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECRailing;
      }
      else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECRailing;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The bottom rail also comes back as an AECRailing, so one wrapper type serves all three
    /// rails.
    /// </summary>
    public AECRailing GetBottomrail() {
      Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECImpRailing_GetBottomrail(swigCPtr);
      AECRailing ret = null;
      if (txn != null) {
        txn.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECRailing);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECRailing;
      }
      else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECRailing;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The baluster is wrapped as AECBaluster. If the native object is not of that type, the as
    /// cast yields null.
    /// </summary>
    public AECBaluster GetBaluster() {
      Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECImpRailing_GetBaluster(swigCPtr);
      AECBaluster ret = null;
      if (txn != null) {
        txn.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECBaluster);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECBaluster;
      }
      else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECBaluster;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The fixed, first-fixed, last-fixed and dynamic post getters all return AECRailingPost under
    /// the same ownership pattern.
    /// </summary>
    public AECRailingPost GetFixedPost() {
      Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECImpRailing_GetFixedPost(swigCPtr);
      AECRailingPost ret = null;
      if (txn != null) {
        txn.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECRailingPost);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECRailingPost;
      }
      else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECRailingPost;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike GetPostByIndex, this takes no index, and the wrapper does not check that any fixed
    /// post exists.
    /// </summary>
    public AECRailingPost GetFirstFixedPost() {
      Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECImpRailing_GetFirstFixedPost(swigCPtr);
      AECRailingPost ret = null;
      if (txn != null) {
        txn.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECRailingPost);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECRailingPost;
      }
      else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECRailingPost;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The counterpart of GetFirstFixedPost, with identical wrapping and transaction handling.
    /// </summary>
    public AECRailingPost GetLastFixedPost() {
      Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECImpRailing_GetLastFixedPost(swigCPtr);
      AECRailingPost ret = null;
      if (txn != null) {
        txn.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECRailingPost);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECRailingPost;
      }
      else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECRailingPost;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The dynamic post is wrapped like the fixed posts. Whether it is used is governed by the
    /// dynamic-posts presence flag, not by this getter.
    /// </summary>
    public AECRailingPost GetDynamicPost() {
      Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECImpRailing_GetDynamicPost(swigCPtr);
      AECRailingPost ret = null;
      if (txn != null) {
        txn.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECRailingPost);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECRailingPost;
      }
      else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECRailingPost;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Extensions cover guardrail and handrail, each at entire and flight scope, each at top and
    /// bottom. That gives eight doubles, each with its own get/set pair.
    /// </summary>
    public double GetGuardrailEntireTopExtension() {
      double ret = CyneNix.AECImpRailing_GetGuardrailEntireTopExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetGuardrailEntireTopExtension(double dExtension) {
      // The extension is forwarded raw, with no check against the rail heights or the flags below.
      CyneNix.AECImpRailing_SetGuardrailEntireTopExtension(swigCPtr, dExtension);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetGuardrailEntireBottomExtension() {
      double ret = CyneNix.AECImpRailing_GetGuardrailEntireBottomExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetGuardrailEntireBottomExtension(double dExtension) {
      CyneNix.AECImpRailing_SetGuardrailEntireBottomExtension(swigCPtr, dExtension);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetGuardrailFlightTopExtension() {
      double ret = CyneNix.AECImpRailing_GetGuardrailFlightTopExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetGuardrailFlightTopExtension(double dExtension) {
      CyneNix.AECImpRailing_SetGuardrailFlightTopExtension(swigCPtr, dExtension);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetGuardrailFlightBottomExtension() {
      double ret = CyneNix.AECImpRailing_GetGuardrailFlightBottomExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetGuardrailFlightBottomExtension(double dExtension) {
      CyneNix.AECImpRailing_SetGuardrailFlightBottomExtension(swigCPtr, dExtension);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetHandrailEntireTopExtension() {
      // Handrail extensions mirror the guardrail set one for one, with no shared storage on the
      // managed side.
      double ret = CyneNix.AECImpRailing_GetHandrailEntireTopExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetHandrailEntireTopExtension(double dExtension) {
      CyneNix.AECImpRailing_SetHandrailEntireTopExtension(swigCPtr, dExtension);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetHandrailEntireBottomExtension() {
      double ret = CyneNix.AECImpRailing_GetHandrailEntireBottomExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetHandrailEntireBottomExtension(double dExtension) {
      CyneNix.AECImpRailing_SetHandrailEntireBottomExtension(swigCPtr, dExtension);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetHandrailFlightTopExtension() {
      double ret = CyneNix.AECImpRailing_GetHandrailFlightTopExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetHandrailFlightTopExtension(double dExtension) {
      CyneNix.AECImpRailing_SetHandrailFlightTopExtension(swigCPtr, dExtension);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetHandrailFlightBottomExtension() {
      double ret = CyneNix.AECImpRailing_GetHandrailFlightBottomExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetHandrailFlightBottomExtension(double dExtension) {
      CyneNix.AECImpRailing_SetHandrailFlightBottomExtension(swigCPtr, dExtension);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Each IsAddTo flag matches one extension value above by rail, scope and end. The wrapper
    /// stores them independently and never combines them.
    /// </summary>
    public bool IsAddToGuardrailEntireTopExtension() {
      bool ret = CyneNix.AECImpRailing_IsAddToGuardrailEntireTopExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsAddToGuardrailEntireTopExtension(bool bAdd) {
      // Setting the flag does not change GetGuardrailEntireTopExtension. Any combining of flag and
      // value happens outside this wrapper, for example in calculateExtensions.
      CyneNix.AECImpRailing_SetIsAddToGuardrailEntireTopExtension(swigCPtr, bAdd);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsAddToGuardrailEntireBottomExtension() {
      bool ret = CyneNix.AECImpRailing_IsAddToGuardrailEntireBottomExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsAddToGuardrailEntireBottomExtension(bool bAdd) {
      CyneNix.AECImpRailing_SetIsAddToGuardrailEntireBottomExtension(swigCPtr, bAdd);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsAddToGuardrailFlightTopExtension() {
      bool ret = CyneNix.AECImpRailing_IsAddToGuardrailFlightTopExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsAddToGuardrailFlightTopExtension(bool bAdd) {
      CyneNix.AECImpRailing_SetIsAddToGuardrailFlightTopExtension(swigCPtr, bAdd);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsAddToGuardrailFlightBottomExtension() {
      bool ret = CyneNix.AECImpRailing_IsAddToGuardrailFlightBottomExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsAddToGuardrailFlightBottomExtension(bool bAdd) {
      CyneNix.AECImpRailing_SetIsAddToGuardrailFlightBottomExtension(swigCPtr, bAdd);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsAddToHandrailEntireTopExtension() {
      // The handrail IsAddTo flags mirror the four guardrail flags and follow the same plain bool
      // round trip.
      bool ret = CyneNix.AECImpRailing_IsAddToHandrailEntireTopExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsAddToHandrailEntireTopExtension(bool bAdd) {
      CyneNix.AECImpRailing_SetIsAddToHandrailEntireTopExtension(swigCPtr, bAdd);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsAddToHandrailEntireBottomExtension() {
      bool ret = CyneNix.AECImpRailing_IsAddToHandrailEntireBottomExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsAddToHandrailEntireBottomExtension(bool bAdd) {
      CyneNix.AECImpRailing_SetIsAddToHandrailEntireBottomExtension(swigCPtr, bAdd);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsAddToHandrailFlightTopExtension() {
      bool ret = CyneNix.AECImpRailing_IsAddToHandrailFlightTopExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsAddToHandrailFlightTopExtension(bool bAdd) {
      CyneNix.AECImpRailing_SetIsAddToHandrailFlightTopExtension(swigCPtr, bAdd);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsAddToHandrailFlightBottomExtension() {
      bool ret = CyneNix.AECImpRailing_IsAddToHandrailFlightBottomExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsAddToHandrailFlightBottomExtension(bool bAdd) {
      CyneNix.AECImpRailing_SetIsAddToHandrailFlightBottomExtension(swigCPtr, bAdd);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsUseStairLandingExtensionsAtFloors() {
      // The landing-extension choice is stored as two flags, one for floors and one for flights.
      bool ret = CyneNix.AECImpRailing_IsUseStairLandingExtensionsAtFloors(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsUseStairLandingExtensionsAtFloors(bool bAdd) {
      CyneNix.AECImpRailing_SetIsUseStairLandingExtensionsAtFloors(swigCPtr, bAdd);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsUseStairLandingExtensionsAtFlights() {
      // The flights flag is independent of the floors flag. Setting one leaves the other
      // unchanged.
      bool ret = CyneNix.AECImpRailing_IsUseStairLandingExtensionsAtFlights(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsUseStairLandingExtensionsAtFlights(bool bAdd) {
      CyneNix.AECImpRailing_SetIsUseStairLandingExtensionsAtFlights(swigCPtr, bAdd);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.TD.OdDbObjectId GetStyle() {
      // Wraps the style id as an owning OdDbObjectId and never registers it with a transaction,
      // unlike the object getters in this class.
      Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpRailing_GetStyle(swigCPtr), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override void SetStyle(Teigha.TD.OdDbObjectId idStyle) {
      // A null idStyle is passed through OdDbObjectId.getCPtr, which decides what handle reaches
      // native code.
      CyneNix.AECImpRailing_SetStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idStyle));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override void GetMaterialIds(SWIGTYPE_p_std__vectorT_OdUInt16_t aIds) {
      // Fills the caller's vector in place and returns nothing, so the caller must create aIds
      // before the call.
      CyneNix.AECImpRailing_GetMaterialIds(swigCPtr, SWIGTYPE_p_std__vectorT_OdUInt16_t.getCPtr(aIds));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.TD.OdDbObjectId GetMaterial(ushort iMaterialId) {
      // Each call returns a fresh owning OdDbObjectId for the given material slot. The ushort slot
      // is forwarded without a check against GetMaterialIds.
      Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpRailing_GetMaterial(swigCPtr, iMaterialId), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override void SubClose() {
      // Override with no result. Native errors surface only through the pending-exception check.
      CyneNix.AECImpRailing_SubClose(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
      // The scale is passed by handle and the native int is cast to OdResult unvalidated, as in
      // dwgInFieldsEx.
      int ret = CyneNix.AECImpRailing_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    /// <summary>
    /// Reads and writes a native member directly through paired accessors. Each access crosses into
    /// native code, so reading it twice makes two calls.
    /// </summary>
    public bool m_bRedistributePosts {
      set {
        CyneNix.AECImpRailing_m_bRedistributePosts_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        bool ret = CyneNix.AECImpRailing_m_bRedistributePosts_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public void Regenerate() {
      // Rebuilds the railing natively, with no arguments and no result. Failures arrive as a
      // rethrown pending exception.
      CyneNix.AECImpRailing_Regenerate(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void RegenPosts() {
      // A separate entry point from Regenerate. This wrapper never calls one from the other, so
      // callers choose which rebuild to trigger.
      CyneNix.AECImpRailing_RegenPosts(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool RegenerateLowerProfile(Contour2D cBase, AECRailingLowerProfile pLowerProfile, double dBtmExtension, double dTopExtension, SWIGTYPE_p_StairTools__OffsetHistory pHst) {
      // Each object argument is converted with its own getCPtr and the two extensions are passed
      // as raw doubles. The bool returned is the native result, and a pending exception overrides
      // it.
      bool ret = CyneNix.AECImpRailing_RegenerateLowerProfile(swigCPtr, Contour2D.getCPtr(cBase), AECRailingLowerProfile.getCPtr(pLowerProfile), dBtmExtension, dTopExtension, SWIGTYPE_p_StairTools__OffsetHistory.getCPtr(pHst));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public double GetOriginalContourLength() {
      // Returns a double computed natively. The wrapper neither caches nor recomputes it.
      double ret = CyneNix.AECImpRailing_GetOriginalContourLength(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void calculateExtensions(out double dGrBtmExt, out double dGrTopExt, out double dHrBtmExt, out double dHrTopExt, bool bT) {
      // All four out values are assigned by the native call. If an exception is pending they are
      // still written before the throw, but the caller never sees them.
      CyneNix.AECImpRailing_calculateExtensions__SWIG_0(swigCPtr, out dGrBtmExt, out dGrTopExt, out dHrBtmExt, out dHrTopExt, bT);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void calculateExtensions(out double dGrBtmExt, out double dGrTopExt, out double dHrBtmExt, out double dHrTopExt) {
      // The same four outputs as the overload above, through a separate native entry point that
      // takes no bT argument.
      CyneNix.AECImpRailing_calculateExtensions__SWIG_1(swigCPtr, out dGrBtmExt, out dGrTopExt, out dHrBtmExt, out dHrTopExt);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public SWIGTYPE_p_StairTools__OffsetHistory offsetHistory() {
      // Wrapped with ownership set to false, so disposing the returned object never frees the
      // native history it points to.
      SWIGTYPE_p_StairTools__OffsetHistory ret = new SWIGTYPE_p_StairTools__OffsetHistory(CyneNix.AECImpRailing_offsetHistory(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
