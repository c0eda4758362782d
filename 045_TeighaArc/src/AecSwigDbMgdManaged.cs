/*
 * Declares opaque wrapper classes in Teigha.Arc, and each one stores a single native address and
 * gives it back for interop calls. Every class has the same three members. An internal constructor
 * pairs an IntPtr with the wrapper object inside a HandleRef, a protected constructor leaves the
 * handle zero with no wrapper, and a static getCPtr turns a wrapper, or null, into a HandleRef. No
 * class reads, writes or frees what the address points to, and no state is shared between
 * instances or classes. Because each class is a separate type, a parameter declared as one of them
 * cannot be given another.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Outside this assembly an instance can be held and passed along but not built from an IntPtr,
/// since the constructor that takes an address is internal.
/// </summary>
public class SWIGTYPE_p_FacetModeler__IBulgeSeg2D {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_FacetModeler__IBulgeSeg2D(IntPtr cPtr, bool futureUse) {
    // Passing this as the wrapper keeps the object reachable for the garbage collector while a
    // platform invoke call that received this HandleRef is still running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_FacetModeler__IBulgeSeg2D() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Being static, it can handle a null argument without dereferencing it. Null gives a new zero
  /// HandleRef with no wrapper instead of a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_FacetModeler__IBulgeSeg2D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_FacetModeler__IContour2D {
  /// <summary>
  /// Set only in the two constructors and never reassigned, so the address an instance carries
  /// stays the same for the object's whole life.
  /// </summary>
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_FacetModeler__IContour2D(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_FacetModeler__IContour2D() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Example: a wrapper built with address 0x2000 returns Handle 0x2000 with Wrapper equal to that
  /// object, while getCPtr(null) returns Handle IntPtr.Zero with Wrapper null.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_FacetModeler__IContour2D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Has no finalizer and no Dispose, so collecting an instance leaves the native data untouched, and
/// the native data going away does not affect the managed object.
/// </summary>
public class SWIGTYPE_p_FacetModeler__VertexSurfData {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_FacetModeler__VertexSurfData(IntPtr cPtr, bool futureUse) {
    // The address is stored without any check, so a zero or stale pointer is accepted here and
    // only matters once native code receives it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_FacetModeler__VertexSurfData() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// For a non-null argument the returned Wrapper is the very object passed in, and that is what
  /// keeps it alive across the call.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_FacetModeler__VertexSurfData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Equals and GetHashCode are not overridden, so two instances holding the same address compare
/// unequal. Compare the Handle values from getCPtr to test for the same native object.
/// </summary>
public class SWIGTYPE_p_G3TBadSegment {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_G3TBadSegment(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// An instance made this way has Handle IntPtr.Zero and Wrapper null, so getCPtr returns for it
  /// exactly what it returns for null.
  /// </summary>
  protected SWIGTYPE_p_G3TBadSegment() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_G3TBadSegment obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Not sealed, so subclasses may use the protected constructor, and getCPtr accepts such a subclass
/// and returns the field it inherited.
/// </summary>
public class SWIGTYPE_p_G3TBadTriangle {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_G3TBadTriangle(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_G3TBadTriangle() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Reads the private field, which only code in this class can do. The null test comes first
  /// because reading swigCPtr through a null reference would throw.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_G3TBadTriangle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The stored address has no public accessor, so only code compiled into this assembly can obtain
/// it, through the internal getCPtr.
/// </summary>
public class SWIGTYPE_p_G3TQualityRefinement {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_G3TQualityRefinement(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// With a null wrapper this handle keeps no object alive during a call, and there is no address
  /// for it to guard.
  /// </summary>
  protected SWIGTYPE_p_G3TQualityRefinement() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_G3TQualityRefinement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Its layout matches the other classes here, but as its own type it is rejected by the compiler
/// wherever a different wrapper class is the declared parameter.
/// </summary>
public class SWIGTYPE_p_Numeric {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Numeric(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Numeric() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// HandleRef is a struct, so the caller gets a copy of the stored value, and the copy still names
  /// the same address and the same wrapper.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_Numeric obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_OdArrayT_AECEv__Rel_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// A zero IntPtr passed here yields a handle that differs from the protected-constructor state
  /// only in that Wrapper is this object rather than null.
  /// </summary>
  internal SWIGTYPE_p_OdArrayT_AECEv__Rel_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdArrayT_AECEv__Rel_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A Handle of IntPtr.Zero in the result can come from a null argument, a protected-constructor
  /// instance or an instance built with a zero address, and the three cannot be told apart from the
  /// result.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_OdArrayT_AECEv__Rel_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Stores only the address and has no members for length or elements, so the class gives no managed
/// view of what the address points to.
/// </summary>
public class SWIGTYPE_p_OdArrayT_FacetModeler__Edge_const_p_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OdArrayT_FacetModeler__Edge_const_p_t(IntPtr cPtr, bool futureUse) {
    // Each construction creates a separate HandleRef bound to its own object, so two wrappers made
    // from the same address share nothing in managed memory.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdArrayT_FacetModeler__Edge_const_p_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Neither branch allocates on the heap, because HandleRef is a value type.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_OdArrayT_FacetModeler__Edge_const_p_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_OdArrayT_OdSharedPtrT_OdDbGripData_t_OdObjectsAllocatorT_OdSharedPtrT_OdDbGripData_t_t_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// Keeping one wrapper of an address alive does not keep a second wrapper of the same address
  /// alive, since each HandleRef guards only the object it was built with.
  /// </summary>
  internal SWIGTYPE_p_OdArrayT_OdSharedPtrT_OdDbGripData_t_OdObjectsAllocatorT_OdSharedPtrT_OdDbGripData_t_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdArrayT_OdSharedPtrT_OdDbGripData_t_OdObjectsAllocatorT_OdSharedPtrT_OdDbGripData_t_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Nothing here records whether the address is still valid, so the returned handle is only as
  /// good as the address was when the wrapper was built.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_OdArrayT_OdSharedPtrT_OdDbGripData_t_OdObjectsAllocatorT_OdSharedPtrT_OdDbGripData_t_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapping an address changes no count or ownership on the native side, because the constructor
/// only copies the IntPtr into a field.
/// </summary>
public class SWIGTYPE_p_OdArrayT_OdSmartPtrT_AEC2dSectionSegmentGroup_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OdArrayT_OdSmartPtrT_AEC2dSectionSegmentGroup_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdArrayT_OdSmartPtrT_AEC2dSectionSegmentGroup_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Callers that need to pass absence to native code can pass null here rather than building a
  /// placeholder instance.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_OdArrayT_OdSmartPtrT_AEC2dSectionSegmentGroup_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_OdArrayT_void_p_OdMemoryAllocatorT_void_p_t_t {
  /// <summary>
  /// The HandleRef holds a reference back to this same object, but a self-reference alone does not
  /// keep the instance from being collected.
  /// </summary>
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OdArrayT_void_p_OdMemoryAllocatorT_void_p_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdArrayT_void_p_OdMemoryAllocatorT_void_p_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_OdArrayT_void_p_OdMemoryAllocatorT_void_p_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_OdDbAuditInfo {
  private HandleRef swigCPtr;

  /// <summary>
  /// The constructor does nothing besides building the HandleRef, so creating a wrapper is cheap
  /// and has no effect on the native object.
  /// </summary>
  internal SWIGTYPE_p_OdDbAuditInfo(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdDbAuditInfo() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_OdDbAuditInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_OdDbFilerController {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OdDbFilerController(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A class deriving from this one outside the assembly can reach only this constructor, so its
  /// instances pass IntPtr.Zero through getCPtr.
  /// </summary>
  protected SWIGTYPE_p_OdDbFilerController() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_OdDbFilerController obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// An instance is just a token for an address. Copying the reference copies the token, and both
/// references reach the same HandleRef.
/// </summary>
public class SWIGTYPE_p_OdDbFullSubentPath {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OdDbFullSubentPath(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdDbFullSubentPath() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_OdDbFullSubentPath obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_OdDbIdMapping {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OdDbIdMapping(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// No constructor is public, so code outside this assembly can create an instance only by
  /// deriving from the class.
  /// </summary>
  protected SWIGTYPE_p_OdDbIdMapping() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_OdDbIdMapping obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// ToString is not overridden, so printing an instance shows the type name, not the address. Inside
/// the assembly, getCPtr(obj).Handle gives the address.
/// </summary>
public class SWIGTYPE_p_OdDbMTextFragment {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OdDbMTextFragment(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdDbMTextFragment() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_OdDbMTextFragment obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_OdDbMTextPtr {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OdDbMTextPtr(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdDbMTextPtr() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// The conditional evaluates obj once and reads no other state, so it gives the same result for
  /// the same argument on every call.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_OdDbMTextPtr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_OdDbMText__AttachmentPoint {
  private HandleRef swigCPtr;

  /// <summary>
  /// The HandleRef is built once here, and every later getCPtr call returns a copy of this same
  /// value rather than building a new one.
  /// </summary>
  internal SWIGTYPE_p_OdDbMText__AttachmentPoint(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdDbMText__AttachmentPoint() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_OdDbMText__AttachmentPoint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// No method of the class calls native code or inspects the address, and its only work is storing
/// the address and returning it.
/// </summary>
public class SWIGTYPE_p_OdDbObjectContext {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OdDbObjectContext(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdDbObjectContext() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_OdDbObjectContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_OdDbObjectIdArray {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OdDbObjectIdArray(IntPtr cPtr, bool futureUse) {
    // Several wrappers for one address are allowed, and nothing tracks or reuses existing ones, so
    // each call to this constructor makes a new, independent object.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdDbObjectIdArray() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_OdDbObjectIdArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Although the class holds an unmanaged address, it does not implement IDisposable, so a using
/// statement cannot be applied to it.
/// </summary>
public class SWIGTYPE_p_OdDbUnitsFormatter__AUnits {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OdDbUnitsFormatter__AUnits(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdDbUnitsFormatter__AUnits() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_OdDbUnitsFormatter__AUnits obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_OdDbUnitsFormatter__LUnits {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OdDbUnitsFormatter__LUnits(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdDbUnitsFormatter__LUnits() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Because the field does not change after construction, concurrent getCPtr calls on one instance
  /// all return the same handle.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_OdDbUnitsFormatter__LUnits obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_OdDb__Planarity {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OdDb__Planarity(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The zero handle set here lets a derived instance exist with no native address at all.
  /// </summary>
  protected SWIGTYPE_p_OdDb__Planarity() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_OdDb__Planarity obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_OdIntPtr {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OdIntPtr(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdIntPtr() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// When marshalled, a HandleRef passes its Handle, so native code receives the stored address
  /// unchanged and never a pointer to the managed wrapper.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_OdIntPtr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_OdSmartPtrT_AECFormulaData_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OdSmartPtrT_AECFormulaData_t(IntPtr cPtr, bool futureUse) {
    // The cPtr is taken at face value with no offset added or removed, so the stored address is
    // exactly the one passed in.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdSmartPtrT_AECFormulaData_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_OdSmartPtrT_AECFormulaData_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_OdSmartPtrT_AECGePolyline2d_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OdSmartPtrT_AECGePolyline2d_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdSmartPtrT_AECGePolyline2d_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Works the same for every kind of instance, whether it was built with an address, built through
  /// the protected constructor, or is a subclass.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_OdSmartPtrT_AECGePolyline2d_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Each instance costs one HandleRef field, an IntPtr plus an object reference, on top of the
/// object header.
/// </summary>
public class SWIGTYPE_p_OdSmartPtrT_AECStairCreator_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OdSmartPtrT_AECStairCreator_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdSmartPtrT_AECStairCreator_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_OdSmartPtrT_AECStairCreator_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_OdSmartPtrT_AModeler__Stream_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OdSmartPtrT_AModeler__Stream_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdSmartPtrT_AModeler__Stream_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Does not touch the native side, so the call costs only a null test and a struct copy.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_OdSmartPtrT_AModeler__Stream_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Its public surface is only the members inherited from object, and all address handling is
/// internal or protected.
/// </summary>
public class SWIGTYPE_p_StairTools__OffsetHistory {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_StairTools__OffsetHistory(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_StairTools__OffsetHistory() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_StairTools__OffsetHistory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Vertex {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Vertex(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Vertex() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Returns a HandleRef rather than a bare IntPtr so that the wrapper travels with the address
  /// into the call that uses it.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_Vertex obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_double {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_double(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The HandleRef constructor accepts null as the wrapper, and that simply means no object is kept
  /// reachable by this handle.
  /// </summary>
  protected SWIGTYPE_p_double() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_double obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds the address as data only, and the class offers no way to call or invoke what it points to
/// from managed code.
/// </summary>
public class SWIGTYPE_p_f_OdDbObjectId__AECVariant {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_OdDbObjectId__AECVariant(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_OdDbObjectId__AECVariant() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_OdDbObjectId__AECVariant obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_p_DeviationParams {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_DeviationParams(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_DeviationParams() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Two classes from this namespace may wrap the same address. getCPtr on each returns the same
  /// Handle but a different Wrapper.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_p_DeviationParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_p_FacetModeler__Intersection {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_FacetModeler__Intersection(IntPtr cPtr, bool futureUse) {
    // Stores the IntPtr as a value, so later changes to the variable the caller passed in do not
    // affect the stored address.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_FacetModeler__Intersection() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_FacetModeler__Intersection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__listT_G3TSegment_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__listT_G3TSegment_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__listT_G3TSegment_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Because getCPtr is a static method of this class, passing an instance of another wrapper class
  /// does not compile.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_std__listT_G3TSegment_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__listT_G3TTriangle_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__listT_G3TTriangle_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__listT_G3TTriangle_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// For an instance of this class built with address 0x40 the call yields Handle 0x40. A null
  /// variable of this type yields Handle 0 without throwing.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_std__listT_G3TTriangle_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
