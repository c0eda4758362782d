/*
 * Wraps raw native pointers to AECDefs values in distinct C# types, so that methods elsewhere in
 * the assembly can accept and return them without exposing IntPtr. Every class here has the same
 * shape. An internal constructor stores the pointer in a HandleRef, a protected constructor yields
 * a zero handle, and the static getCPtr turns a wrapper, or null, back into a HandleRef for an
 * interop call. No class defines a finalizer or Dispose, so none ever releases the pointer it
 * holds.
 */
namespace Teigha.Arc
{

using System;
using System.Runtime.InteropServices;
/// <summary>
/// Opaque handle for BoundSpaces; it has no members of its own, so the only use of an instance is
/// to pass it back through getCPtr.
/// </summary>
public class SWIGTYPE_p_AECDefs__BoundSpaces {
  /// <summary>
  /// Pairing the pointer with this wrapper in a HandleRef keeps the wrapper reachable for the
  /// duration of an interop call that receives it.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Internal, so only code in this assembly can wrap a pointer; the pointer is stored as given,
  /// with no check for IntPtr.Zero.
  /// </summary>
  internal SWIGTYPE_p_AECDefs__BoundSpaces(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets a derived class exist without a native pointer; the handle is IntPtr.Zero and no wrapper
  /// object is attached.
  /// </summary>
  protected SWIGTYPE_p_AECDefs__BoundSpaces() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null through to native code as a
  /// null pointer; otherwise the stored HandleRef is returned unchanged.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__BoundSpaces obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Two wrappers around the same pointer are separate objects: no class here overrides Equals or
/// GetHashCode, so == compares references, not pointers.
/// </summary>
public class SWIGTYPE_p_AECDefs__CameraRegenType {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_AECDefs__CameraRegenType(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_AECDefs__CameraRegenType() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Because getCPtr is internal and the field is private, code outside the assembly cannot read
  /// the pointer back out of a CameraRegenType.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__CameraRegenType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Each wrapper is its own unrelated class, so C# rejects passing a CameraPathType where a
/// CameraRegenType is expected, even though both hold only a pointer.
/// </summary>
public class SWIGTYPE_p_AECDefs__CameraPathType {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_AECDefs__CameraPathType(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A derived instance built this way makes getCPtr return a zero handle, the same result as
  /// passing null.
  /// </summary>
  protected SWIGTYPE_p_AECDefs__CameraPathType() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__CameraPathType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_AECDefs__Cell3dPlane {
  private HandleRef swigCPtr;

  /// <summary>
  /// Only the address is kept; no native data is copied into the wrapper.
  /// </summary>
  internal SWIGTYPE_p_AECDefs__Cell3dPlane(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_AECDefs__Cell3dPlane() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__Cell3dPlane obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_AECDefs__GaAlignment {
  private HandleRef swigCPtr;

  /// <summary>
  /// If cPtr is IntPtr.Zero, the result matches the protected constructor's, except that Wrapper is
  /// this object instead of null.
  /// </summary>
  internal SWIGTYPE_p_AECDefs__GaAlignment(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_AECDefs__GaAlignment() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__GaAlignment obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// With no finalizer, letting this wrapper be collected leaves the native value untouched.
/// </summary>
public class SWIGTYPE_p_AECDefs__GridAssemblyComponentType {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_AECDefs__GridAssemblyComponentType(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_AECDefs__GridAssemblyComponentType() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__GridAssemblyComponentType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_AECDefs__HatchOrientation {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_AECDefs__HatchOrientation(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_AECDefs__HatchOrientation() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__HatchOrientation obj) {
    // Example: getCPtr(null) gives Handle == IntPtr.Zero and Wrapper == null, while getCPtr(w) for
    // a w built from pointer p gives Handle == p and Wrapper == w.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_AECDefs__HatchType {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_AECDefs__HatchType(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_AECDefs__HatchType() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__HatchType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_AECDefs__LayoutGridType {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_AECDefs__LayoutGridType(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_AECDefs__LayoutGridType() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__LayoutGridType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_AECDefs__MassElemOperation {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_AECDefs__MassElemOperation(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_AECDefs__MassElemOperation() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__MassElemOperation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_AECDefs__MemberDetalization {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_AECDefs__MemberDetalization(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_AECDefs__MemberDetalization() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__MemberDetalization obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_AECDefs__MemberJustification {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_AECDefs__MemberJustification(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_AECDefs__MemberJustification() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__MemberJustification obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_AECDefs__MemberType {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_AECDefs__MemberType(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_AECDefs__MemberType() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__MemberType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_AECDefs__PolygonJustification {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_AECDefs__PolygonJustification(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_AECDefs__PolygonJustification() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__PolygonJustification obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_AECDefs__ProfileExtrusionDir {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_AECDefs__ProfileExtrusionDir(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_AECDefs__ProfileExtrusionDir() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__ProfileExtrusionDir obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_AECDefs__ScheduleCase {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_AECDefs__ScheduleCase(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_AECDefs__ScheduleCase() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__ScheduleCase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_AECDefs__ScheduleFractionFormat {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_AECDefs__ScheduleFractionFormat(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_AECDefs__ScheduleFractionFormat() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__ScheduleFractionFormat obj) {
    // A wrapper built through the protected constructor and a null argument both yield a zero
    // handle here, so native code cannot tell them apart.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
