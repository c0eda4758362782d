/*
 * Wraps a native space calculator in a disposable handle. Each public method passes the stored
 * native pointer, plus the unwrapped pointers of its arguments, to a matching CyneNix entry point,
 * then rethrows any exception the native side left pending. The calculator is set up by the
 * constructor or by Reset with a transform, a root block id and a filter, and entities can be
 * added with AppendToBoundarySet. The Find methods then fill a caller-supplied Profile2D from a
 * hit point, a gap and a hole flag, and return a bool. Methods that take a space by ref let the
 * native call keep, replace or clear it, and a shared finally block rewraps any changed pointer,
 * registering it with the current memory transaction when one exists.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;
  
/// <summary>
/// Holds one native pointer and an ownership flag. After Dispose the stored handle is zero, and the
/// methods still pass it on to native code unchanged.
/// </summary>
public class AECSpaceCalculator : IDisposable {
  /// <summary>
  /// Native object handle. The HandleRef keeps this wrapper reachable until each native call it is
  /// passed to returns, and Dispose replaces it with a zero handle.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object. Dispose clears it before
  /// deleting, so the delete runs at most once per wrapper.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();
  
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSpaceCalculator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECSpaceCalculator obj) {
    // A null wrapper maps to a zero handle, so a null object reaches native entry points as a null
    // pointer instead of failing on the managed side.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization. It takes the
  /// same release path with disposing set to false.
  /// </summary>
  ~AECSpaceCalculator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Releases the native object at most once. The zero-handle check makes repeated calls do
  /// nothing, and a non-owning wrapper only drops its handle. The disposing flag is never read, so
  /// the finalizer and explicit disposal behave the same way.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSpaceCalculator(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so every later
        // Dispose call skips the whole block.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates the native calculator first, then chains to the pointer constructor with ownership set
  /// to true, so the new object is deleted when this wrapper is disposed. The filter enum is passed
  /// as its int value. The pending-exception check runs after the wrapper already owns the pointer.
  /// </summary>
  public AECSpaceCalculator(Teigha.Core.OdGeMatrix3d mUCS, Teigha.TD.OdDbObjectId idRootBlock, SpaceBoundaryFilter eFilter) : this(CyneNix.new_AECSpaceCalculator(Teigha.Core.OdGeMatrix3d.getCPtr(mUCS), Teigha.TD.OdDbObjectId.getCPtr(idRootBlock), (int)eFilter), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Calls the parameterless native reset on the same calculator. The overload below instead
  /// supplies a new transform, root block and filter, the same three inputs the constructor takes.
  /// </summary>
  public void Reset() {
    CyneNix.AECSpaceCalculator_Reset__SWIG_0(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Reset(Teigha.Core.OdGeMatrix3d mUCS, Teigha.TD.OdDbObjectId idRootBlock, SpaceBoundaryFilter eFilter) {
    // The filter goes in as an int, just as in the constructor.
    CyneNix.AECSpaceCalculator_Reset__SWIG_1(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(mUCS), Teigha.TD.OdDbObjectId.getCPtr(idRootBlock), (int)eFilter);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hands one entity, by object id, to the native calculator held in swigCPtr. Nothing is
  /// returned; native errors surface through the pending-exception check.
  /// </summary>
  public void AppendToBoundarySet(Teigha.TD.OdDbObjectId idEntity) {
    CyneNix.AECSpaceCalculator_AppendToBoundarySet(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEntity));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fills rBoundary in place, so the caller must supply a Profile2D object to receive the result.
  /// The bool is the native result, returned only after the pending-exception check.
  /// FindInnerBoundary, FindOuterBoundary and FindCenterlinesBoundary have exactly this shape and
  /// differ only in the entry point they call.
  /// </summary>
  public bool FindBoundary(Teigha.Core.OdGePoint2d ptHitTest, double dGap, bool bIgnoreHoles, Teigha.FacetModeler.Profile2D rBoundary) {
    bool ret = CyneNix.AECSpaceCalculator_FindBoundary(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptHitTest), dGap, bIgnoreHoles, Teigha.FacetModeler.Profile2D.getCPtr(rBoundary));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool FindInnerBoundary(Teigha.Core.OdGePoint2d ptHitTest, double dGap, bool bIgnoreHoles, Teigha.FacetModeler.Profile2D rBoundary) {
    bool ret = CyneNix.AECSpaceCalculator_FindInnerBoundary(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptHitTest), dGap, bIgnoreHoles, Teigha.FacetModeler.Profile2D.getCPtr(rBoundary));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool FindOuterBoundary(Teigha.Core.OdGePoint2d ptHitTest, double dGap, bool bIgnoreHoles, Teigha.FacetModeler.Profile2D rBoundary) {
    bool ret = CyneNix.AECSpaceCalculator_FindOuterBoundary(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptHitTest), dGap, bIgnoreHoles, Teigha.FacetModeler.Profile2D.getCPtr(rBoundary));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool FindCenterlinesBoundary(Teigha.Core.OdGePoint2d ptHitTest, double dGap, bool bIgnoreHoles, Teigha.FacetModeler.Profile2D rBoundary) {
    bool ret = CyneNix.AECSpaceCalculator_FindCenterlinesBoundary(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptHitTest), dGap, bIgnoreHoles, Teigha.FacetModeler.Profile2D.getCPtr(rBoundary));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Runs a managed rule callback against the base boundary. ptrSpace is both input and output: the
  /// native call may keep, substitute or clear the space, and the finally block maps that back to
  /// the caller. ebm is passed as its int value; the overload below omits it and calls a separate
  /// entry point.
  /// </summary>
  public bool ApplyRulesFuncToBaseBoundary(ref AECDbSpace ptrSpace, Teigha.Core.OdGePoint2d ptHitTest, double dGap, bool bIgnoreHoles, Teigha.FacetModeler.Profile2D rBoundary, TA_Globals.RULES_FUNCTIONDelegate pRuleFunc, BoundingMode ebm) {
{
  // A null space goes in as a zero pointer. destroy_vptrSpace keeps the input value so the finally
  // block can tell whether the native call changed it.
  IntPtr vptrSpace = ((ptrSpace == null) ? IntPtr.Zero : AECDbSpace.getCPtr(ptrSpace).Handle);
  IntPtr destroy_vptrSpace = vptrSpace;
  // Stays null when no rule function is given, and then no native-callable adapter is created.
  TA_Globals.RULES_FUNCTIONDelegateNative local_pRuleFunc = ((null));
  // The adapter converts each incoming pointer to a managed object with PtrToObject before calling
  // pRuleFunc, so the rule function receives wrappers for the entity, the segment and both spaces,
  // plus the adjacency flag as is.
  if (pRuleFunc != null) local_pRuleFunc = (be, isAdjacentToOtherSpace, curSeg, ptrSpaceNative, ptrAdjacentSpace) => {
    pRuleFunc(Teigha.Core.OdMarshalHelper.PtrToObject<BoundingEnt>(be), isAdjacentToOtherSpace, Teigha.Core.OdMarshalHelper.PtrToObject<Teigha.FacetModeler.Segment2D>(curSeg), Teigha.Core.OdMarshalHelper.PtrToObject<AECDbSpace>(ptrSpaceNative), Teigha.Core.OdMarshalHelper.PtrToObject<AECDbSpace>(ptrAdjacentSpace));;
  };
  // A null rule function becomes a zero function pointer. Otherwise the marshaller produces a
  // pointer that calls into local_pRuleFunc.
  IntPtr rule_funcPtr = ((pRuleFunc == null) ? IntPtr.Zero : Marshal.GetFunctionPointerForDelegate(local_pRuleFunc));
  // Registers the adapter before the native call. This method keeps no reference to
  // local_pRuleFunc once it returns, so any lifetime beyond that rests on this registration.
  Teigha.Core.DelegateHolder.Add(local_pRuleFunc);
  try {
    // vptrSpace is passed by ref, so after this call it holds whatever pointer native code left
    // there.
    bool ret = CyneNix.AECSpaceCalculator_ApplyRulesFuncToBaseBoundary__SWIG_0(swigCPtr, ref vptrSpace, Teigha.Core.OdGePoint2d.getCPtr(ptHitTest), dGap, bIgnoreHoles, Teigha.FacetModeler.Profile2D.getCPtr(rBoundary), rule_funcPtr, (int)ebm);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  finally {
    // Runs even when the pending exception is thrown, so ptrSpace is already updated when the
    // exception reaches the caller. A zero pointer after the call clears the caller's reference;
    // for example, a space passed in and zeroed by native code comes back as null.
    if (vptrSpace == IntPtr.Zero)
    {
      ptrSpace = null;
    }
    // Only a pointer that is non-zero and differs from the input gets a new wrapper. An unchanged
    // pointer leaves the caller's existing object in place. For example, null in and P out wraps
    // P, while P in and P out does nothing.
    if (vptrSpace != IntPtr.Zero && vptrSpace != destroy_vptrSpace)
    {
      // The transaction is looked up only when a new wrapper is actually needed.
      Teigha.Core.MemoryTransaction cur = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if(cur != null) 
      {
        // With an active transaction, the wrapper created with true is handed to the transaction.
        cur.AddObject(Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, true));
      }
      // The last argument is cur == null. With a transaction the returned wrapper gets false, and
      // without one it gets true and is the only wrapper made.
      ptrSpace = Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, (cur == null));
    }
  }
}
  }

  /// <summary>
  /// Same adapter, registration and ref round trip as the overload above, without a BoundingMode
  /// argument and through the _SWIG_1 entry point.
  /// </summary>
  public bool ApplyRulesFuncToBaseBoundary(ref AECDbSpace ptrSpace, Teigha.Core.OdGePoint2d ptHitTest, double dGap, bool bIgnoreHoles, Teigha.FacetModeler.Profile2D rBoundary, TA_Globals.RULES_FUNCTIONDelegate pRuleFunc) {
{
  IntPtr vptrSpace = ((ptrSpace == null) ? IntPtr.Zero : AECDbSpace.getCPtr(ptrSpace).Handle);
  IntPtr destroy_vptrSpace = vptrSpace;
  TA_Globals.RULES_FUNCTIONDelegateNative local_pRuleFunc = ((null));
  if (pRuleFunc != null) local_pRuleFunc = (be, isAdjacentToOtherSpace, curSeg, ptrSpaceNative, ptrAdjacentSpace) => {
    pRuleFunc(Teigha.Core.OdMarshalHelper.PtrToObject<BoundingEnt>(be), isAdjacentToOtherSpace, Teigha.Core.OdMarshalHelper.PtrToObject<Teigha.FacetModeler.Segment2D>(curSeg), Teigha.Core.OdMarshalHelper.PtrToObject<AECDbSpace>(ptrSpaceNative), Teigha.Core.OdMarshalHelper.PtrToObject<AECDbSpace>(ptrAdjacentSpace));;
  };
  IntPtr rule_funcPtr = ((pRuleFunc == null) ? IntPtr.Zero : Marshal.GetFunctionPointerForDelegate(local_pRuleFunc));
  Teigha.Core.DelegateHolder.Add(local_pRuleFunc);
  try {
    bool ret = CyneNix.AECSpaceCalculator_ApplyRulesFuncToBaseBoundary__SWIG_1(swigCPtr, ref vptrSpace, Teigha.Core.OdGePoint2d.getCPtr(ptHitTest), dGap, bIgnoreHoles, Teigha.FacetModeler.Profile2D.getCPtr(rBoundary), rule_funcPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  finally {
    if (vptrSpace == IntPtr.Zero)
    {
      ptrSpace = null;
    }
    if (vptrSpace != IntPtr.Zero && vptrSpace != destroy_vptrSpace)
    {
      Teigha.Core.MemoryTransaction cur = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if(cur != null) 
      {
        cur.AddObject(Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, true));
      }
      ptrSpace = Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, (cur == null));
    }
  }
}
  }

  /// <summary>
  /// Fills rBoundary like the plain Find methods, but also exchanges a space pointer with native
  /// code by ref. It uses the same null, unchanged and replaced cases as the rule-function
  /// overloads. FindGrossBoundaryDIN277, FindUsableBoundarySIS, FindUsableBoundaryBOMA and
  /// FindGrossBoundaryBOMA repeat this shape with their own entry points.
  /// </summary>
  public bool FindGrossBoundaryBasic(ref AECDbSpace ptrSpace, Teigha.Core.OdGePoint2d ptHitTest, double dGap, bool bIgnoreHoles, Teigha.FacetModeler.Profile2D rBoundary) {
{
  IntPtr vptrSpace = ((ptrSpace == null) ? IntPtr.Zero : AECDbSpace.getCPtr(ptrSpace).Handle);
  IntPtr destroy_vptrSpace = vptrSpace;
  try {
    bool ret = CyneNix.AECSpaceCalculator_FindGrossBoundaryBasic(swigCPtr, ref vptrSpace, Teigha.Core.OdGePoint2d.getCPtr(ptHitTest), dGap, bIgnoreHoles, Teigha.FacetModeler.Profile2D.getCPtr(rBoundary));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  finally {
    // The update runs in finally, so it happens before any pending exception propagates.
    if (vptrSpace == IntPtr.Zero)
    {
      ptrSpace = null;
    }
    if (vptrSpace != IntPtr.Zero && vptrSpace != destroy_vptrSpace)
    {
      Teigha.Core.MemoryTransaction cur = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if(cur != null) 
      {
        cur.AddObject(Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, true));
      }
      ptrSpace = Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, (cur == null));
    }
  }
}
  }

  /// <summary>
  /// Its parameters are the five values a RULES_FUNCTIONDelegate receives, with both spaces passed
  /// by ref. Each space makes its own round trip and is compared against its own saved input
  /// pointer.
  /// </summary>
  public void ApplyBasicGrossRules(BoundingEnt be, bool isAdjacentToOtherSpace, Teigha.FacetModeler.Segment2D curSeg, ref AECDbSpace ptrSpace, ref AECDbSpace ptrAdjacentSpace) {
    IntPtr vptrSpace = ((ptrSpace == null) ? IntPtr.Zero : AECDbSpace.getCPtr(ptrSpace).Handle);
    IntPtr destroy_vptrSpace = vptrSpace;
    // The adjacent space is saved separately, so either space can be changed, cleared or left
    // alone without affecting how the other is updated.
    IntPtr vptrAdjacentSpace = ((ptrAdjacentSpace == null) ? IntPtr.Zero : AECDbSpace.getCPtr(ptrAdjacentSpace).Handle);
    IntPtr destroy_vptrAdjacentSpace = vptrAdjacentSpace;
    try {
      // Neither the entity nor the segment is passed by ref, so only the two space references can
      // be changed by this call.
      CyneNix.AECSpaceCalculator_ApplyBasicGrossRules(swigCPtr, BoundingEnt.getCPtr(be), isAdjacentToOtherSpace, Teigha.FacetModeler.Segment2D.getCPtr(curSeg), ref vptrSpace, ref vptrAdjacentSpace);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
    finally {
      // Both updates run in the finally block, the main space first. Each changed pointer gets its
      // own transaction lookup and its own wrapper.
      if (vptrSpace == IntPtr.Zero)
      {
        ptrSpace = null;
      }
      if (vptrSpace != IntPtr.Zero && vptrSpace != destroy_vptrSpace)
      {
        Teigha.Core.MemoryTransaction cur = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        if(cur != null) 
        {
          cur.AddObject(Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, true));
        }
        ptrSpace = Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, (cur == null));
      }
      if (vptrAdjacentSpace == IntPtr.Zero)
      {
        ptrAdjacentSpace = null;
      }
      // Same rule as for the main space: a non-zero pointer that differs from the saved input is
      // rewrapped, and an unchanged one keeps the caller's object.
      if (vptrAdjacentSpace != IntPtr.Zero && vptrAdjacentSpace != destroy_vptrAdjacentSpace)
      {
        Teigha.Core.MemoryTransaction cur = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        if(cur != null) 
        {
          cur.AddObject(Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrAdjacentSpace, true));
        }
        ptrAdjacentSpace = Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrAdjacentSpace, (cur == null));
      }
    }
  }

  /// <summary>
  /// Boundary search with the same ref space round trip as FindGrossBoundaryBasic, through the
  /// DIN277 entry point.
  /// </summary>
  public bool FindGrossBoundaryDIN277(ref AECDbSpace ptrSpace, Teigha.Core.OdGePoint2d ptHitTest, double dGap, bool bIgnoreHoles, Teigha.FacetModeler.Profile2D rBoundary) {
{
  IntPtr vptrSpace = ((ptrSpace == null) ? IntPtr.Zero : AECDbSpace.getCPtr(ptrSpace).Handle);
  IntPtr destroy_vptrSpace = vptrSpace;
  try {
    bool ret = CyneNix.AECSpaceCalculator_FindGrossBoundaryDIN277(swigCPtr, ref vptrSpace, Teigha.Core.OdGePoint2d.getCPtr(ptHitTest), dGap, bIgnoreHoles, Teigha.FacetModeler.Profile2D.getCPtr(rBoundary));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  finally {
    if (vptrSpace == IntPtr.Zero)
    {
      ptrSpace = null;
    }
    if (vptrSpace != IntPtr.Zero && vptrSpace != destroy_vptrSpace)
    {
      Teigha.Core.MemoryTransaction cur = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if(cur != null) 
      {
        cur.AddObject(Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, true));
      }
      ptrSpace = Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, (cur == null));
    }
  }
}
  }

  /// <summary>
  /// Same parameters and two-space ref handling as ApplyBasicGrossRules, through the DIN277 entry
  /// point.
  /// </summary>
  public void ApplyDIN277GrossRules(BoundingEnt be, bool isAdjacentToOtherSpace, Teigha.FacetModeler.Segment2D curSeg, ref AECDbSpace ptrSpace, ref AECDbSpace ptrAdjacentSpace) {
    IntPtr vptrSpace = ((ptrSpace == null) ? IntPtr.Zero : AECDbSpace.getCPtr(ptrSpace).Handle);
    IntPtr destroy_vptrSpace = vptrSpace;
    IntPtr vptrAdjacentSpace = ((ptrAdjacentSpace == null) ? IntPtr.Zero : AECDbSpace.getCPtr(ptrAdjacentSpace).Handle);
    IntPtr destroy_vptrAdjacentSpace = vptrAdjacentSpace;
    try {
      CyneNix.AECSpaceCalculator_ApplyDIN277GrossRules(swigCPtr, BoundingEnt.getCPtr(be), isAdjacentToOtherSpace, Teigha.FacetModeler.Segment2D.getCPtr(curSeg), ref vptrSpace, ref vptrAdjacentSpace);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
    finally {
      if (vptrSpace == IntPtr.Zero)
      {
        ptrSpace = null;
      }
      if (vptrSpace != IntPtr.Zero && vptrSpace != destroy_vptrSpace)
      {
        Teigha.Core.MemoryTransaction cur = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        if(cur != null) 
        {
          cur.AddObject(Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, true));
        }
        ptrSpace = Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, (cur == null));
      }
      if (vptrAdjacentSpace == IntPtr.Zero)
      {
        ptrAdjacentSpace = null;
      }
      if (vptrAdjacentSpace != IntPtr.Zero && vptrAdjacentSpace != destroy_vptrAdjacentSpace)
      {
        Teigha.Core.MemoryTransaction cur = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        if(cur != null) 
        {
          cur.AddObject(Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrAdjacentSpace, true));
        }
        ptrAdjacentSpace = Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrAdjacentSpace, (cur == null));
      }
    }
  }

  /// <summary>
  /// Takes no space argument, unlike FindUsableBoundarySIS, so it only fills rBoundary and returns
  /// the native bool with no ref round trip.
  /// </summary>
  public bool FindNetBoundarySIS(Teigha.Core.OdGePoint2d ptHitTest, double dGap, bool bIgnoreHoles, Teigha.FacetModeler.Profile2D rBoundary) {
    bool ret = CyneNix.AECSpaceCalculator_FindNetBoundarySIS(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptHitTest), dGap, bIgnoreHoles, Teigha.FacetModeler.Profile2D.getCPtr(rBoundary));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller's space reference may come back null, unchanged or replaced, following the rules in
  /// the finally block.
  /// </summary>
  public bool FindUsableBoundarySIS(ref AECDbSpace ptrSpace, Teigha.Core.OdGePoint2d ptHitTest, double dGap, bool bIgnoreHoles, Teigha.FacetModeler.Profile2D rBoundary) {
{
  IntPtr vptrSpace = ((ptrSpace == null) ? IntPtr.Zero : AECDbSpace.getCPtr(ptrSpace).Handle);
  IntPtr destroy_vptrSpace = vptrSpace;
  try {
    bool ret = CyneNix.AECSpaceCalculator_FindUsableBoundarySIS(swigCPtr, ref vptrSpace, Teigha.Core.OdGePoint2d.getCPtr(ptHitTest), dGap, bIgnoreHoles, Teigha.FacetModeler.Profile2D.getCPtr(rBoundary));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  finally {
    if (vptrSpace == IntPtr.Zero)
    {
      ptrSpace = null;
    }
    if (vptrSpace != IntPtr.Zero && vptrSpace != destroy_vptrSpace)
    {
      Teigha.Core.MemoryTransaction cur = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if(cur != null) 
      {
        cur.AddObject(Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, true));
      }
      ptrSpace = Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, (cur == null));
    }
  }
}
  }

  /// <summary>
  /// Same two-space ref handling as the other Apply rule methods, through the SIS usable entry
  /// point.
  /// </summary>
  public void ApplySISUsableRules(BoundingEnt be, bool isAdjacentToOtherSpace, Teigha.FacetModeler.Segment2D curSeg, ref AECDbSpace ptrSpace, ref AECDbSpace ptrAdjacentSpace) {
    IntPtr vptrSpace = ((ptrSpace == null) ? IntPtr.Zero : AECDbSpace.getCPtr(ptrSpace).Handle);
    IntPtr destroy_vptrSpace = vptrSpace;
    IntPtr vptrAdjacentSpace = ((ptrAdjacentSpace == null) ? IntPtr.Zero : AECDbSpace.getCPtr(ptrAdjacentSpace).Handle);
    IntPtr destroy_vptrAdjacentSpace = vptrAdjacentSpace;
    try {
      CyneNix.AECSpaceCalculator_ApplySISUsableRules(swigCPtr, BoundingEnt.getCPtr(be), isAdjacentToOtherSpace, Teigha.FacetModeler.Segment2D.getCPtr(curSeg), ref vptrSpace, ref vptrAdjacentSpace);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
    finally {
      if (vptrSpace == IntPtr.Zero)
      {
        ptrSpace = null;
      }
      if (vptrSpace != IntPtr.Zero && vptrSpace != destroy_vptrSpace)
      {
        Teigha.Core.MemoryTransaction cur = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        if(cur != null) 
        {
          cur.AddObject(Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, true));
        }
        ptrSpace = Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, (cur == null));
      }
      if (vptrAdjacentSpace == IntPtr.Zero)
      {
        ptrAdjacentSpace = null;
      }
      if (vptrAdjacentSpace != IntPtr.Zero && vptrAdjacentSpace != destroy_vptrAdjacentSpace)
      {
        Teigha.Core.MemoryTransaction cur = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        if(cur != null) 
        {
          cur.AddObject(Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrAdjacentSpace, true));
        }
        ptrAdjacentSpace = Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrAdjacentSpace, (cur == null));
      }
    }
  }

  /// <summary>
  /// Passes rBoundary for native code to work on in place. It returns nothing, so the caller reads
  /// any change from the same Profile2D.
  /// </summary>
  public void ApplyOpeningsToNetUsable_SIS(Teigha.FacetModeler.Profile2D rBoundary) {
    CyneNix.AECSpaceCalculator_ApplyOpeningsToNetUsable_SIS(swigCPtr, Teigha.FacetModeler.Profile2D.getCPtr(rBoundary));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same shape as FindNetBoundarySIS: no space argument, and the result is written into rBoundary.
  /// </summary>
  public bool FindNetBoundaryBOMA(Teigha.Core.OdGePoint2d ptHitTest, double dGap, bool bIgnoreHoles, Teigha.FacetModeler.Profile2D rBoundary) {
    bool ret = CyneNix.AECSpaceCalculator_FindNetBoundaryBOMA(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptHitTest), dGap, bIgnoreHoles, Teigha.FacetModeler.Profile2D.getCPtr(rBoundary));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ref space round trip as the other usable and gross searches, through the BOMA usable
  /// entry point.
  /// </summary>
  public bool FindUsableBoundaryBOMA(ref AECDbSpace ptrSpace, Teigha.Core.OdGePoint2d ptHitTest, double dGap, bool bIgnoreHoles, Teigha.FacetModeler.Profile2D rBoundary) {
{
  IntPtr vptrSpace = ((ptrSpace == null) ? IntPtr.Zero : AECDbSpace.getCPtr(ptrSpace).Handle);
  IntPtr destroy_vptrSpace = vptrSpace;
  try {
    bool ret = CyneNix.AECSpaceCalculator_FindUsableBoundaryBOMA(swigCPtr, ref vptrSpace, Teigha.Core.OdGePoint2d.getCPtr(ptHitTest), dGap, bIgnoreHoles, Teigha.FacetModeler.Profile2D.getCPtr(rBoundary));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  finally {
    if (vptrSpace == IntPtr.Zero)
    {
      ptrSpace = null;
    }
    if (vptrSpace != IntPtr.Zero && vptrSpace != destroy_vptrSpace)
    {
      Teigha.Core.MemoryTransaction cur = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if(cur != null) 
      {
        cur.AddObject(Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, true));
      }
      ptrSpace = Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, (cur == null));
    }
  }
}
  }

  /// <summary>
  /// Same ref space round trip, through the BOMA gross entry point.
  /// </summary>
  public bool FindGrossBoundaryBOMA(ref AECDbSpace ptrSpace, Teigha.Core.OdGePoint2d ptHitTest, double dGap, bool bIgnoreHoles, Teigha.FacetModeler.Profile2D rBoundary) {
{
  IntPtr vptrSpace = ((ptrSpace == null) ? IntPtr.Zero : AECDbSpace.getCPtr(ptrSpace).Handle);
  IntPtr destroy_vptrSpace = vptrSpace;
  try {
    bool ret = CyneNix.AECSpaceCalculator_FindGrossBoundaryBOMA(swigCPtr, ref vptrSpace, Teigha.Core.OdGePoint2d.getCPtr(ptHitTest), dGap, bIgnoreHoles, Teigha.FacetModeler.Profile2D.getCPtr(rBoundary));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  finally {
    if (vptrSpace == IntPtr.Zero)
    {
      ptrSpace = null;
    }
    if (vptrSpace != IntPtr.Zero && vptrSpace != destroy_vptrSpace)
    {
      Teigha.Core.MemoryTransaction cur = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if(cur != null) 
      {
        cur.AddObject(Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, true));
      }
      ptrSpace = Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, (cur == null));
    }
  }
}
  }

  /// <summary>
  /// Same two-space ref handling as the other Apply rule methods, through the BOMA usable entry
  /// point.
  /// </summary>
  public void ApplyBomaUsableRules(BoundingEnt be, bool isAdjacentToOtherSpace, Teigha.FacetModeler.Segment2D curSeg, ref AECDbSpace ptrSpace, ref AECDbSpace ptrAdjacentSpace) {
    IntPtr vptrSpace = ((ptrSpace == null) ? IntPtr.Zero : AECDbSpace.getCPtr(ptrSpace).Handle);
    IntPtr destroy_vptrSpace = vptrSpace;
    IntPtr vptrAdjacentSpace = ((ptrAdjacentSpace == null) ? IntPtr.Zero : AECDbSpace.getCPtr(ptrAdjacentSpace).Handle);
    IntPtr destroy_vptrAdjacentSpace = vptrAdjacentSpace;
    try {
      CyneNix.AECSpaceCalculator_ApplyBomaUsableRules(swigCPtr, BoundingEnt.getCPtr(be), isAdjacentToOtherSpace, Teigha.FacetModeler.Segment2D.getCPtr(curSeg), ref vptrSpace, ref vptrAdjacentSpace);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
    finally {
      if (vptrSpace == IntPtr.Zero)
      {
        ptrSpace = null;
      }
      if (vptrSpace != IntPtr.Zero && vptrSpace != destroy_vptrSpace)
      {
        Teigha.Core.MemoryTransaction cur = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        if(cur != null) 
        {
          cur.AddObject(Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, true));
        }
        ptrSpace = Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, (cur == null));
      }
      if (vptrAdjacentSpace == IntPtr.Zero)
      {
        ptrAdjacentSpace = null;
      }
      if (vptrAdjacentSpace != IntPtr.Zero && vptrAdjacentSpace != destroy_vptrAdjacentSpace)
      {
        Teigha.Core.MemoryTransaction cur = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        if(cur != null) 
        {
          cur.AddObject(Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrAdjacentSpace, true));
        }
        ptrAdjacentSpace = Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrAdjacentSpace, (cur == null));
      }
    }
  }

  /// <summary>
  /// Same two-space ref handling, through the BOMA gross entry point. Both spaces may come back
  /// changed even if the pending exception is then thrown.
  /// </summary>
  public void ApplyBomaGrossRules(BoundingEnt be, bool isAdjacentToOtherSpace, Teigha.FacetModeler.Segment2D curSeg, ref AECDbSpace ptrSpace, ref AECDbSpace ptrAdjacentSpace) {
    IntPtr vptrSpace = ((ptrSpace == null) ? IntPtr.Zero : AECDbSpace.getCPtr(ptrSpace).Handle);
    IntPtr destroy_vptrSpace = vptrSpace;
    IntPtr vptrAdjacentSpace = ((ptrAdjacentSpace == null) ? IntPtr.Zero : AECDbSpace.getCPtr(ptrAdjacentSpace).Handle);
    IntPtr destroy_vptrAdjacentSpace = vptrAdjacentSpace;
    try {
      CyneNix.AECSpaceCalculator_ApplyBomaGrossRules(swigCPtr, BoundingEnt.getCPtr(be), isAdjacentToOtherSpace, Teigha.FacetModeler.Segment2D.getCPtr(curSeg), ref vptrSpace, ref vptrAdjacentSpace);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
    finally {
      if (vptrSpace == IntPtr.Zero)
      {
        ptrSpace = null;
      }
      if (vptrSpace != IntPtr.Zero && vptrSpace != destroy_vptrSpace)
      {
        Teigha.Core.MemoryTransaction cur = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        if(cur != null) 
        {
          cur.AddObject(Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, true));
        }
        ptrSpace = Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrSpace, (cur == null));
      }
      if (vptrAdjacentSpace == IntPtr.Zero)
      {
        ptrAdjacentSpace = null;
      }
      if (vptrAdjacentSpace != IntPtr.Zero && vptrAdjacentSpace != destroy_vptrAdjacentSpace)
      {
        Teigha.Core.MemoryTransaction cur = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        if(cur != null) 
        {
          cur.AddObject(Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrAdjacentSpace, true));
        }
        ptrAdjacentSpace = Teigha.Core.Helpers.odCreateObjectInternal<AECDbSpace>(typeof(AECDbSpace), vptrAdjacentSpace, (cur == null));
      }
    }
  }

  /// <summary>
  /// Wraps the returned pointer with the ownership flag set to true, as this class's own
  /// constructor does with the calculator it creates. iMetadata is passed through as an unsigned
  /// value.
  /// </summary>
  public BoundingEnt GetBoundingEnt(uint iMetadata) {
    BoundingEnt ret = new BoundingEnt(CyneNix.AECSpaceCalculator_GetBoundingEnt(swigCPtr, iMetadata), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a space from rBoundary, a style id and two enum options, each enum passed as its int
  /// value.
  /// </summary>
  public AECDbSpace CreateSpace(Teigha.FacetModeler.Profile2D rBoundary, Teigha.TD.OdDbObjectId idStyle, SpaceGeometryType eType, SpaceOffsetBoundaries eOffsets) {
{
  // The transaction is captured before the native call, so the wrapping below uses whichever
  // transaction was current when the call started.
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr intPtr = CyneNix.AECSpaceCalculator_CreateSpace(swigCPtr, Teigha.FacetModeler.Profile2D.getCPtr(rBoundary), Teigha.TD.OdDbObjectId.getCPtr(idStyle), (int)eType, (int)eOffsets);
  AECDbSpace ret = null;
  // With a transaction, two wrappers are made over the same pointer. The one created with true
  // goes to the transaction, and the one returned to the caller is created with false.
  if(mt != null)
  {
    mt.AddObject((AECDbSpace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSpace), intPtr, true));
    ret = (AECDbSpace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSpace), intPtr, false);
  }
  else
  {
    // Without a transaction, the returned wrapper alone is created with true.
    ret = (AECDbSpace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSpace), intPtr, true);
  }
  // This check comes after wrapping, so on a native error the wrappers already exist, and with a
  // transaction one is already registered, before the exception is thrown.
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  }

  /// <summary>
  /// Passes the space by value, so unlike the ref methods the caller's reference is never replaced.
  /// The native bool is returned after the pending-exception check.
  /// </summary>
  public bool UpdateSpace(AECDbSpace pSpace) {
    bool ret = CyneNix.AECSpaceCalculator_UpdateSpace(swigCPtr, AECDbSpace.getCPtr(pSpace));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
