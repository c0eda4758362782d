/*
 * Wraps a native geometry-handle object and forwards every call to HCSMVOPINVOKE entry points.
 * Instance methods pass the wrapped pointer as their first argument, while static methods work
 * only on integer keys, views and points. Whether the native object is deleted depends on an
 * ownership flag that the constructors set, owns_memory can change, and Dispose clears when it
 * deletes. After many native calls, a pending exception recorded by the native layer is rethrown
 * here as a managed exception. Each shorter overload calls its own native entry point and leaves
 * the omitted trailing arguments to the native side.
 */
using System;
using System.Runtime.InteropServices;

public class HUtilityGeomHandle : IDisposable {
  /// <summary>
  /// Wrapping the pointer in a HandleRef keeps this wrapper reachable for the length of each
  /// P/Invoke call, so the finalizer cannot run and delete the native object mid-call; Dispose
  /// resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True means Dispose deletes the native object; false means Dispose only drops the pointer and
  /// leaves the native object alive.
  /// </summary>
  protected bool  swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without copying it; cMemoryOwn decides whether this wrapper
  /// later deletes it.
  /// </summary>
  public HUtilityGeomHandle(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero HandleRef, so callers can pass null for an optional view or
  /// point and the native side receives a null pointer instead of the C# code throwing.
  /// </summary>
  public static HandleRef getCPtr(HUtilityGeomHandle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Changes ownership after construction, e.g. pass false once native code has taken the object
  /// over, so Dispose will not delete it a second time.
  /// </summary>
  public void
  owns_memory(bool ownMemory)
  {
    swigCMemOwn = ownMemory;
  }

  /// <summary>
  /// The finalizer runs Dispose only if Dispose was never called, because Dispose suppresses
  /// finalization.
  /// </summary>
  ~HUtilityGeomHandle() {
    Dispose();
  }

  /// <summary>
  /// The lock serializes Dispose calls from different threads. The ownership flag is cleared before
  /// the native delete, and the handle is zeroed afterwards. Trace for an owned wrapper: the first
  /// call deletes the object and zeroes the handle; a second call finds a zero handle and only
  /// suppresses finalization. A non-owned wrapper just has its handle zeroed.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero ) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_HUtilityGeomHandle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Static and instance-free; it affects no particular wrapper.
  /// </summary>
  public static void RegisterCallbacks() {
    HCSMVOPINVOKE.HUtilityGeomHandle_RegisterCallbacks();
  }

  /// <summary>
  /// Returns the native int result unchanged; a null position reaches the native side as a zero
  /// pointer through HPoint.getCPtr.
  /// </summary>
  public virtual int Insert(HPoint position, bool edges, int level) {
    return HCSMVOPINVOKE.HUtilityGeomHandle_Insert__SWIG_0(swigCPtr, HPoint.getCPtr(position), edges, level);
  }

  public virtual int Insert(HPoint position, bool edges) {
    return HCSMVOPINVOKE.HUtilityGeomHandle_Insert__SWIG_1(swigCPtr, HPoint.getCPtr(position), edges);
  }

  public virtual int Insert(HPoint position) {
    return HCSMVOPINVOKE.HUtilityGeomHandle_Insert__SWIG_2(swigCPtr, HPoint.getCPtr(position));
  }

  /// <summary>
  /// Passes only the edges flag and the wrapped pointer; nothing is returned or checked afterwards.
  /// </summary>
  public virtual void SetupGeomHandleSegment(bool edges) {
    HCSMVOPINVOKE.HUtilityGeomHandle_SetupGeomHandleSegment(swigCPtr, edges);
  }

  /// <summary>
  /// The pending-exception check has to come right after the native call: an error recorded there
  /// is raised here as a managed exception before control returns to the caller.
  /// </summary>
  public virtual void ConstrainToPlane(int handlekey, HPoint p1, HPoint p2, HPoint p3, HBaseView view) {
    HCSMVOPINVOKE.HUtilityGeomHandle_ConstrainToPlane__SWIG_0(swigCPtr, handlekey, HPoint.getCPtr(p1), HPoint.getCPtr(p2), HPoint.getCPtr(p3), HBaseView.getCPtr(view));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the overload above but without a view; a separate native entry point handles the
  /// missing argument.
  /// </summary>
  public virtual void ConstrainToPlane(int handlekey, HPoint p1, HPoint p2, HPoint p3) {
    HCSMVOPINVOKE.HUtilityGeomHandle_ConstrainToPlane__SWIG_1(swigCPtr, handlekey, HPoint.getCPtr(p1), HPoint.getCPtr(p2), HPoint.getCPtr(p3));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes no HPoint, and no pending-exception check follows the native call.
  /// </summary>
  public virtual void ConstrainToViewplane(int handlekey, HBaseView view) {
    HCSMVOPINVOKE.HUtilityGeomHandle_ConstrainToViewplane__SWIG_0(swigCPtr, handlekey, HBaseView.getCPtr(view));
  }

  public virtual void ConstrainToViewplane(int handlekey) {
    HCSMVOPINVOKE.HUtilityGeomHandle_ConstrainToViewplane__SWIG_1(swigCPtr, handlekey);
  }

  /// <summary>
  /// The ray is given by the two points p1 and p2, both passed by pointer rather than copied.
  /// </summary>
  public virtual void ConstrainToRay(int handlekey, HPoint p1, HPoint p2, HBaseView view) {
    HCSMVOPINVOKE.HUtilityGeomHandle_ConstrainToRay__SWIG_0(swigCPtr, handlekey, HPoint.getCPtr(p1), HPoint.getCPtr(p2), HBaseView.getCPtr(view));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void ConstrainToRay(int handlekey, HPoint p1, HPoint p2) {
    HCSMVOPINVOKE.HUtilityGeomHandle_ConstrainToRay__SWIG_1(swigCPtr, handlekey, HPoint.getCPtr(p1), HPoint.getCPtr(p2));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same argument pattern as ConstrainToRay, sent to a different native entry point, with the same
  /// pending-exception check.
  /// </summary>
  public virtual void ConstrainToRotationVector(int handlekey, HPoint p1, HPoint p2, HBaseView view) {
    HCSMVOPINVOKE.HUtilityGeomHandle_ConstrainToRotationVector__SWIG_0(swigCPtr, handlekey, HPoint.getCPtr(p1), HPoint.getCPtr(p2), HBaseView.getCPtr(view));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void ConstrainToRotationVector(int handlekey, HPoint p1, HPoint p2) {
    HCSMVOPINVOKE.HUtilityGeomHandle_ConstrainToRotationVector__SWIG_1(swigCPtr, handlekey, HPoint.getCPtr(p1), HPoint.getCPtr(p2));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same argument pattern again, for the scale constraint.
  /// </summary>
  public virtual void ConstrainToScale(int handlekey, HPoint p1, HPoint p2, HBaseView view) {
    HCSMVOPINVOKE.HUtilityGeomHandle_ConstrainToScale__SWIG_0(swigCPtr, handlekey, HPoint.getCPtr(p1), HPoint.getCPtr(p2), HBaseView.getCPtr(view));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void ConstrainToScale(int handlekey, HPoint p1, HPoint p2) {
    HCSMVOPINVOKE.HUtilityGeomHandle_ConstrainToScale__SWIG_1(swigCPtr, handlekey, HPoint.getCPtr(p1), HPoint.getCPtr(p2));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes only the key and an optional view, with no pending-exception check.
  /// </summary>
  public virtual void ConstrainToOnOff(int handlekey, HBaseView view) {
    HCSMVOPINVOKE.HUtilityGeomHandle_ConstrainToOnOff__SWIG_0(swigCPtr, handlekey, HBaseView.getCPtr(view));
  }

  public virtual void ConstrainToOnOff(int handlekey) {
    HCSMVOPINVOKE.HUtilityGeomHandle_ConstrainToOnOff__SWIG_1(swigCPtr, handlekey);
  }

  /// <summary>
  /// camerakey is passed as a plain int key, next to the new position pointer and the view.
  /// </summary>
  public virtual void Move(int handlekey, HPoint newposition, int camerakey, HBaseView view) {
    HCSMVOPINVOKE.HUtilityGeomHandle_Move__SWIG_0(swigCPtr, handlekey, HPoint.getCPtr(newposition), camerakey, HBaseView.getCPtr(view));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Move(int handlekey, HPoint newposition, int camerakey) {
    HCSMVOPINVOKE.HUtilityGeomHandle_Move__SWIG_1(swigCPtr, handlekey, HPoint.getCPtr(newposition), camerakey);
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bp goes by pointer; a native error is rethrown after the call.
  /// </summary>
  public virtual void ShowBasePosition(int handlekey, HPoint bp) {
    HCSMVOPINVOKE.HUtilityGeomHandle_ShowBasePosition(swigCPtr, handlekey, HPoint.getCPtr(bp));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns nothing to C#; any effect stays on the native side.
  /// </summary>
  public virtual void GetConstraintParameters(int handlekey) {
    HCSMVOPINVOKE.HUtilityGeomHandle_GetConstraintParameters(swigCPtr, handlekey);
  }

  /// <summary>
  /// Not virtual, so subclasses cannot override Rotate, unlike most members here.
  /// </summary>
  public void Rotate(int handlekey, float rotangle) {
    HCSMVOPINVOKE.HUtilityGeomHandle_Rotate(swigCPtr, handlekey, rotangle);
  }

  /// <summary>
  /// The result is stored before the pending check, so a native error throws instead of returning
  /// ret.
  /// </summary>
  public virtual float CalculatePlaneZ(int handlekey, HPoint point) {
    float ret = HCSMVOPINVOKE.HUtilityGeomHandle_CalculatePlaneZ(swigCPtr, handlekey, HPoint.getCPtr(point));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// C, A and B are passed in that order, matching the native parameter order; swapping them
  /// changes which point is treated as which.
  /// </summary>
  public virtual void AdjustPositionToRay(int handlekey, HPoint C, HPoint A, HPoint B) {
    HCSMVOPINVOKE.HUtilityGeomHandle_AdjustPositionToRay(swigCPtr, handlekey, HPoint.getCPtr(C), HPoint.getCPtr(A), HPoint.getCPtr(B));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The four floats go by value after the point pointer; their order must match the native
  /// signature.
  /// </summary>
  public virtual void CalculatePositionOnPlane(int handlekey, HPoint p, float a, float b, float c, float d) {
    HCSMVOPINVOKE.HUtilityGeomHandle_CalculatePositionOnPlane(swigCPtr, handlekey, HPoint.getCPtr(p), a, b, c, d);
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Not virtual; the int arguments are passed as keys, together with the point and view pointers.
  /// </summary>
  public void AdjustPointToRay(int geomhandlekey, HPoint p, int camerasegment, HBaseView view) {
    HCSMVOPINVOKE.HUtilityGeomHandle_AdjustPointToRay(swigCPtr, geomhandlekey, HPoint.getCPtr(p), camerasegment, HBaseView.getCPtr(view));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the plane calculation above, plus a camera key as the last argument.
  /// </summary>
  public virtual void AdjustPositionToPlane(int handlekey, HPoint p, float a, float b, float c, float d, int camerakey) {
    HCSMVOPINVOKE.HUtilityGeomHandle_AdjustPositionToPlane(swigCPtr, handlekey, HPoint.getCPtr(p), a, b, c, d, camerakey);
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and key-based; the native int result is returned as is, not converted to bool.
  /// </summary>
  public static int IsGeomHandle(int key) {
    return HCSMVOPINVOKE.HUtilityGeomHandle_IsGeomHandle(key);
  }

  /// <summary>
  /// Unlike IsGeomHandle, this one returns a bool straight from the native call.
  /// </summary>
  public static bool ContainsGeomHandles(int key) {
    return HCSMVOPINVOKE.HUtilityGeomHandle_ContainsGeomHandles(key);
  }

  /// <summary>
  /// t is passed by pointer together with the view; a native error is rethrown.
  /// </summary>
  public virtual void CalculateTransformedPosition(int handlekey, HPoint t, HBaseView view) {
    HCSMVOPINVOKE.HUtilityGeomHandle_CalculateTransformedPosition(swigCPtr, handlekey, HPoint.getCPtr(t), HBaseView.getCPtr(view));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast straight to HConstrainType; a C# enum cast does not check the value, so
  /// a number with no named member still comes back as that number.
  /// </summary>
  public HConstrainType GetConstraintType(int handlekey) {
    return (HConstrainType)HCSMVOPINVOKE.HUtilityGeomHandle_GetConstraintType(swigCPtr, handlekey);
  }

  /// <summary>
  /// sf and view are optional in the shorter overloads below, each calling its own entry point.
  /// </summary>
  public virtual void ShowHandle(int handlekey, float sf, HBaseView view) {
    HCSMVOPINVOKE.HUtilityGeomHandle_ShowHandle__SWIG_0(swigCPtr, handlekey, sf, HBaseView.getCPtr(view));
  }

  public virtual void ShowHandle(int handlekey, float sf) {
    HCSMVOPINVOKE.HUtilityGeomHandle_ShowHandle__SWIG_1(swigCPtr, handlekey, sf);
  }

  public virtual void ShowHandle(int handlekey) {
    HCSMVOPINVOKE.HUtilityGeomHandle_ShowHandle__SWIG_2(swigCPtr, handlekey);
  }

  /// <summary>
  /// Three overloads, dropping view and then scale, mirroring ShowHandle.
  /// </summary>
  public virtual void ResetHandle(int handlekey, float scale, HBaseView view) {
    HCSMVOPINVOKE.HUtilityGeomHandle_ResetHandle__SWIG_0(swigCPtr, handlekey, scale, HBaseView.getCPtr(view));
  }

  public virtual void ResetHandle(int handlekey, float scale) {
    HCSMVOPINVOKE.HUtilityGeomHandle_ResetHandle__SWIG_1(swigCPtr, handlekey, scale);
  }

  public virtual void ResetHandle(int handlekey) {
    HCSMVOPINVOKE.HUtilityGeomHandle_ResetHandle__SWIG_2(swigCPtr, handlekey);
  }

  /// <summary>
  /// Three separate per-axis scale factors, passed by value.
  /// </summary>
  public virtual void Scale(int handlekey, float scalex, float scaley, float scalez) {
    HCSMVOPINVOKE.HUtilityGeomHandle_Scale(swigCPtr, handlekey, scalex, scaley, scalez);
  }

  public virtual void TurnOff(int handlekey) {
    HCSMVOPINVOKE.HUtilityGeomHandle_TurnOff(swigCPtr, handlekey);
  }

  /// <summary>
  /// A zero native pointer becomes null. Otherwise the HPoint is built with ownership false, so
  /// disposing it never frees the native point.
  /// </summary>
  public virtual HPoint GetRotationAxis(int handlekey) {
    IntPtr cPtr = HCSMVOPINVOKE.HUtilityGeomHandle_GetRotationAxis(swigCPtr, handlekey);
    return (cPtr == IntPtr.Zero) ? null : new HPoint(cPtr, false);
  }

  /// <summary>
  /// Static; acts through the view alone and needs no wrapper instance.
  /// </summary>
  public static void ClearAllHandles(HBaseView view) {
    HCSMVOPINVOKE.HUtilityGeomHandle_ClearAllHandles(HBaseView.getCPtr(view));
  }

  /// <summary>
  /// Returns the native int result for the given view and position unchanged.
  /// </summary>
  public static int SelectHandle(HBaseView view, HPoint pos) {
    return HCSMVOPINVOKE.HUtilityGeomHandle_SelectHandle(HBaseView.getCPtr(view), HPoint.getCPtr(pos));
  }

  /// <summary>
  /// The overload without proximity calls a separate entry point and leaves that value to the
  /// native side.
  /// </summary>
  public static int SelectObject(HBaseView view, HPoint pos, int oldkey, bool exclude, float proximity) {
    return HCSMVOPINVOKE.HUtilityGeomHandle_SelectObject__SWIG_0(HBaseView.getCPtr(view), HPoint.getCPtr(pos), oldkey, exclude, proximity);
  }

  public static int SelectObject(HBaseView view, HPoint pos, int oldkey, bool exclude) {
    return HCSMVOPINVOKE.HUtilityGeomHandle_SelectObject__SWIG_1(HBaseView.getCPtr(view), HPoint.getCPtr(pos), oldkey, exclude);
  }

  /// <summary>
  /// boxzoom is optional; the two-argument overload calls its own native entry point.
  /// </summary>
  public static void SetupObject(int key, HBaseView view, float boxzoom) {
    HCSMVOPINVOKE.HUtilityGeomHandle_SetupObject__SWIG_0(key, HBaseView.getCPtr(view), boxzoom);
  }

  public static void SetupObject(int key, HBaseView view) {
    HCSMVOPINVOKE.HUtilityGeomHandle_SetupObject__SWIG_1(key, HBaseView.getCPtr(view));
  }

  /// <summary>
  /// Three overloads, dropping scale and then boxzoom.
  /// </summary>
  public static void SetupTextObject(int key, HBaseView view, float boxzoom, float scale) {
    HCSMVOPINVOKE.HUtilityGeomHandle_SetupTextObject__SWIG_0(key, HBaseView.getCPtr(view), boxzoom, scale);
  }

  public static void SetupTextObject(int key, HBaseView view, float boxzoom) {
    HCSMVOPINVOKE.HUtilityGeomHandle_SetupTextObject__SWIG_1(key, HBaseView.getCPtr(view), boxzoom);
  }

  public static void SetupTextObject(int key, HBaseView view) {
    HCSMVOPINVOKE.HUtilityGeomHandle_SetupTextObject__SWIG_2(key, HBaseView.getCPtr(view));
  }

  public static void SetupCuttingPlane(int key, HBaseView view) {
    HCSMVOPINVOKE.HUtilityGeomHandle_SetupCuttingPlane(key, HBaseView.getCPtr(view));
  }

  /// <summary>
  /// Seven overloads, each dropping the last remaining bool flag, down to just key, view and point;
  /// the flags are passed in the order shown.
  /// </summary>
  public static int SetupManipulator(int startkey, HBaseView view, HPoint mp, bool AddNonUniformScale, bool AddScale, bool AddPlane, bool AddAxismove, bool AddAxisrotate, bool AddViewplaneMove) {
    return HCSMVOPINVOKE.HUtilityGeomHandle_SetupManipulator__SWIG_0(startkey, HBaseView.getCPtr(view), HPoint.getCPtr(mp), AddNonUniformScale, AddScale, AddPlane, AddAxismove, AddAxisrotate, AddViewplaneMove);
  }

  public static int SetupManipulator(int startkey, HBaseView view, HPoint mp, bool AddNonUniformScale, bool AddScale, bool AddPlane, bool AddAxismove, bool AddAxisrotate) {
    return HCSMVOPINVOKE.HUtilityGeomHandle_SetupManipulator__SWIG_1(startkey, HBaseView.getCPtr(view), HPoint.getCPtr(mp), AddNonUniformScale, AddScale, AddPlane, AddAxismove, AddAxisrotate);
  }

  public static int SetupManipulator(int startkey, HBaseView view, HPoint mp, bool AddNonUniformScale, bool AddScale, bool AddPlane, bool AddAxismove) {
    return HCSMVOPINVOKE.HUtilityGeomHandle_SetupManipulator__SWIG_2(startkey, HBaseView.getCPtr(view), HPoint.getCPtr(mp), AddNonUniformScale, AddScale, AddPlane, AddAxismove);
  }

  public static int SetupManipulator(int startkey, HBaseView view, HPoint mp, bool AddNonUniformScale, bool AddScale, bool AddPlane) {
    return HCSMVOPINVOKE.HUtilityGeomHandle_SetupManipulator__SWIG_3(startkey, HBaseView.getCPtr(view), HPoint.getCPtr(mp), AddNonUniformScale, AddScale, AddPlane);
  }

  public static int SetupManipulator(int startkey, HBaseView view, HPoint mp, bool AddNonUniformScale, bool AddScale) {
    return HCSMVOPINVOKE.HUtilityGeomHandle_SetupManipulator__SWIG_4(startkey, HBaseView.getCPtr(view), HPoint.getCPtr(mp), AddNonUniformScale, AddScale);
  }

  public static int SetupManipulator(int startkey, HBaseView view, HPoint mp, bool AddNonUniformScale) {
    return HCSMVOPINVOKE.HUtilityGeomHandle_SetupManipulator__SWIG_5(startkey, HBaseView.getCPtr(view), HPoint.getCPtr(mp), AddNonUniformScale);
  }

  public static int SetupManipulator(int startkey, HBaseView view, HPoint mp) {
    return HCSMVOPINVOKE.HUtilityGeomHandle_SetupManipulator__SWIG_6(startkey, HBaseView.getCPtr(view), HPoint.getCPtr(mp));
  }

  /// <summary>
  /// Three overloads: omit_rotate, then midpoint, can be left off.
  /// </summary>
  public static void SetupCuttingPlaneManipulator(int startkey, HBaseView view, HPoint midpoint, bool omit_rotate) {
    HCSMVOPINVOKE.HUtilityGeomHandle_SetupCuttingPlaneManipulator__SWIG_0(startkey, HBaseView.getCPtr(view), HPoint.getCPtr(midpoint), omit_rotate);
  }

  public static void SetupCuttingPlaneManipulator(int startkey, HBaseView view, HPoint midpoint) {
    HCSMVOPINVOKE.HUtilityGeomHandle_SetupCuttingPlaneManipulator__SWIG_1(startkey, HBaseView.getCPtr(view), HPoint.getCPtr(midpoint));
  }

  public static void SetupCuttingPlaneManipulator(int startkey, HBaseView view) {
    HCSMVOPINVOKE.HUtilityGeomHandle_SetupCuttingPlaneManipulator__SWIG_2(startkey, HBaseView.getCPtr(view));
  }

  /// <summary>
  /// Static lookup from a handle key to another int, returned unchanged.
  /// </summary>
  public static int GetMMSegment(int handlekey) {
    return HCSMVOPINVOKE.HUtilityGeomHandle_GetMMSegment(handlekey);
  }

  /// <summary>
  /// centerpoint is passed by pointer, not copied, and a native error is rethrown after the call.
  /// </summary>
  public static void GetCenterPoint(int objectkey, HPoint centerpoint) {
    HCSMVOPINVOKE.HUtilityGeomHandle_GetCenterPoint(objectkey, HPoint.getCPtr(centerpoint));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The visibility string is marshalled by the default P/Invoke string rules.
  /// </summary>
  public static void SetVisibilityForAll(int startkey, string visibility) {
    HCSMVOPINVOKE.HUtilityGeomHandle_SetVisibilityForAll(startkey, visibility);
  }

  /// <summary>
  /// Creates a new native object and owns it, so Dispose or the finalizer deletes it.
  /// </summary>
  public HUtilityGeomHandle() : this(HCSMVOPINVOKE.new_HUtilityGeomHandle(), true) {
  }

}
