/*
 * Exposes a static set of geometry, camera, segment, shell, text and compression helpers by
 * forwarding each call to a matching entry in HCSMVOPINVOKE, plus a thin disposable wrapper around
 * one native instance pointer. Managed objects such as HPoint, HCamera, HBaseView and HShell are
 * turned into handles with their getCPtr methods before the call. Primitive arrays and
 * StringBuilder buffers are passed straight through, so sizing them is left to the caller. Some
 * methods check HCSMVOPINVOKE.SWIGPendingException after the call and rethrow what it holds, while
 * the rest return whatever the entry returns. The instance side shares one handle and one
 * ownership flag between the constructors, owns_memory, Dispose and the finalizer.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
/// <summary>
/// Apart from the constructors, owns_memory and Dispose, every member is static and never touches
/// the instance handle, so the helpers can be called without creating an instance.
/// </summary>
public class HUtility : IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, so the wrapper stays reachable for the
  /// length of any native call that receives it. A zero Handle marks the instance as already
  /// released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object. It is protected so subclasses can read it,
  /// and it is cleared before deletion so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// cMemoryOwn decides who frees cPtr: true hands it to this wrapper's Dispose, and false leaves
  /// it with whoever created it. A zero cPtr gives a wrapper that Dispose treats as already
  /// released.
  /// </summary>
  public HUtility(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument maps to a HandleRef holding IntPtr.Zero, so it reaches HCSMVOPINVOKE as a null
  /// pointer instead of throwing here. Otherwise the stored handle is returned.
  /// </summary>
  public static HandleRef getCPtr(HUtility obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Setting this to false before Dispose makes Dispose zero the handle without deleting. Setting
  /// it to true makes this wrapper responsible for deleting the pointer. Calling it after Dispose
  /// changes nothing, because the handle is already zero.
  /// </summary>
  public void owns_memory(bool ownMemory) {
    swigCMemOwn = ownMemory;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It then takes
  /// the same path, so an owned native object is deleted on the finalizer thread.
  /// </summary>
  ~HUtility() {
    Dispose();
  }

  /// <summary>
  /// Repeated calls are harmless. The first call deletes an owned object and zeroes the handle, and
  /// every later call sees IntPtr.Zero and only repeats SuppressFinalize. The lock serialises
  /// concurrent Dispose calls on one instance. Example: a wrapper built with ownership true clears
  /// the flag, calls delete_HUtility and zeroes the handle on its first Dispose, then skips all of
  /// that on a second Dispose.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete call, so if delete_HUtility throws, a later Dispose or the
          // finalizer finds the flag false, skips the delete and only zeroes the handle.
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_HUtility(swigCPtr);
        }
        // Zeroed whether or not this wrapper owned the pointer, so a non-owning wrapper also stops
        // handing out its old address through getCPtr.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Sits inside the lock but outside the handle check, so even a call on an already released
      // instance keeps the finalizer from running.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Not cached: every get calls into HCSMVOPINVOKE, unlike the X to YZ fields further down, which
  /// are read only once.
  /// </summary>
  public static float PI {
    get {
      return HCSMVOPINVOKE.HUtility_PI_get();
    } 
  }

  /// <summary>
  /// Read on every access, as with PI, so code in a tight loop can hold the value in a local.
  /// </summary>
  public static float EH_Epsilon {
    get {
      return HCSMVOPINVOKE.HUtility_EH_Epsilon_get();
    } 
  }

  /// <summary>
  /// Returns nothing, so any result can only reach the caller through the two HPoint objects passed
  /// as handles.
  /// </summary>
  public static void Order(HPoint one, HPoint two) {
    HCSMVOPINVOKE.HUtility_Order(HPoint.getCPtr(one), HPoint.getCPtr(two));
  }

  /// <summary>
  /// path is a caller-supplied StringBuilder passed as is. This method sets no capacity on it, so
  /// sizing the buffer is left to the caller.
  /// </summary>
  public static void Find_Relative_Path(int from_seg_key, int to_seg_key, StringBuilder path) {
    HCSMVOPINVOKE.HUtility_Find_Relative_Path(from_seg_key, to_seg_key, path);
  }

  /// <summary>
  /// The float comes straight back from HCSMVOPINVOKE, with no conversion or check in C#.
  /// </summary>
  public static float GetTime() {
    return HCSMVOPINVOKE.HUtility_GetTime();
  }

  /// <summary>
  /// The point goes as a handle and nothing is returned, so any change can only show up in that
  /// HPoint.
  /// </summary>
  public static void ClampPointToWindow(HPoint point) {
    HCSMVOPINVOKE.HUtility_ClampPointToWindow(HPoint.getCPtr(point));
  }

  /// <summary>
  /// Returns the int from HCSMVOPINVOKE unchanged; no failure value is tested here.
  /// </summary>
  public static int InsertBox(HPoint max, HPoint min) {
    return HCSMVOPINVOKE.HUtility_InsertBox(HPoint.getCPtr(max), HPoint.getCPtr(min));
  }

  /// <summary>
  /// Same argument order as InsertBox, max before min, so swapping the two compiles without
  /// complaint.
  /// </summary>
  public static int InsertWireframeBox(HPoint max, HPoint min) {
    return HCSMVOPINVOKE.HUtility_InsertWireframeBox(HPoint.getCPtr(max), HPoint.getCPtr(min));
  }

  /// <summary>
  /// points is a single HPoint handle. This method does not decide how much is written through it.
  /// </summary>
  public static void GenerateCuboidPoints(HPoint max, HPoint min, HPoint points) {
    HCSMVOPINVOKE.HUtility_GenerateCuboidPoints(HPoint.getCPtr(max), HPoint.getCPtr(min), HPoint.getCPtr(points));
  }

  /// <summary>
  /// The three overloads do not call each other. Each shorter form calls its own HCSMVOPINVOKE
  /// entry, so whatever z or fill mean when omitted is not chosen in C#.
  /// </summary>
  public static int InsertRectangle(String seg, float x0, float y0, float x1, float y1, float z, bool fill) {
    return HCSMVOPINVOKE.HUtility_InsertRectangle__SWIG_0(seg, x0, y0, x1, y1, z, fill);
  }

  public static int InsertRectangle(String seg, float x0, float y0, float x1, float y1, float z) {
    return HCSMVOPINVOKE.HUtility_InsertRectangle__SWIG_1(seg, x0, y0, x1, y1, z);
  }

  public static int InsertRectangle(String seg, float x0, float y0, float x1, float y1) {
    return HCSMVOPINVOKE.HUtility_InsertRectangle__SWIG_2(seg, x0, y0, x1, y1);
  }

  /// <summary>
  /// Four overloads drop trailing arguments from reverse back to num_sides. As with
  /// InsertRectangle, each goes to a separate entry, so changing one overload here leaves the
  /// others as they were.
  /// </summary>
  public static void InsertArrow(float stick_length, float tip_length, float stick_radius, float arrow_radius, String text, String stick_color, String tip_color, int num_sides, float tip_falloff, bool reverse) {
    HCSMVOPINVOKE.HUtility_InsertArrow__SWIG_0(stick_length, tip_length, stick_radius, arrow_radius, text, stick_color, tip_color, num_sides, tip_falloff, reverse);
  }

  public static void InsertArrow(float stick_length, float tip_length, float stick_radius, float arrow_radius, String text, String stick_color, String tip_color, int num_sides, float tip_falloff) {
    HCSMVOPINVOKE.HUtility_InsertArrow__SWIG_1(stick_length, tip_length, stick_radius, arrow_radius, text, stick_color, tip_color, num_sides, tip_falloff);
  }

  public static void InsertArrow(float stick_length, float tip_length, float stick_radius, float arrow_radius, String text, String stick_color, String tip_color, int num_sides) {
    HCSMVOPINVOKE.HUtility_InsertArrow__SWIG_2(stick_length, tip_length, stick_radius, arrow_radius, text, stick_color, tip_color, num_sides);
  }

  public static void InsertArrow(float stick_length, float tip_length, float stick_radius, float arrow_radius, String text, String stick_color, String tip_color) {
    HCSMVOPINVOKE.HUtility_InsertArrow__SWIG_3(stick_length, tip_length, stick_radius, arrow_radius, text, stick_color, tip_color);
  }

  /// <summary>
  /// Returns nothing, so any result must come back through the double arrays. This method checks
  /// none of their lengths.
  /// </summary>
  public static void ComputeDoublePrecisionCrossProduct(double[] vector1, double[] vector2, double[] up) {
    HCSMVOPINVOKE.HUtility_ComputeDoublePrecisionCrossProduct(vector1, vector2, up);
  }

  /// <summary>
  /// The double result is returned directly from HCSMVOPINVOKE, and neither array length is checked
  /// in C#.
  /// </summary>
  public static double ComputeDoublePrecisionDotProduct(double[] vector1, double[] vector2) {
    return HCSMVOPINVOKE.HUtility_ComputeDoublePrecisionDotProduct(vector1, vector2);
  }

  /// <summary>
  /// Takes a single array and returns a double. No length check on the array is made here.
  /// </summary>
  public static double ComputeDoublePrecisionVectorLength(double[] vector1) {
    return HCSMVOPINVOKE.HUtility_ComputeDoublePrecisionVectorLength(vector1);
  }

  /// <summary>
  /// Returns nothing. segment_key selects the segment, and view and up are the only places a result
  /// can land.
  /// </summary>
  public static void GetViewplaneVectors(int segment_key, double[] view, double[] up) {
    HCSMVOPINVOKE.HUtility_GetViewplaneVectors(segment_key, view, up);
  }

  /// <summary>
  /// Returns nothing, so a normalised result can only come back through the same array that was
  /// passed in.
  /// </summary>
  public static void NormalizeDoublePrecisionVector(double[] vector1) {
    HCSMVOPINVOKE.HUtility_NormalizeDoublePrecisionVector(vector1);
  }

  /// <summary>
  /// Unlike CreateAxisCircle below, no pending exception is checked after this call.
  /// </summary>
  public static bool PointsEqual(HPoint point1, HPoint point2) {
    return HCSMVOPINVOKE.HUtility_PointsEqual(HPoint.getCPtr(point1), HPoint.getCPtr(point2));
  }

  /// <summary>
  /// The result is held in ret so that HCSMVOPINVOKE.SWIGPendingException can be checked first. If
  /// an exception was recorded during the call, the one from Retrieve is thrown and ret is
  /// discarded; otherwise ret is returned. Every method below that makes this check follows the
  /// same order.
  /// </summary>
  public static bool CreateAxisCircle(HPoint center, float radius, int axis, bool convert) {
    bool ret = HCSMVOPINVOKE.HUtility_CreateAxisCircle__SWIG_0(HPoint.getCPtr(center), radius, axis, convert);
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same pending-exception order as the four-argument form. convert is omitted here
  /// and no value for it is filled in by C#.
  /// </summary>
  public static bool CreateAxisCircle(HPoint center, float radius, int axis) {
    bool ret = HCSMVOPINVOKE.HUtility_CreateAxisCircle__SWIG_1(HPoint.getCPtr(center), radius, axis);
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Even though this method returns nothing, it still checks for a pending exception, so a failure
  /// recorded during the call surfaces here as a throw instead of being lost.
  /// </summary>
  public static void RotateToVector(HPoint start, HPoint end, bool doTranslation) {
    HCSMVOPINVOKE.HUtility_RotateToVector__SWIG_0(HPoint.getCPtr(start), HPoint.getCPtr(end), doTranslation);
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The shorter overload drops doTranslation and goes to its own entry, but keeps the
  /// pending-exception check.
  /// </summary>
  public static void RotateToVector(HPoint start, HPoint end) {
    HCSMVOPINVOKE.HUtility_RotateToVector__SWIG_1(HPoint.getCPtr(start), HPoint.getCPtr(end));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Arguments ending in o and arguments ending in n form two matching sets of three points and two
  /// floats. They are passed in the same order, followed by the view handle. A recorded exception
  /// is rethrown.
  /// </summary>
  public static void SmoothTransition(HPoint co, HPoint to, HPoint uo, float fieldwidtho, float fieldheighto, HPoint cn, HPoint tn, HPoint un, float fieldwidthn, float fieldheightn, HBaseView view) {
    HCSMVOPINVOKE.HUtility_SmoothTransition__SWIG_0(HPoint.getCPtr(co), HPoint.getCPtr(to), HPoint.getCPtr(uo), fieldwidtho, fieldheighto, HPoint.getCPtr(cn), HPoint.getCPtr(tn), HPoint.getCPtr(un), fieldwidthn, fieldheightn, HBaseView.getCPtr(view));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overload that takes two HCamera objects instead of the loose values. Both cameras and the view
  /// go as handles, and a recorded exception is rethrown.
  /// </summary>
  public static void SmoothTransition(HCamera old_camera, HCamera new_camera, HBaseView view) {
    HCSMVOPINVOKE.HUtility_SmoothTransition__SWIG_1(HCamera.getCPtr(old_camera), HCamera.getCPtr(new_camera), HBaseView.getCPtr(view));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Keeps the bool in ret until the pending-exception check has passed.
  /// </summary>
  public static bool CamerasEqual(HCamera camera1, HCamera camera2) {
    bool ret = HCSMVOPINVOKE.HUtility_CamerasEqual(HCamera.getCPtr(camera1), HCamera.getCPtr(camera2));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// matrix is the only array argument, so it is where a result can come back. Its size is not
  /// checked here, and a recorded exception is rethrown.
  /// </summary>
  public static void ComputeVectorToVectorRotationMatrix(float[] matrix, HPoint v1, HPoint v2) {
    HCSMVOPINVOKE.HUtility_ComputeVectorToVectorRotationMatrix(matrix, HPoint.getCPtr(v1), HPoint.getCPtr(v2));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// r, g and b are float arrays rather than out parameters, so the caller allocates them. The bool
  /// is returned without any pending-exception check.
  /// </summary>
  public static bool ExtractRGB(StringBuilder text, float[] r, float[] g, float[] b) {
    return HCSMVOPINVOKE.HUtility_ExtractRGB(text, r, g, b);
  }

  /// <summary>
  /// t is passed unclamped, so any range rule for it is not enforced in C#. qt is the only array
  /// that can carry a result back.
  /// </summary>
  public static void TransitionQuaternion(float[] quat_old, float[] quat_new, float t, float[] qt) {
    HCSMVOPINVOKE.HUtility_TransitionQuaternion(quat_old, quat_new, t, qt);
  }

  /// <summary>
  /// Both arrays go through unchecked, and neither length is verified in C#.
  /// </summary>
  public static void MatrixToQuaternion(float[] matrix, float[] quaternion) {
    HCSMVOPINVOKE.HUtility_MatrixToQuaternion(matrix, quaternion);
  }

  /// <summary>
  /// The reverse pair of MatrixToQuaternion, with the argument order swapped. Passing the arrays
  /// the wrong way round still compiles.
  /// </summary>
  public static void QuaternionToMatrix(float[] quaternion, float[] matrix) {
    HCSMVOPINVOKE.HUtility_QuaternionToMatrix(quaternion, matrix);
  }

  /// <summary>
  /// old_seg and new_seg are StringBuilder, not String as in InsertRectangle. num_of_transitions is
  /// passed unchecked, so zero and negative values reach the native side.
  /// </summary>
  public static void SmoothQuaternionTransition(HBaseView m_pView, StringBuilder old_seg, StringBuilder new_seg, int num_of_transitions) {
    HCSMVOPINVOKE.HUtility_SmoothQuaternionTransition(HBaseView.getCPtr(m_pView), old_seg, new_seg, num_of_transitions);
  }

  /// <summary>
  /// The view goes as a handle, and new_matrix is passed as is without a length check.
  /// </summary>
  public static void SmoothMatrixTransition(HBaseView m_pView, int seg_key, float[] new_matrix) {
    HCSMVOPINVOKE.HUtility_SmoothMatrixTransition(HBaseView.getCPtr(m_pView), seg_key, new_matrix);
  }

  /// <summary>
  /// num_keys is passed separately from seg_key, so nothing here keeps it equal to seg_key.Length.
  /// The shorter overload drops new_camera and calls its own entry.
  /// </summary>
  public static void MultiSmoothTransitions(HBaseView m_pView, int num_keys, int[] seg_key, float[] new_matrix, HCamera new_camera) {
    HCSMVOPINVOKE.HUtility_MultiSmoothTransitions__SWIG_0(HBaseView.getCPtr(m_pView), num_keys, seg_key, new_matrix, HCamera.getCPtr(new_camera));
  }

  public static void MultiSmoothTransitions(HBaseView m_pView, int num_keys, int[] seg_key, float[] new_matrix) {
    HCSMVOPINVOKE.HUtility_MultiSmoothTransitions__SWIG_1(HBaseView.getCPtr(m_pView), num_keys, seg_key, new_matrix);
  }

  /// <summary>
  /// Each call wraps the returned pointer in a new HPoint with true as the second argument, so two
  /// calls for the same seg_key give two distinct managed objects.
  /// </summary>
  public static HPoint GetCentroid(int seg_key) {
    return new HPoint(HCSMVOPINVOKE.HUtility_GetCentroid(seg_key), true);
  }

  /// <summary>
  /// Wraps the result the same way as GetCentroid. matrix is passed unchecked.
  /// </summary>
  public static HPoint GetTransformedCentroid(int seg_key, float[] matrix) {
    return new HPoint(HCSMVOPINVOKE.HUtility_GetTransformedCentroid__SWIG_0(seg_key, matrix), true);
  }

  /// <summary>
  /// The overload without a matrix goes to a separate entry, so what it transforms by is not chosen
  /// in C#.
  /// </summary>
  public static HPoint GetTransformedCentroid(int seg_key) {
    return new HPoint(HCSMVOPINVOKE.HUtility_GetTransformedCentroid__SWIG_1(seg_key), true);
  }

  /// <summary>
  /// n is a uint passed alongside in_string, not derived from it here. The capacity of out_buffer
  /// is left to the caller.
  /// </summary>
  public static void URIencode(String in_string, uint n, StringBuilder out_buffer) {
    HCSMVOPINVOKE.HUtility_URIencode(in_string, n, out_buffer);
  }

  /// <summary>
  /// The argument order differs from URIencode: the output buffer comes second, and n is a uint
  /// array instead of a value, so a count can come back through it.
  /// </summary>
  public static void URIdecode(String in_string, StringBuilder out_buffer, uint[] n) {
    HCSMVOPINVOKE.HUtility_URIdecode(in_string, out_buffer, n);
  }

  /// <summary>
  /// Unlike GetMatrixFromCamera below, no pending exception is checked after this call.
  /// </summary>
  public static void GetCameraFromMatrix(float[] matrix, HPoint target, HPoint position, HPoint up_vector, HPoint translation) {
    HCSMVOPINVOKE.HUtility_GetCameraFromMatrix(matrix, HPoint.getCPtr(target), HPoint.getCPtr(position), HPoint.getCPtr(up_vector), HPoint.getCPtr(translation));
  }

  /// <summary>
  /// The same four points as GetCameraFromMatrix in the same order, with matrix moved to the end. A
  /// recorded exception is rethrown.
  /// </summary>
  public static void GetMatrixFromCamera(HPoint target, HPoint position, HPoint up_vector, HPoint translation, float[] matrix) {
    HCSMVOPINVOKE.HUtility_GetMatrixFromCamera(HPoint.getCPtr(target), HPoint.getCPtr(position), HPoint.getCPtr(up_vector), HPoint.getCPtr(translation), matrix);
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The six doubles follow the order left, right, bottom, top, near_z, far_z, and perspective is a
  /// flag. pos, target, up, projection and the three double arrays come after them and are the only
  /// arguments a result can return through.
  /// </summary>
  public static void GetCameraFromGLFrustum(double left, double right, double bottom, double top, double near_z, double far_z, bool perspective, HPoint pos, HPoint target, HPoint up, StringBuilder projection, double[] width, double[] height, double[] near_limit) {
    HCSMVOPINVOKE.HUtility_GetCameraFromGLFrustum(left, right, bottom, top, near_z, far_z, perspective, HPoint.getCPtr(pos), HPoint.getCPtr(target), HPoint.getCPtr(up), projection, width, height, near_limit);
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The two overloads have different return types. This one-argument form returns a bool, while
  /// the two-argument form returns nothing, so only this one can report success.
  /// </summary>
  public static bool PushAttribute(String attName) {
    return HCSMVOPINVOKE.HUtility_PushAttribute__SWIG_0(attName);
  }

  public static void PushAttribute(String attName, String attText) {
    HCSMVOPINVOKE.HUtility_PushAttribute__SWIG_1(attName, attText);
  }

  /// <summary>
  /// Takes only the name; the bool comes back with no pending-exception check.
  /// </summary>
  public static bool PopAttribute(String attName) {
    return HCSMVOPINVOKE.HUtility_PopAttribute(attName);
  }

  /// <summary>
  /// newStyle is a String, so nothing can come back through it; only the bool reports an outcome.
  /// </summary>
  public static bool ModifyPushedAttribute(String attName, String newStyle) {
    return HCSMVOPINVOKE.HUtility_ModifyPushedAttribute(attName, newStyle);
  }

  /// <summary>
  /// attText is an HUserOptions object passed as a handle, whatever its name suggests. A recorded
  /// exception is rethrown before the bool is returned.
  /// </summary>
  public static bool ShowPushedAttribute(String attName, HUserOptions attText) {
    bool ret = HCSMVOPINVOKE.HUtility_ShowPushedAttribute(attName, HUserOptions.getCPtr(attText));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// total_info and max_info are HShell handles. The three overloads drop insert_null_lods and then
  /// delete_orig_shells, and each reaches its own entry.
  /// </summary>
  public static void Recursive_Merge_Shells(HShell total_info, HShell max_info, bool do_recurse, bool delete_orig_shells, bool insert_null_lods) {
    HCSMVOPINVOKE.HUtility_Recursive_Merge_Shells__SWIG_0(HShell.getCPtr(total_info), HShell.getCPtr(max_info), do_recurse, delete_orig_shells, insert_null_lods);
  }

  public static void Recursive_Merge_Shells(HShell total_info, HShell max_info, bool do_recurse, bool delete_orig_shells) {
    HCSMVOPINVOKE.HUtility_Recursive_Merge_Shells__SWIG_1(HShell.getCPtr(total_info), HShell.getCPtr(max_info), do_recurse, delete_orig_shells);
  }

  public static void Recursive_Merge_Shells(HShell total_info, HShell max_info, bool do_recurse) {
    HCSMVOPINVOKE.HUtility_Recursive_Merge_Shells__SWIG_2(HShell.getCPtr(total_info), HShell.getCPtr(max_info), do_recurse);
  }

  /// <summary>
  /// Four overloads drop arguments from the right, down to do_recurse alone. The int result is
  /// returned unchanged.
  /// </summary>
  public static int Merge_Shells(bool do_recurse, bool delete_orig_shells, bool optimize_shell, bool generate_regions) {
    return HCSMVOPINVOKE.HUtility_Merge_Shells__SWIG_0(do_recurse, delete_orig_shells, optimize_shell, generate_regions);
  }

  public static int Merge_Shells(bool do_recurse, bool delete_orig_shells, bool optimize_shell) {
    return HCSMVOPINVOKE.HUtility_Merge_Shells__SWIG_1(do_recurse, delete_orig_shells, optimize_shell);
  }

  public static int Merge_Shells(bool do_recurse, bool delete_orig_shells) {
    return HCSMVOPINVOKE.HUtility_Merge_Shells__SWIG_2(do_recurse, delete_orig_shells);
  }

  public static int Merge_Shells(bool do_recurse) {
    return HCSMVOPINVOKE.HUtility_Merge_Shells__SWIG_3(do_recurse);
  }

  /// <summary>
  /// num_shells is passed separately from shell_keys, so a count larger than the array is not
  /// caught here.
  /// </summary>
  public static int Merge_Shells_Generate_Regions(int num_shells, int[] shell_keys, bool delete_orig_shells) {
    return HCSMVOPINVOKE.HUtility_Merge_Shells_Generate_Regions__SWIG_0(num_shells, shell_keys, delete_orig_shells);
  }

  public static int Merge_Shells_Generate_Regions(int num_shells, int[] shell_keys) {
    return HCSMVOPINVOKE.HUtility_Merge_Shells_Generate_Regions__SWIG_1(num_shells, shell_keys);
  }

  /// <summary>
  /// Six overloads run from all five arguments down to none. reduction_ratio and n_lod_levels are
  /// passed unchecked.
  /// </summary>
  public static void Generate_LODs(bool do_recurse, bool delete_orig_shells, bool insert_null_lods, int n_lod_levels, float reduction_ratio) {
    HCSMVOPINVOKE.HUtility_Generate_LODs__SWIG_0(do_recurse, delete_orig_shells, insert_null_lods, n_lod_levels, reduction_ratio);
  }

  public static void Generate_LODs(bool do_recurse, bool delete_orig_shells, bool insert_null_lods, int n_lod_levels) {
    HCSMVOPINVOKE.HUtility_Generate_LODs__SWIG_1(do_recurse, delete_orig_shells, insert_null_lods, n_lod_levels);
  }

  public static void Generate_LODs(bool do_recurse, bool delete_orig_shells, bool insert_null_lods) {
    HCSMVOPINVOKE.HUtility_Generate_LODs__SWIG_2(do_recurse, delete_orig_shells, insert_null_lods);
  }

  public static void Generate_LODs(bool do_recurse, bool delete_orig_shells) {
    HCSMVOPINVOKE.HUtility_Generate_LODs__SWIG_3(do_recurse, delete_orig_shells);
  }

  public static void Generate_LODs(bool do_recurse) {
    HCSMVOPINVOKE.HUtility_Generate_LODs__SWIG_4(do_recurse);
  }

  public static void Generate_LODs() {
    HCSMVOPINVOKE.HUtility_Generate_LODs__SWIG_5();
  }

  /// <summary>
  /// Takes the same three arguments as Shell_Search and the shortest Recursive_Merge_Shells, but
  /// returns a bool.
  /// </summary>
  public static bool Segment_Shell_Allocate(HShell total_info, HShell max_info, bool do_recurse) {
    return HCSMVOPINVOKE.HUtility_Segment_Shell_Allocate(HShell.getCPtr(total_info), HShell.getCPtr(max_info), do_recurse);
  }

  /// <summary>
  /// Returns nothing, so any result can only come back through the two HShell objects.
  /// </summary>
  public static void Shell_Search(HShell total_info, HShell max_info, bool do_recurse) {
    HCSMVOPINVOKE.HUtility_Shell_Search(HShell.getCPtr(total_info), HShell.getCPtr(max_info), do_recurse);
  }

  /// <summary>
  /// new_seg_key is an int array while old_seg_key is a plain int, so a key can only come back
  /// through the array. The four overloads drop the three flags from the right.
  /// </summary>
  public static void OptimizeSegmentTree(int old_seg_key, int[] new_seg_key, bool transform_shells, bool merge_shells, bool create_shell_regions) {
    HCSMVOPINVOKE.HUtility_OptimizeSegmentTree__SWIG_0(old_seg_key, new_seg_key, transform_shells, merge_shells, create_shell_regions);
  }

  public static void OptimizeSegmentTree(int old_seg_key, int[] new_seg_key, bool transform_shells, bool merge_shells) {
    HCSMVOPINVOKE.HUtility_OptimizeSegmentTree__SWIG_1(old_seg_key, new_seg_key, transform_shells, merge_shells);
  }

  public static void OptimizeSegmentTree(int old_seg_key, int[] new_seg_key, bool transform_shells) {
    HCSMVOPINVOKE.HUtility_OptimizeSegmentTree__SWIG_2(old_seg_key, new_seg_key, transform_shells);
  }

  public static void OptimizeSegmentTree(int old_seg_key, int[] new_seg_key) {
    HCSMVOPINVOKE.HUtility_OptimizeSegmentTree__SWIG_3(old_seg_key, new_seg_key);
  }

  /// <summary>
  /// Every count is an int array, which is the only way it can come back. The shorter overload
  /// omits tristrips.
  /// </summary>
  public static void CountShellData(int shell_key, int[] faces, int[] vertices, int[] triangles, int[] tristrips) {
    HCSMVOPINVOKE.HUtility_CountShellData__SWIG_0(shell_key, faces, vertices, triangles, tristrips);
  }

  public static void CountShellData(int shell_key, int[] faces, int[] vertices, int[] triangles) {
    HCSMVOPINVOKE.HUtility_CountShellData__SWIG_1(shell_key, faces, vertices, triangles);
  }

  /// <summary>
  /// size is passed with ext_out but not taken from ext_out.Capacity here, so the two can disagree.
  /// The shorter overload sends no size at all.
  /// </summary>
  public static void FindFileNameExtension(String filename_in, StringBuilder ext_out, int size) {
    HCSMVOPINVOKE.HUtility_FindFileNameExtension__SWIG_0(filename_in, ext_out, size);
  }

  public static void FindFileNameExtension(String filename_in, StringBuilder ext_out) {
    HCSMVOPINVOKE.HUtility_FindFileNameExtension__SWIG_1(filename_in, ext_out);
  }

  /// <summary>
  /// The file name comes in as a ushort array rather than a String, and the extension comes back in
  /// a StringBuilder.
  /// </summary>
  public static void FindUnicodeFileNameExtension(ushort[] filename_in, StringBuilder ext_out) {
    HCSMVOPINVOKE.HUtility_FindUnicodeFileNameExtension(filename_in, ext_out);
  }

  /// <summary>
  /// Two StringBuilder outputs; both are passed without any capacity set here.
  /// </summary>
  public static void FindFileNameAndDirectory(String filename_in, StringBuilder dir_out, StringBuilder filename_out) {
    HCSMVOPINVOKE.HUtility_FindFileNameAndDirectory__SWIG_0(filename_in, dir_out, filename_out);
  }

  /// <summary>
  /// The String comes straight back from HCSMVOPINVOKE, with no handling in C#.
  /// </summary>
  public static String extra_pointer_format() {
    return HCSMVOPINVOKE.HUtility_extra_pointer_format();
  }

  /// <summary>
  /// SetCallback appears only in the longer overload, and the one-argument form goes to a separate
  /// entry.
  /// </summary>
  public static int CreateScaleIndependentSegment(String segname, bool SetCallback) {
    return HCSMVOPINVOKE.HUtility_CreateScaleIndependentSegment__SWIG_0(segname, SetCallback);
  }

  public static int CreateScaleIndependentSegment(String segname) {
    return HCSMVOPINVOKE.HUtility_CreateScaleIndependentSegment__SWIG_1(segname);
  }

  /// <summary>
  /// The int result comes back unchanged, with no check for a missing key here.
  /// </summary>
  public static int GetScaleIndependentGeomSegmentKey(int segkey) {
    return HCSMVOPINVOKE.HUtility_GetScaleIndependentGeomSegmentKey(segkey);
  }

  /// <summary>
  /// Takes plain floats. GetScaleIndependentGeomPosition below returns the same three values
  /// through float arrays instead.
  /// </summary>
  public static void SetScaleIndependentGeomPosition(int segkey, float x, float y, float z) {
    HCSMVOPINVOKE.HUtility_SetScaleIndependentGeomPosition(segkey, x, y, z);
  }

  /// <summary>
  /// x, y and z are float arrays because a value can only come back through them.
  /// </summary>
  public static void GetScaleIndependentGeomPosition(int segkey, float[] x, float[] y, float[] z) {
    HCSMVOPINVOKE.HUtility_GetScaleIndependentGeomPosition(segkey, x, y, z);
  }

  /// <summary>
  /// Takes no arguments and returns nothing, so any effect stays outside this class.
  /// </summary>
  public static void RegisterCallbacks() {
    HCSMVOPINVOKE.HUtility_RegisterCallbacks();
  }

  /// <summary>
  /// Both keys are plain ints, and the bool returns unchanged.
  /// </summary>
  public static bool IsModelKey(int modelkey, int objectkey) {
    return HCSMVOPINVOKE.HUtility_IsModelKey(modelkey, objectkey);
  }

  /// <summary>
  /// Returns an int and also passes result as a StringBuilder, so text can come back alongside the
  /// number.
  /// </summary>
  public static int UserOptionExists(int key, String attrib, StringBuilder result) {
    return HCSMVOPINVOKE.HUtility_UserOptionExists(key, attrib, result);
  }

  /// <summary>
  /// A single overload with all twelve arguments; unlike InsertArrow, there is no shorter form.
  /// </summary>
  public static void InsertRotatedArrow(float stick_length, float tip_length, float stick_radius, float tip_radius, float distance, int adelta, float rotang, String stick_color, String tip_color, int num_sides, float tip_falloff, bool reverse) {
    HCSMVOPINVOKE.HUtility_InsertRotatedArrow(stick_length, tip_length, stick_radius, tip_radius, distance, adelta, rotang, stick_color, tip_color, num_sides, tip_falloff, reverse);
  }

  /// <summary>
  /// maxarray is passed beside keyarray but not taken from keyarray.Length, so keeping them
  /// consistent is left to the caller.
  /// </summary>
  public static int CalculateKeyPath(int startkey, HBaseView view, int[] keyarray, int maxarray) {
    return HCSMVOPINVOKE.HUtility_CalculateKeyPath(startkey, HBaseView.getCPtr(view), keyarray, maxarray);
  }

  /// <summary>
  /// The segment is named by String here, unlike most methods in this class, which take int keys.
  /// </summary>
  public static bool SegmentExists(String segment) {
    return HCSMVOPINVOKE.HUtility_SegmentExists(segment);
  }

  /// <summary>
  /// Takes no arguments and returns nothing, so any effect happens outside this class.
  /// </summary>
  public static void UnsetAttributes() {
    HCSMVOPINVOKE.HUtility_UnsetAttributes();
  }

  /// <summary>
  /// klist is an int array in the longer overload, so keys can come back through it. The
  /// two-argument form sends none.
  /// </summary>
  public static int IsChildOf(int owner, int child, int[] klist) {
    return HCSMVOPINVOKE.HUtility_IsChildOf__SWIG_0(owner, child, klist);
  }

  public static int IsChildOf(int owner, int child) {
    return HCSMVOPINVOKE.HUtility_IsChildOf__SWIG_1(owner, child);
  }

  /// <summary>
  /// matrix is passed as is, and its length is not checked here.
  /// </summary>
  public static bool IsIdentityMatrix(float[] matrix) {
    return HCSMVOPINVOKE.HUtility_IsIdentityMatrix(matrix);
  }

  /// <summary>
  /// tnormal is the only argument a normal can come back through. A recorded exception is rethrown.
  /// </summary>
  public static void ComputeShellNormal(int skey, HPoint tnormal) {
    HCSMVOPINVOKE.HUtility_ComputeShellNormal(skey, HPoint.getCPtr(tnormal));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// x and y are floats. The three overloads drop DeSelect and then doSelection, each reaching its
  /// own entry, and the int result comes back unchanged.
  /// </summary>
  public static int SelectUnderCursor(HBaseView view, float x, float y, bool doSelection, bool DeSelect) {
    return HCSMVOPINVOKE.HUtility_SelectUnderCursor__SWIG_0(HBaseView.getCPtr(view), x, y, doSelection, DeSelect);
  }

  public static int SelectUnderCursor(HBaseView view, float x, float y, bool doSelection) {
    return HCSMVOPINVOKE.HUtility_SelectUnderCursor__SWIG_1(HBaseView.getCPtr(view), x, y, doSelection);
  }

  public static int SelectUnderCursor(HBaseView view, float x, float y) {
    return HCSMVOPINVOKE.HUtility_SelectUnderCursor__SWIG_2(HBaseView.getCPtr(view), x, y);
  }

  /// <summary>
  /// Same overload shape as SelectUnderCursor, through separate SmartSelect entries.
  /// </summary>
  public static int SmartSelectUnderCursor(HBaseView view, float x, float y, bool doSelection, bool DeSelect) {
    return HCSMVOPINVOKE.HUtility_SmartSelectUnderCursor__SWIG_0(HBaseView.getCPtr(view), x, y, doSelection, DeSelect);
  }

  public static int SmartSelectUnderCursor(HBaseView view, float x, float y, bool doSelection) {
    return HCSMVOPINVOKE.HUtility_SmartSelectUnderCursor__SWIG_1(HBaseView.getCPtr(view), x, y, doSelection);
  }

  public static int SmartSelectUnderCursor(HBaseView view, float x, float y) {
    return HCSMVOPINVOKE.HUtility_SmartSelectUnderCursor__SWIG_2(HBaseView.getCPtr(view), x, y);
  }

  /// <summary>
  /// The one-argument form passes no buffer, so only the bool comes back.
  /// </summary>
  public static bool ShowOneHeuristic(String type, StringBuilder res) {
    return HCSMVOPINVOKE.HUtility_ShowOneHeuristic__SWIG_0(type, res);
  }

  public static bool ShowOneHeuristic(String type) {
    return HCSMVOPINVOKE.HUtility_ShowOneHeuristic__SWIG_1(type);
  }

  /// <summary>
  /// Same pair of overloads as ShowOneHeuristic: with a result buffer, or with the bool alone.
  /// </summary>
  public static bool ShowOneRenderingOption(String type, StringBuilder res) {
    return HCSMVOPINVOKE.HUtility_ShowOneRenderingOption__SWIG_0(type, res);
  }

  public static bool ShowOneRenderingOption(String type) {
    return HCSMVOPINVOKE.HUtility_ShowOneRenderingOption__SWIG_1(type);
  }

  /// <summary>
  /// All four floats go through unchanged, and the float result is returned directly. t is not
  /// clamped in C#.
  /// </summary>
  public static float EaseInEaseOut(float t, float a, float b, float c) {
    return HCSMVOPINVOKE.HUtility_EaseInEaseOut(t, a, b, c);
  }

  /// <summary>
  /// The one-argument form takes key as an int array, so a key can come back through it. The
  /// three-argument form passes keys together with a separate count.
  /// </summary>
  public static void UnwindIncludes(int[] key) {
    HCSMVOPINVOKE.HUtility_UnwindIncludes__SWIG_0(key);
  }

  public static void UnwindIncludes(int[] newkey, int[] keys, int count) {
    HCSMVOPINVOKE.HUtility_UnwindIncludes__SWIG_1(newkey, keys, count);
  }

  /// <summary>
  /// Takes opt as a String, so only the bool can report back.
  /// </summary>
  public static bool SafeSetUserOption(String opt) {
    return HCSMVOPINVOKE.HUtility_SafeSetUserOption(opt);
  }

  /// <summary>
  /// opt is a StringBuilder here, so text can come back in it, whereas SafeSetUserOption takes a
  /// String.
  /// </summary>
  public static bool SafeShowUserOption(StringBuilder opt) {
    return HCSMVOPINVOKE.HUtility_SafeShowUserOption(opt);
  }

  /// <summary>
  /// Takes one key and returns nothing.
  /// </summary>
  public static void ProjectShell(int shellkey) {
    HCSMVOPINVOKE.HUtility_ProjectShell(shellkey);
  }

  /// <summary>
  /// Takes two shell keys and returns an int unchanged.
  /// </summary>
  public static int MergeShells(int shell1, int shell2) {
    return HCSMVOPINVOKE.HUtility_MergeShells(shell1, shell2);
  }

  /// <summary>
  /// The matrix array is passed as is, with no length check.
  /// </summary>
  public static void ShowModellingMatrix(float[] segment_modelling_matrix) {
    HCSMVOPINVOKE.HUtility_ShowModellingMatrix(segment_modelling_matrix);
  }

  /// <summary>
  /// The two-point form takes separate in and out points. The one-point form passes only in_system,
  /// so any result there can only be written back into that same point.
  /// </summary>
  public static void ConvertLocalPixelsToLocalWindow(HBaseView view, HPoint in_system, HPoint out_system) {
    HCSMVOPINVOKE.HUtility_ConvertLocalPixelsToLocalWindow__SWIG_0(HBaseView.getCPtr(view), HPoint.getCPtr(in_system), HPoint.getCPtr(out_system));
  }

  public static void ConvertLocalPixelsToLocalWindow(HBaseView view, HPoint in_system) {
    HCSMVOPINVOKE.HUtility_ConvertLocalPixelsToLocalWindow__SWIG_1(HBaseView.getCPtr(view), HPoint.getCPtr(in_system));
  }

  /// <summary>
  /// The int comes back unchanged from HCSMVOPINVOKE.
  /// </summary>
  public static int GrabSegment(int key) {
    return HCSMVOPINVOKE.HUtility_GrabSegment(key);
  }

  /// <summary>
  /// newname is a String; nothing is returned.
  /// </summary>
  public static void RenameSegment(int segkey, String newname) {
    HCSMVOPINVOKE.HUtility_RenameSegment(segkey, newname);
  }

  /// <summary>
  /// Six HPoint handles, passed in point-and-normal pairs in the order given. A recorded exception
  /// is rethrown.
  /// </summary>
  public static void InterpolateNormalAlongEdge(HPoint p1, HPoint n1, HPoint p2, HPoint n2, HPoint p3, HPoint n3) {
    HCSMVOPINVOKE.HUtility_InterpolateNormalAlongEdge(HPoint.getCPtr(p1), HPoint.getCPtr(n1), HPoint.getCPtr(p2), HPoint.getCPtr(n2), HPoint.getCPtr(p3), HPoint.getCPtr(n3));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// normallength is passed as is, including zero or negative values.
  /// </summary>
  public static void ShowNormals(int shellkey, float normallength) {
    HCSMVOPINVOKE.HUtility_ShowNormals(shellkey, normallength);
  }

  /// <summary>
  /// The bool comes back unchanged from HCSMVOPINVOKE.
  /// </summary>
  public static bool IsSegmentKey(int key) {
    return HCSMVOPINVOKE.HUtility_IsSegmentKey(key);
  }

  /// <summary>
  /// key is an int array, so a found key can come back through it. The shorter overload drops
  /// original.
  /// </summary>
  public static int FindContents(int[] key, bool original) {
    return HCSMVOPINVOKE.HUtility_FindContents__SWIG_0(key, original);
  }

  public static int FindContents(int[] key) {
    return HCSMVOPINVOKE.HUtility_FindContents__SWIG_1(key);
  }

  /// <summary>
  /// The view goes as a handle, and the int comes back unchanged.
  /// </summary>
  public static int CalculateMajorAxis(HBaseView view) {
    return HCSMVOPINVOKE.HUtility_CalculateMajorAxis(HBaseView.getCPtr(view));
  }

  /// <summary>
  /// The parameter named l appears only in the longer overload, which goes to its own entry.
  /// </summary>
  public static int FindOneObject(String type, bool l) {
    return HCSMVOPINVOKE.HUtility_FindOneObject__SWIG_0(type, l);
  }

  public static int FindOneObject(String type) {
    return HCSMVOPINVOKE.HUtility_FindOneObject__SWIG_1(type);
  }

  /// <summary>
  /// The overload without endkey goes to a separate entry, so its end point is not set in C#.
  /// </summary>
  public static void CloseAllSegments(int endkey) {
    HCSMVOPINVOKE.HUtility_CloseAllSegments__SWIG_0(endkey);
  }

  public static void CloseAllSegments() {
    HCSMVOPINVOKE.HUtility_CloseAllSegments__SWIG_1();
  }

  public static void ReadjustTarget(HBaseView view) {
    HCSMVOPINVOKE.HUtility_ReadjustTarget(HBaseView.getCPtr(view));
  }

  /// <summary>
  /// Reads per key; SuppressAnimation below takes no key.
  /// </summary>
  public static bool GetAllowAnimation(int key) {
    return HCSMVOPINVOKE.HUtility_GetAllowAnimation(key);
  }

  public static void SuppressAnimation() {
    HCSMVOPINVOKE.HUtility_SuppressAnimation();
  }

  /// <summary>
  /// flen is passed apart from flist, so it is not checked against flist.Length here.
  /// </summary>
  public static int FindFaceByIndex(int findex, int[] flist, int flen) {
    return HCSMVOPINVOKE.HUtility_FindFaceByIndex(findex, flist, flen);
  }

  /// <summary>
  /// The result goes into res, and the bool comes back unchanged.
  /// </summary>
  public static bool ShowOneUserOption(String option, StringBuilder res) {
    return HCSMVOPINVOKE.HUtility_ShowOneUserOption(option, res);
  }

  /// <summary>
  /// The view goes as a handle, and the int comes back unchanged.
  /// </summary>
  public static int GetNextRenumberedKey(HBaseView view) {
    return HCSMVOPINVOKE.HUtility_GetNextRenumberedKey(HBaseView.getCPtr(view));
  }

  /// <summary>
  /// key is an int array, passed with the view handle.
  /// </summary>
  public static void NameSegments(int[] key, HBaseView view) {
    HCSMVOPINVOKE.HUtility_NameSegments(key, HBaseView.getCPtr(view));
  }

  /// <summary>
  /// Both keys are plain ints, and nothing is returned.
  /// </summary>
  public static void MoveToTemp(int movekey, int tempkey) {
    HCSMVOPINVOKE.HUtility_MoveToTemp(movekey, tempkey);
  }

  /// <summary>
  /// ret_pathlist is an opaque pointer wrapper handed over through its own getCPtr. The four
  /// overloads drop filterIncludes, includeIncludes and storePath in turn.
  /// </summary>
  public static void ShowContentsWithPath(String entitytypes, SWIGTYPE_p_p_vlist_s ret_pathlist, bool storePath, bool includeIncludes, bool filterIncludes) {
    HCSMVOPINVOKE.HUtility_ShowContentsWithPath__SWIG_0(entitytypes, SWIGTYPE_p_p_vlist_s.getCPtr(ret_pathlist), storePath, includeIncludes, filterIncludes);
  }

  public static void ShowContentsWithPath(String entitytypes, SWIGTYPE_p_p_vlist_s ret_pathlist, bool storePath, bool includeIncludes) {
    HCSMVOPINVOKE.HUtility_ShowContentsWithPath__SWIG_1(entitytypes, SWIGTYPE_p_p_vlist_s.getCPtr(ret_pathlist), storePath, includeIncludes);
  }

  public static void ShowContentsWithPath(String entitytypes, SWIGTYPE_p_p_vlist_s ret_pathlist, bool storePath) {
    HCSMVOPINVOKE.HUtility_ShowContentsWithPath__SWIG_2(entitytypes, SWIGTYPE_p_p_vlist_s.getCPtr(ret_pathlist), storePath);
  }

  public static void ShowContentsWithPath(String entitytypes, SWIGTYPE_p_p_vlist_s ret_pathlist) {
    HCSMVOPINVOKE.HUtility_ShowContentsWithPath__SWIG_3(entitytypes, SWIGTYPE_p_p_vlist_s.getCPtr(ret_pathlist));
  }

  /// <summary>
  /// Takes a ushort array and returns an int. strlen16 further down has the same shape.
  /// </summary>
  public static int ustrlen(ushort[] text) {
    return HCSMVOPINVOKE.HUtility_ustrlen(text);
  }

  /// <summary>
  /// in_len is passed apart from in_buf, and out_len is an int array so a length can come back.
  /// out_buf is allocated by the caller, since nothing here sizes it.
  /// </summary>
  public static bool RLECompress(int in_len, byte[] in_buf, int[] out_len, byte[] out_buf) {
    return HCSMVOPINVOKE.HUtility_RLECompress(in_len, in_buf, out_len, out_buf);
  }

  /// <summary>
  /// Same argument shape as RLECompress, through a zlib entry.
  /// </summary>
  public static bool ZlibCompress(int in_len, byte[] in_buf, int[] out_len, byte[] out_buf) {
    return HCSMVOPINVOKE.HUtility_ZlibCompress(in_len, in_buf, out_len, out_buf);
  }

  /// <summary>
  /// Takes the same four arguments in the same order as ZlibCompress, so in_len and in_buf describe
  /// the packed input.
  /// </summary>
  public static bool ZlibDecompress(int in_len, byte[] in_buf, int[] out_len, byte[] out_buf) {
    return HCSMVOPINVOKE.HUtility_ZlibDecompress(in_len, in_buf, out_len, out_buf);
  }

  /// <summary>
  /// Returns a raw IntPtr with no wrapper, so nothing in this class tracks or frees what it points
  /// to.
  /// </summary>
  public static IntPtr uconvert(String text) {
    return HCSMVOPINVOKE.HUtility_uconvert(text);
  }

  /// <summary>
  /// fplength is an int array, the only way a path length can come back. The shorter overload omits
  /// matchkey.
  /// </summary>
  public static bool BuildIncludePath(int objectkey, int[] includelist, int ilength, int[] fullpath, int[] fplength, int matchkey) {
    return HCSMVOPINVOKE.HUtility_BuildIncludePath__SWIG_0(objectkey, includelist, ilength, fullpath, fplength, matchkey);
  }

  public static bool BuildIncludePath(int objectkey, int[] includelist, int ilength, int[] fullpath, int[] fplength) {
    return HCSMVOPINVOKE.HUtility_BuildIncludePath__SWIG_1(objectkey, includelist, ilength, fullpath, fplength);
  }

  /// <summary>
  /// plen comes before fullpath here, the reverse of the order in BuildIncludePath.
  /// </summary>
  public static void BuildIncludePathFromSelection(HSmartSelItem sitem, int[] plen, int[] fullpath) {
    HCSMVOPINVOKE.HUtility_BuildIncludePathFromSelection(HSmartSelItem.getCPtr(sitem), plen, fullpath);
  }

  /// <summary>
  /// data is an opaque pointer-to-pointer wrapper passed through its getCPtr. The other overload
  /// writes to an image key instead.
  /// </summary>
  public static void MakeViewSnapshot(HBaseView view, int width, int height, SWIGTYPE_p_p_char data) {
    HCSMVOPINVOKE.HUtility_MakeViewSnapshot__SWIG_0(HBaseView.getCPtr(view), width, height, SWIGTYPE_p_p_char.getCPtr(data));
  }

  public static void MakeViewSnapshot(HBaseView view, int image_key) {
    HCSMVOPINVOKE.HUtility_MakeViewSnapshot__SWIG_1(HBaseView.getCPtr(view), image_key);
  }

  /// <summary>
  /// The int is held in ret until the pending-exception check passes.
  /// </summary>
  public static int ConstrainToVector(float[] matrix_in, HPoint vector, float[] matrix_out) {
    int ret = HCSMVOPINVOKE.HUtility_ConstrainToVector(matrix_in, HPoint.getCPtr(vector), matrix_out);
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// pos, projection_matrix and complete_matrix are float arrays, and their lengths are not checked
  /// here.
  /// </summary>
  public static void Camera_To_Transform(HCamera camera, float[] pos, float[] projection_matrix, float[] complete_matrix) {
    HCSMVOPINVOKE.HUtility_Camera_To_Transform(HCamera.getCPtr(camera), pos, projection_matrix, complete_matrix);
  }

  /// <summary>
  /// result is the only argument a value can come back through.
  /// </summary>
  public static void LocalPixelsToWorld(HCamera camera, bool righthanded, float xres, float yres, int xwpix, int ywpix, float[] result) {
    HCSMVOPINVOKE.HUtility_LocalPixelsToWorld(HCamera.getCPtr(camera), righthanded, xres, yres, xwpix, ywpix, result);
  }

  /// <summary>
  /// The float is held in ret until the pending-exception check passes.
  /// </summary>
  public static float ComputeAngleBetweenVector(HPoint p1, HPoint p2) {
    float ret = HCSMVOPINVOKE.HUtility_ComputeAngleBetweenVector(HPoint.getCPtr(p1), HPoint.getCPtr(p2));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same shape as ustrlen: a ushort array in, an int out.
  /// </summary>
  public static int strlen16(ushort[] p16) {
    return HCSMVOPINVOKE.HUtility_strlen16(p16);
  }

  /// <summary>
  /// min, max, delta and mid are four HPoint handles for the results. A recorded exception is
  /// rethrown.
  /// </summary>
  public static void CalculateBoundingInfo(int startkey, HPoint min, HPoint max, HPoint delta, HPoint mid) {
    HCSMVOPINVOKE.HUtility_CalculateBoundingInfo(startkey, HPoint.getCPtr(min), HPoint.getCPtr(max), HPoint.getCPtr(delta), HPoint.getCPtr(mid));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// vertexCount is passed separately from vertex. The longer overload adds noCut as a bool array,
  /// so a flag can come back through it, and the int result returns unchanged.
  /// </summary>
  public static int ClipPolygonAgainstPlane(int vertexCount, float[] vertex, float[] plane, float[] result, bool[] noCut) {
    return HCSMVOPINVOKE.HUtility_ClipPolygonAgainstPlane__SWIG_0(vertexCount, vertex, plane, result, noCut);
  }

  public static int ClipPolygonAgainstPlane(int vertexCount, float[] vertex, float[] plane, float[] result) {
    return HCSMVOPINVOKE.HUtility_ClipPolygonAgainstPlane__SWIG_1(vertexCount, vertex, plane, result);
  }

  /// <summary>
  /// The int from HCSMVOPINVOKE is cast to HFileIOResult. C# enum casts are unchecked, so a value
  /// outside the enum's members passes through as is.
  /// </summary>
  public static HFileIOResult TwoPassPrint(String driver, HOutputHandlerOptions options) {
    return (HFileIOResult)HCSMVOPINVOKE.HUtility_TwoPassPrint(driver, HOutputHandlerOptions.getCPtr(options));
  }

  /// <summary>
  /// The segment name goes into a StringBuilder, and the int comes back unchanged.
  /// </summary>
  public static int OpenSegmentFromKey(int key, StringBuilder segment) {
    return HCSMVOPINVOKE.HUtility_OpenSegmentFromKey(key, segment);
  }

  /// <summary>
  /// len is passed separately from points1, and fudge is a plain float with no range check.
  /// </summary>
  public static bool IsPointInsideAllEdges(float[] pt, float[] points1, int len, int[] face1, float[] plane1, float fudge) {
    return HCSMVOPINVOKE.HUtility_IsPointInsideAllEdges(pt, points1, len, face1, plane1, fudge);
  }

  /// <summary>
  /// res is the handle a result can come back through; p is an HPlane handle.
  /// </summary>
  public static void IntersectionLinePlane(HPoint p1, HPoint p2, HPlane p, HPoint res) {
    HCSMVOPINVOKE.HUtility_IntersectionLinePlane(HPoint.getCPtr(p1), HPoint.getCPtr(p2), HPlane.getCPtr(p), HPoint.getCPtr(res));
  }

  /// <summary>
  /// Takes one key and returns nothing.
  /// </summary>
  public static void DeleteManipulators(int key) {
    HCSMVOPINVOKE.HUtility_DeleteManipulators(key);
  }

  /// <summary>
  /// Every count is passed separately from its array. newpoints and newpointslen are the only
  /// arrays where results can come back.
  /// </summary>
  public static void MergePointsIntoShell(int num_shell_points, float[] plist1, int num_shell_facelist, int[] flist1, int num_merge_points, float[] merge_points, float[] merge_vectors, float tolerance, bool AddExtraPoints, int[] newpoints, int[] newpointslen) {
    HCSMVOPINVOKE.HUtility_MergePointsIntoShell(num_shell_points, plist1, num_shell_facelist, flist1, num_merge_points, merge_points, merge_vectors, tolerance, AddExtraPoints, newpoints, newpointslen);
  }

  /// <summary>
  /// Five overloads drop breakShells, DeleteOriginalShells, DoCut and then mapper, each reaching
  /// its own entry.
  /// </summary>
  public static void SubdivideShells(int sskey, int startkey, int newkey, int numx, int numy, int numz, ShellToRegionMapper mapper, bool DoCut, bool DeleteOriginalShells, bool breakShells) {
    HCSMVOPINVOKE.HUtility_SubdivideShells__SWIG_0(sskey, startkey, newkey, numx, numy, numz, ShellToRegionMapper.getCPtr(mapper), DoCut, DeleteOriginalShells, breakShells);
  }

  public static void SubdivideShells(int sskey, int startkey, int newkey, int numx, int numy, int numz, ShellToRegionMapper mapper, bool DoCut, bool DeleteOriginalShells) {
    HCSMVOPINVOKE.HUtility_SubdivideShells__SWIG_1(sskey, startkey, newkey, numx, numy, numz, ShellToRegionMapper.getCPtr(mapper), DoCut, DeleteOriginalShells);
  }

  public static void SubdivideShells(int sskey, int startkey, int newkey, int numx, int numy, int numz, ShellToRegionMapper mapper, bool DoCut) {
    HCSMVOPINVOKE.HUtility_SubdivideShells__SWIG_2(sskey, startkey, newkey, numx, numy, numz, ShellToRegionMapper.getCPtr(mapper), DoCut);
  }

  public static void SubdivideShells(int sskey, int startkey, int newkey, int numx, int numy, int numz, ShellToRegionMapper mapper) {
    HCSMVOPINVOKE.HUtility_SubdivideShells__SWIG_3(sskey, startkey, newkey, numx, numy, numz, ShellToRegionMapper.getCPtr(mapper));
  }

  public static void SubdivideShells(int sskey, int startkey, int newkey, int numx, int numy, int numz) {
    HCSMVOPINVOKE.HUtility_SubdivideShells__SWIG_4(sskey, startkey, newkey, numx, numy, numz);
  }

  /// <summary>
  /// Takes no arguments and returns nothing.
  /// </summary>
  public static void MergePolylines() {
    HCSMVOPINVOKE.HUtility_MergePolylines();
  }
  /// <summary>
  /// These static readonly fields are filled from HCSMVOPINVOKE once, when the type's static fields
  /// are initialised, in the order listed. After that they cannot change, unlike PI and EH_Epsilon,
  /// which call through on every read.
  /// </summary>
  public static readonly int X = HCSMVOPINVOKE.HUtility_X_get();
  public static readonly int Y = HCSMVOPINVOKE.HUtility_Y_get();
  public static readonly int Z = HCSMVOPINVOKE.HUtility_Z_get();
  public static readonly int W = HCSMVOPINVOKE.HUtility_W_get();
  /// <summary>
  /// The three pair values are read the same way as X to W, with one entry per field.
  /// </summary>
  public static readonly int XY = HCSMVOPINVOKE.HUtility_XY_get();
  public static readonly int XZ = HCSMVOPINVOKE.HUtility_XZ_get();
  public static readonly int YZ = HCSMVOPINVOKE.HUtility_YZ_get();

  /// <summary>
  /// Colours go as HPixelRGB handles, and a recorded exception is rethrown.
  /// </summary>
  public static void CreateZebraStripeTexture(int width, int height, int stripwidth, bool horizontal, HPixelRGB colorstripes, HPixelRGB colorbackground) {
    HCSMVOPINVOKE.HUtility_CreateZebraStripeTexture(width, height, stripwidth, horizontal, HPixelRGB.getCPtr(colorstripes), HPixelRGB.getCPtr(colorbackground));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// unicode is a caller-allocated ushort array, and nothing here sizes it to match ascii.
  /// </summary>
  public static void ascii_to_unicode(String ascii, ushort[] unicode) {
    HCSMVOPINVOKE.HUtility_ascii_to_unicode(ascii, unicode);
  }

  /// <summary>
  /// The reverse direction of ascii_to_unicode, with the output in a StringBuilder.
  /// </summary>
  public static void unicode_to_ascii(ushort[] unicode, StringBuilder ascii) {
    HCSMVOPINVOKE.HUtility_unicode_to_ascii(unicode, ascii);
  }

  /// <summary>
  /// The model goes as a handle, and directory and extension as plain Strings.
  /// </summary>
  public static void BatchRead(HBaseModel model, String directory, String extension) {
    HCSMVOPINVOKE.HUtility_BatchRead(HBaseModel.getCPtr(model), directory, extension);
  }

  /// <summary>
  /// position and point_in_plane go as handles. A recorded exception is rethrown.
  /// </summary>
  public static void AdjustPositionToPlane(HBaseView view, HPoint position, HPoint point_in_plane) {
    HCSMVOPINVOKE.HUtility_AdjustPositionToPlane(HBaseView.getCPtr(view), HPoint.getCPtr(position), HPoint.getCPtr(point_in_plane));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// corner is cast to int before the call, so the native side receives the enum's underlying
  /// number. posx and posy are float arrays for the result.
  /// </summary>
  public static void CalculateCornerImagePosition(HBaseView view, int iwidth, int iheight, HWindowCorner corner, float[] posx, float[] posy) {
    HCSMVOPINVOKE.HUtility_CalculateCornerImagePosition(HBaseView.getCPtr(view), iwidth, iheight, (int)corner, posx, posy);
  }

  /// <summary>
  /// Both the view and the mapper go as handles, and nothing is returned.
  /// </summary>
  public static void OptimizeModelByGrid(HBaseView view, ShellToRegionMapper mapper) {
    HCSMVOPINVOKE.HUtility_OptimizeModelByGrid(HBaseView.getCPtr(view), ShellToRegionMapper.getCPtr(mapper));
  }

  /// <summary>
  /// Thirteen overloads, each dropping the last argument of the one before, from BlendingMode back
  /// to Source. Each calls its own numbered entry, so there is no C# chain to follow when changing
  /// one. The bool and float arrays are the only way flags and scale values can come back.
  /// </summary>
  public static void DecipherTextureString(StringBuilder texdef, StringBuilder Source, bool[] DownSampling, bool[] DownSamplingSet, StringBuilder ParameterizationSource, StringBuilder InterpolationFilter, StringBuilder DecimationFilter, StringBuilder Layout, StringBuilder Tiling, bool[] ValueScaleSet, bool[] ValueScale, float[] ValueScaleMin, float[] ValueScaleMax, StringBuilder BlendingMode) {
    HCSMVOPINVOKE.HUtility_DecipherTextureString__SWIG_0(texdef, Source, DownSampling, DownSamplingSet, ParameterizationSource, InterpolationFilter, DecimationFilter, Layout, Tiling, ValueScaleSet, ValueScale, ValueScaleMin, ValueScaleMax, BlendingMode);
  }

  public static void DecipherTextureString(StringBuilder texdef, StringBuilder Source, bool[] DownSampling, bool[] DownSamplingSet, StringBuilder ParameterizationSource, StringBuilder InterpolationFilter, StringBuilder DecimationFilter, StringBuilder Layout, StringBuilder Tiling, bool[] ValueScaleSet, bool[] ValueScale, float[] ValueScaleMin, float[] ValueScaleMax) {
    HCSMVOPINVOKE.HUtility_DecipherTextureString__SWIG_1(texdef, Source, DownSampling, DownSamplingSet, ParameterizationSource, InterpolationFilter, DecimationFilter, Layout, Tiling, ValueScaleSet, ValueScale, ValueScaleMin, ValueScaleMax);
  }

  public static void DecipherTextureString(StringBuilder texdef, StringBuilder Source, bool[] DownSampling, bool[] DownSamplingSet, StringBuilder ParameterizationSource, StringBuilder InterpolationFilter, StringBuilder DecimationFilter, StringBuilder Layout, StringBuilder Tiling, bool[] ValueScaleSet, bool[] ValueScale, float[] ValueScaleMin) {
    HCSMVOPINVOKE.HUtility_DecipherTextureString__SWIG_2(texdef, Source, DownSampling, DownSamplingSet, ParameterizationSource, InterpolationFilter, DecimationFilter, Layout, Tiling, ValueScaleSet, ValueScale, ValueScaleMin);
  }

  public static void DecipherTextureString(StringBuilder texdef, StringBuilder Source, bool[] DownSampling, bool[] DownSamplingSet, StringBuilder ParameterizationSource, StringBuilder InterpolationFilter, StringBuilder DecimationFilter, StringBuilder Layout, StringBuilder Tiling, bool[] ValueScaleSet, bool[] ValueScale) {
    HCSMVOPINVOKE.HUtility_DecipherTextureString__SWIG_3(texdef, Source, DownSampling, DownSamplingSet, ParameterizationSource, InterpolationFilter, DecimationFilter, Layout, Tiling, ValueScaleSet, ValueScale);
  }

  public static void DecipherTextureString(StringBuilder texdef, StringBuilder Source, bool[] DownSampling, bool[] DownSamplingSet, StringBuilder ParameterizationSource, StringBuilder InterpolationFilter, StringBuilder DecimationFilter, StringBuilder Layout, StringBuilder Tiling, bool[] ValueScaleSet) {
    HCSMVOPINVOKE.HUtility_DecipherTextureString__SWIG_4(texdef, Source, DownSampling, DownSamplingSet, ParameterizationSource, InterpolationFilter, DecimationFilter, Layout, Tiling, ValueScaleSet);
  }

  public static void DecipherTextureString(StringBuilder texdef, StringBuilder Source, bool[] DownSampling, bool[] DownSamplingSet, StringBuilder ParameterizationSource, StringBuilder InterpolationFilter, StringBuilder DecimationFilter, StringBuilder Layout, StringBuilder Tiling) {
    HCSMVOPINVOKE.HUtility_DecipherTextureString__SWIG_5(texdef, Source, DownSampling, DownSamplingSet, ParameterizationSource, InterpolationFilter, DecimationFilter, Layout, Tiling);
  }

  public static void DecipherTextureString(StringBuilder texdef, StringBuilder Source, bool[] DownSampling, bool[] DownSamplingSet, StringBuilder ParameterizationSource, StringBuilder InterpolationFilter, StringBuilder DecimationFilter, StringBuilder Layout) {
    HCSMVOPINVOKE.HUtility_DecipherTextureString__SWIG_6(texdef, Source, DownSampling, DownSamplingSet, ParameterizationSource, InterpolationFilter, DecimationFilter, Layout);
  }

  public static void DecipherTextureString(StringBuilder texdef, StringBuilder Source, bool[] DownSampling, bool[] DownSamplingSet, StringBuilder ParameterizationSource, StringBuilder InterpolationFilter, StringBuilder DecimationFilter) {
    HCSMVOPINVOKE.HUtility_DecipherTextureString__SWIG_7(texdef, Source, DownSampling, DownSamplingSet, ParameterizationSource, InterpolationFilter, DecimationFilter);
  }

  public static void DecipherTextureString(StringBuilder texdef, StringBuilder Source, bool[] DownSampling, bool[] DownSamplingSet, StringBuilder ParameterizationSource, StringBuilder InterpolationFilter) {
    HCSMVOPINVOKE.HUtility_DecipherTextureString__SWIG_8(texdef, Source, DownSampling, DownSamplingSet, ParameterizationSource, InterpolationFilter);
  }

  public static void DecipherTextureString(StringBuilder texdef, StringBuilder Source, bool[] DownSampling, bool[] DownSamplingSet, StringBuilder ParameterizationSource) {
    HCSMVOPINVOKE.HUtility_DecipherTextureString__SWIG_9(texdef, Source, DownSampling, DownSamplingSet, ParameterizationSource);
  }

  public static void DecipherTextureString(StringBuilder texdef, StringBuilder Source, bool[] DownSampling, bool[] DownSamplingSet) {
    HCSMVOPINVOKE.HUtility_DecipherTextureString__SWIG_10(texdef, Source, DownSampling, DownSamplingSet);
  }

  public static void DecipherTextureString(StringBuilder texdef, StringBuilder Source, bool[] DownSampling) {
    HCSMVOPINVOKE.HUtility_DecipherTextureString__SWIG_11(texdef, Source, DownSampling);
  }

  public static void DecipherTextureString(StringBuilder texdef, StringBuilder Source) {
    HCSMVOPINVOKE.HUtility_DecipherTextureString__SWIG_12(texdef, Source);
  }

  /// <summary>
  /// Four overloads take either a single double or an array with a separate element_count, each
  /// with or without check_roundoff. The count is not checked against elements.Length here.
  /// </summary>
  public static bool IsSafeForSinglePrecision(double element, bool check_roundoff) {
    return HCSMVOPINVOKE.HUtility_IsSafeForSinglePrecision__SWIG_0(element, check_roundoff);
  }

  public static bool IsSafeForSinglePrecision(double element) {
    return HCSMVOPINVOKE.HUtility_IsSafeForSinglePrecision__SWIG_1(element);
  }

  public static bool IsSafeForSinglePrecision(int element_count, double[] elements, bool check_roundoff) {
    return HCSMVOPINVOKE.HUtility_IsSafeForSinglePrecision__SWIG_2(element_count, elements, check_roundoff);
  }

  public static bool IsSafeForSinglePrecision(int element_count, double[] elements) {
    return HCSMVOPINVOKE.HUtility_IsSafeForSinglePrecision__SWIG_3(element_count, elements);
  }

  /// <summary>
  /// Default construction creates the native object through new_HUtility and passes true, so this
  /// wrapper owns it and Dispose or the finalizer deletes it.
  /// </summary>
  public HUtility() : this(HCSMVOPINVOKE.new_HUtility(), true) {
  }
}
