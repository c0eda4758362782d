/*
 * Declares a set of opaque handle classes, each holding one native pointer inside a HandleRef so
 * managed code can carry it and pass it back without knowing its layout. Every class follows the
 * same pattern. The internal constructor stores a pointer received from native code, and the
 * protected parameterless constructor gives derived classes a zero handle. The static getCPtr
 * turns a wrapper, or a null reference, into the HandleRef that is handed to a native call. No
 * state is shared between classes or instances, and none of them dereferences, copies or frees the
 * pointer it holds.
 */
namespace Teigha.Arc
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// The only member reachable from outside this assembly is the protected constructor. Outside
  /// callers therefore mostly receive instances from internal code and hand them back unchanged,
  /// with no way to read the address.
  /// </summary>
  public class SWIGTYPE_p_AECDefs__ScheduleRoundOffType {
    /// <summary>
    /// Pairs the native address with this wrapper. While the HandleRef is passed to a platform
    /// invoke call, the runtime keeps the wrapper object from being collected until the call
    /// returns.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Stores the address exactly as given, including IntPtr.Zero. No check is made, so a zero
    /// pointer yields a wrapper that is indistinguishable on the managed side from one holding a
    /// real address.
    /// </summary>
    internal SWIGTYPE_p_AECDefs__ScheduleRoundOffType(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Leaves the HandleRef with a null wrapper and a zero address. getCPtr on such an instance
    /// returns the same values it returns for a null argument.
    /// </summary>
    protected SWIGTYPE_p_AECDefs__ScheduleRoundOffType() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    /// <summary>
    /// Gives native calls one argument form for both cases. For a null obj it builds a fresh zero
    /// HandleRef; otherwise it returns the stored one. Example: a wrapper built from address 0x2000
    /// yields Handle 0x2000 with Wrapper set to that instance, while null yields Handle IntPtr.Zero
    /// and Wrapper null.
    /// </summary>
    internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__ScheduleRoundOffType obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Same shape as the class above with a different type name. Because the C# types are distinct, a
  /// pointer held by one cannot be passed where getCPtr of another is expected without a compile
  /// error.
  /// </summary>
  public class SWIGTYPE_p_AECDefs__ScheduleSeparator {
    private HandleRef swigCPtr;

    /// <summary>
    /// Two wrappers built from the same address are separate objects. Nothing here compares, caches
    /// or merges them.
    /// </summary>
    internal SWIGTYPE_p_AECDefs__ScheduleSeparator(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A derived class outside this assembly can reach only this constructor. Because swigCPtr is
    /// private, it can never later assign a real address, so such an instance always carries the
    /// zero handle.
    /// </summary>
    protected SWIGTYPE_p_AECDefs__ScheduleSeparator() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    /// <summary>
    /// HandleRef is a value type, so the caller receives a copy of the stored struct. The Handle
    /// and Wrapper inside are the same, but the caller cannot change this instance's field through
    /// that copy.
    /// </summary>
    internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__ScheduleSeparator obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// The field is written only by the two constructors, so an instance's handle never changes after
  /// construction.
  /// </summary>
  public class SWIGTYPE_p_AECDefs__SegmentEdgePosition {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECDefs__SegmentEdgePosition(IntPtr cPtr, bool futureUse) {
      // The wrapper passed to HandleRef is this instance. Any HandleRef copy returned later
      // therefore keeps this particular object reachable during a native call.
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECDefs__SegmentEdgePosition() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    /// <summary>
    /// The null test compares references, since the class defines no equality operator. Only a true
    /// null reference takes the zero branch; an instance built with a zero address returns its
    /// stored handle instead.
    /// </summary>
    internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__SegmentEdgePosition obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Holds an address and nothing else, so the class's ToString, Equals and GetHashCode come from
  /// object and ignore the pointer value.
  /// </summary>
  public class SWIGTYPE_p_AECDefs__SegmentType {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECDefs__SegmentType(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A new zero HandleRef is built per instance. Two instances made this way hold equal zero
    /// handles but different-less null wrappers, with no shared object between them.
    /// </summary>
    protected SWIGTYPE_p_AECDefs__SegmentType() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    /// <summary>
    /// Used wherever a SWIGTYPE_p_AECDefs__SegmentType argument must cross to native code. Passing
    /// null here is allowed and produces a zero address rather than an exception.
    /// </summary>
    internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__SegmentType obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Follows the same single-field pattern. The class does no work of its own beyond holding and
  /// returning the address.
  /// </summary>
  public class SWIGTYPE_p_AECDefs__SlabEdgeOrientation {
    private HandleRef swigCPtr;

    /// <summary>
    /// An address of IntPtr.Zero is kept as is, so native code receiving it sees the same zero it
    /// would see for a null wrapper.
    /// </summary>
    internal SWIGTYPE_p_AECDefs__SlabEdgeOrientation(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECDefs__SlabEdgeOrientation() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__SlabEdgeOrientation obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// No finalizer or Dispose method is declared. The lifetime of the native memory behind the
  /// address is therefore not tied to this object.
  /// </summary>
  public class SWIGTYPE_p_AECDefs__SpacingType {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECDefs__SpacingType(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECDefs__SpacingType() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    /// <summary>
    /// Returns the field without copying the underlying native data; only the struct holding the
    /// address and wrapper reference is copied.
    /// </summary>
    internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__SpacingType obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Each wrapper type is a plain class, not sealed. A type deriving from it inherits getCPtr
  /// through the base type name.
  /// </summary>
  public class SWIGTYPE_p_AECDefs__TableExportFormat {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECDefs__TableExportFormat(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// With Wrapper null, a HandleRef built here keeps no managed object alive during a native
    /// call.
    /// </summary>
    protected SWIGTYPE_p_AECDefs__TableExportFormat() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__TableExportFormat obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Same pattern again. The bool parameter of the internal constructor has no effect on what is
  /// stored.
  /// </summary>
  public class SWIGTYPE_p_AECDefs__Units {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECDefs__Units(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECDefs__Units() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    /// <summary>
    /// Accepts a derived instance as well. In that case it returns whatever handle the base
    /// constructor stored, zero when the protected constructor was used.
    /// </summary>
    internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__Units obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Holds one address per instance. Sharing an instance between threads is limited to reads, since
  /// the field is never written after construction.
  /// </summary>
  public class SWIGTYPE_p_AECDefs__WallJustification {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECDefs__WallJustification(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECDefs__WallJustification() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECDefs__WallJustification obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Wraps a pointer for a type whose name is kept exactly as it stands. Only the address passes
  /// through this class.
  /// </summary>
  public class SWIGTYPE_p_AECDimensionOverrideDataTargetExtLinePositionsSubPtr {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECDimensionOverrideDataTargetExtLinePositionsSubPtr(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECDimensionOverrideDataTargetExtLinePositionsSubPtr() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECDimensionOverrideDataTargetExtLinePositionsSubPtr obj) {
      // Example: getCPtr(null) returns a HandleRef whose Handle equals IntPtr.Zero. Native code
      // receiving it gets a null pointer argument, not a managed null reference.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Same layout; instances of this class and of SWIGTYPE_p_AECDefs__WallJustification cannot be
  /// exchanged, even when they hold the same address.
  /// </summary>
  public class SWIGTYPE_p_AECDrawCache__PlanPosition {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECDrawCache__PlanPosition(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECDrawCache__PlanPosition() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECDrawCache__PlanPosition obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Holds no type information beyond the class itself. The address is treated as an opaque value.
  /// </summary>
  public class SWIGTYPE_p_AECECS {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECECS(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECECS() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECECS obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Like the other result and relation wrappers in this namespace, this one is only carried
  /// between native calls and never inspected in managed code.
  /// </summary>
  public class SWIGTYPE_p_AECEv__Rel {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECEv__Rel(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECEv__Rel() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECEv__Rel obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// The class name is the only thing telling this wrapper apart from SWIGTYPE_p_AECEv__Rel; both
  /// store one HandleRef and nothing more.
  /// </summary>
  public class SWIGTYPE_p_AECEv__Result {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECEv__Result(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECEv__Result() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECEv__Result obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Wraps an address without knowing its size or contents. Managed code cannot enumerate or read
  /// the data it points to.
  /// </summary>
  public class SWIGTYPE_p_AECGe__Mesh {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECGe__Mesh(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECGe__Mesh() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECGe__Mesh obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// The address stays valid only as long as the native side keeps it alive. This class does not
  /// extend or end that lifetime.
  /// </summary>
  public class SWIGTYPE_p_AECGeometryVersionContainer {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECGeometryVersionContainer(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECGeometryVersionContainer() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECGeometryVersionContainer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Same single-handle structure, with one internal constructor, one protected constructor and
  /// getCPtr.
  /// </summary>
  public class SWIGTYPE_p_AECGi__MaskClipper {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECGi__MaskClipper(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECGi__MaskClipper() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECGi__MaskClipper obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Instances are created only through these constructors. No static factory or cache appears
  /// here, so each call that wraps an address makes a new object.
  /// </summary>
  public class SWIGTYPE_p_AECGr__Glyph {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECGr__Glyph(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECGr__Glyph() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECGr__Glyph obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Carries one address between native calls. Its getCPtr follows the same null-to-zero rule as
  /// every class in this namespace.
  /// </summary>
  public class SWIGTYPE_p_AECGr__Result {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECGr__Result(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECGr__Result() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECGr__Result obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Holds the pointer itself, not a reference count. Copying the wrapper reference in managed code
  /// does not change anything on the native side.
  /// </summary>
  public class SWIGTYPE_p_AECSmartReference {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECSmartReference(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECSmartReference() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECSmartReference obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  public class SWIGTYPE_p_AECSpaceDefs__SurfaceType {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECSpaceDefs__SurfaceType(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECSpaceDefs__SurfaceType() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECSpaceDefs__SurfaceType obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Stores an address for a native type named SWIGTYPE_p_AECSpaceRegen__BoundaryVectorizer. No
  /// members expose or use that type's operations.
  /// </summary>
  public class SWIGTYPE_p_AECSpaceRegen__BoundaryVectorizer {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECSpaceRegen__BoundaryVectorizer(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECSpaceRegen__BoundaryVectorizer() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECSpaceRegen__BoundaryVectorizer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// The long class name is kept exactly as it stands; the class behaves the same as its
  /// shorter-named neighbours.
  /// </summary>
  public class SWIGTYPE_p_AECSubPtrT_AECScheduleTableStyleHeaderNode_AECImpObj_AECSubPtrBaseT_AECImpObj_t_t {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECSubPtrT_AECScheduleTableStyleHeaderNode_AECImpObj_AECSubPtrBaseT_AECImpObj_t_t(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECSubPtrT_AECScheduleTableStyleHeaderNode_AECImpObj_AECSubPtrBaseT_AECImpObj_t_t() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECSubPtrT_AECScheduleTableStyleHeaderNode_AECImpObj_AECSubPtrBaseT_AECImpObj_t_t obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// The wrapper does not track whether the native object it points to is still alive.
  /// </summary>
  public class SWIGTYPE_p_AECWallDrawing__CleanupGroupManager {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECWallDrawing__CleanupGroupManager(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECWallDrawing__CleanupGroupManager() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECWallDrawing__CleanupGroupManager obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  public class SWIGTYPE_p_AECWallDrawing__EndCap {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECWallDrawing__EndCap(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECWallDrawing__EndCap() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECWallDrawing__EndCap obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  public class SWIGTYPE_p_AECWallDrawing__Heights {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECWallDrawing__Heights(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECWallDrawing__Heights() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECWallDrawing__Heights obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Same pattern, with a private field and constructors that set it once.
  /// </summary>
  public class SWIGTYPE_p_AECWallDrawing__ICleanupNode {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECWallDrawing__ICleanupNode(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECWallDrawing__ICleanupNode() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECWallDrawing__ICleanupNode obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  public class SWIGTYPE_p_AECWallDrawing__OpeningCap {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECWallDrawing__OpeningCap(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECWallDrawing__OpeningCap() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECWallDrawing__OpeningCap obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// A nested native name is flattened into one class name here; in managed code it is not nested
  /// inside SWIGTYPE_p_AECWallDrawing__OpeningCap.
  /// </summary>
  public class SWIGTYPE_p_AECWallDrawing__OpeningCap__Sides {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECWallDrawing__OpeningCap__Sides(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECWallDrawing__OpeningCap__Sides() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECWallDrawing__OpeningCap__Sides obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  public class SWIGTYPE_p_AECWallDrawing__WallOpeningTypes {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECWallDrawing__WallOpeningTypes(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECWallDrawing__WallOpeningTypes() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECWallDrawing__WallOpeningTypes obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  public class SWIGTYPE_p_AECWallDrawing__WallSection {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_AECWallDrawing__WallSection(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_AECWallDrawing__WallSection() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_AECWallDrawing__WallSection obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Holds the address only; selecting or running any operation happens elsewhere through calls
  /// that take this handle.
  /// </summary>
  public class SWIGTYPE_p_BooleanOperation {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_BooleanOperation(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_BooleanOperation() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_BooleanOperation obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Same single-handle pattern; SWIGTYPE_p_Face__EdgeLoop further down is an unrelated class and
  /// not nested in this one.
  /// </summary>
  public class SWIGTYPE_p_Face {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_Face(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_Face() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_Face obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  public class SWIGTYPE_p_FaceOrientation {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_FaceOrientation(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_FaceOrientation() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_FaceOrientation obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  public class SWIGTYPE_p_Face__EdgeLoop {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_Face__EdgeLoop(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_Face__EdgeLoop() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_Face__EdgeLoop obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// Same pattern; the address held here is passed through unchanged by getCPtr.
  /// </summary>
  public class SWIGTYPE_p_FacetModeler__Attributes2D {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_FacetModeler__Attributes2D(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_FacetModeler__Attributes2D() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_FacetModeler__Attributes2D obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

  /// <summary>
  /// The last wrapper in the namespace follows the same rule as the others: a null argument to
  /// getCPtr yields IntPtr.Zero, and any instance yields the handle set in its constructor.
  /// </summary>
  public class SWIGTYPE_p_FacetModeler__Body {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_FacetModeler__Body(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_FacetModeler__Body() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_FacetModeler__Body obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

}
