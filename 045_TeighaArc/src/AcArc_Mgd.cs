/*
 * Wraps native sphere, sphere-surface, stack-saver, stream and sub-mesh objects so that managed
 * code can hold them and call them through the CyneNix entry points. Each wrapper keeps a
 * HandleRef to its native object, and every call passes that handle to a CyneNix function. After
 * each call, an exception recorded on the native side is rethrown in managed code. A flag records
 * whether the wrapper owns its native object. Dispose, or the finalizer as a fallback, deletes the
 * native object once when that flag is set, clears the handle, and then lets the base class
 * release its own part.
 */
using Teigha.Core;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Teigha.Arc
{
  /// <summary>
  /// Managed view of a native sphere given by a center, a radius and an approximation count; the
  /// base Revolution part and this class share one native object.
  /// </summary>
  public class Sphere : Revolution
  {
    /// <summary>
    /// Handle typed for this class; the base class keeps its own handle, which is the upcast form
    /// of the same pointer.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Per-instance lock, so it only serializes disposal calls on this one wrapper.
    /// </summary>
    private object locker = new object();

    /// <summary>
    /// Returns pointer to an unmanaged instance of this object
    /// </summary>
    /// <param name="obj">instance of this object</param>
    /// <returns>handle of pointer to underlying unmanaged object</returns>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(Sphere obj)
    {
      // A null wrapper maps to a zero pointer, so passing null into a native call hands the native
      // side a null pointer instead of throwing in managed code.
      return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) 
      : obj.swigCPtr;
    }

    /// <summary>
    /// Constructs new managed instance of this class for specified counter-part instance
    /// </summary>
    /// <param name="cPtr">instance of unmanaged class mapped into IntPtr</param>
    /// <param name="cMemoryOwn">if set to <c>true</c> then wrapper is responsible for underlying unmanaged object deletion.</param>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Sphere(global::System.IntPtr cPtr, 
      bool cMemoryOwn) : base(CyneNix.Sphere_SWIGUpcast(cPtr), 
       cMemoryOwn)
    {
      // The base constructor has already run with the upcast pointer; this class stores the
      // pointer as received, for calls typed to this class.
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Called by the garbage collector on an object when garbage collection determines that the object
    /// is ready to be garbage collected.
    /// </summary>
    ~Sphere()
    {
      // Runs only when Dispose was never called, because Dispose suppresses finalization.
      Dispose();
    }

    /// <summary>
    /// Releases the unmanaged memory allocated for specified unmanaged instance of Sphere class
    /// </summary>
    public override void Dispose() {
      // A zero handle means the object was already released or never set, so a second Dispose
      // skips straight to the base class.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            // Ownership is checked again under the lock, and the flag is cleared before the
            // delete, so two racing calls cannot delete the same native object twice.
            if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_Sphere(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        // Clearing the handle makes later calls through this wrapper pass a zero pointer.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // Runs after this class's cleanup so the base wrapper can release its own handle state.
      base.Dispose();
    }

    /// <summary>
    /// Creates a new native sphere owned by this wrapper; the center is passed by handle, so a null
    /// center reaches the native side as a zero pointer.
    /// </summary>
    public Sphere(OdGePoint3d center, double radius, uint approx) : this(CyneNix.new_Sphere(OdGePoint3d.getCPtr(center), radius, approx), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual SurfaceType type() {
      // The native integer is cast straight to SurfaceType, with no check that it is a defined
      // member.
      SurfaceType ret = (SurfaceType)CyneNix.Sphere_type(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public OdGePoint3d center() {
      // The wrapper does not own the returned point, so the point must not be used after this
      // sphere is disposed.
      OdGePoint3d ret = new OdGePoint3d(CyneNix.Sphere_center(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public double radius() {
      double ret = CyneNix.Sphere_radius(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint  approximation() {
      uint ret = CyneNix.Sphere_approximation(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdGeVector3d normal(SWIGTYPE_p_Vertex atV, Face atF) {
      // The returned vector is owned by its wrapper, so disposing it frees the native vector.
      OdGeVector3d ret = new OdGeVector3d(CyneNix.Sphere_normal(swigCPtr, SWIGTYPE_p_Vertex.getCPtr(atV), Face.getCPtr(atF)), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override void transform(OdGeMatrix3d x) {
      // Modifies the native sphere in place; no new object is returned.
      CyneNix.Sphere_transform(swigCPtr, OdGeMatrix3d.getCPtr(x));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override int compare(Surface pOther, double eps) {
      // Passes the tolerance eps to the native comparison and returns its integer result
      // unchanged.
      int ret = CyneNix.Sphere_compare(swigCPtr, Surface.getCPtr(pOther), eps);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Surface copy(SWIGTYPE_p_FacetModeler__Body to) {
      // The copy is created against the given body; a zero pointer from the native side becomes
      // null.
      global::System.IntPtr cPtr = CyneNix.Sphere_copy(swigCPtr, SWIGTYPE_p_FacetModeler__Body.getCPtr(to));
      // The result is wrapped as a plain Surface that does not own the native copy, so its managed
      // type is Surface even when the native object is a sphere.
      Surface ret = (cPtr == global::System.IntPtr.Zero) ? null : new Surface(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  }

  /// <summary>
  /// Managed view of a native sphere surface, with the same ownership and disposal rules as Sphere,
  /// plus stream read and write.
  /// </summary>
  public class SphereSurface : RevolutionSurface
  {
    private HandleRef swigCPtr;
    private object locker = new object();

    /// <summary>
    /// Returns pointer to an unmanaged instance of this object
    /// </summary>
    /// <param name="obj">instance of this object</param>
    /// <returns>handle of pointer to underlying unmanaged object</returns>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(SphereSurface obj)
    {
      // Null maps to a zero pointer, as in the other getCPtr methods here.
      return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Constructs new managed instance of this class for specified counter-part instance
    /// </summary>
    /// <param name="cPtr">instance of unmanaged class mapped into IntPtr</param>
    /// <param name="cMemoryOwn">if set to <c>true</c> then wrapper is responsible for underlying unmanaged object deletion.</param>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public SphereSurface(global::System.IntPtr cPtr, bool cMemoryOwn) : 
      base(CyneNix.SphereSurface_SWIGUpcast(cPtr), cMemoryOwn)
    {
      // Keeps the pointer as received, while the base class gets the upcast form.
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Called by the garbage collector on an object when garbage collection determines that the object
    /// is ready to be garbage collected.
    /// </summary>
    ~SphereSurface()
    {
      Dispose();
    }

    /// <summary>
    /// Releases the unmanaged memory allocated for specified unmanaged instance of SphereSurface class
    /// </summary>
    public override void Dispose() {
      // Same once-only release as Sphere: the ownership flag is cleared under the lock before the
      // native delete.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_SphereSurface(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }

    /// <summary>
    /// Creates a native sphere surface with default settings and owns it.
    /// </summary>
    public SphereSurface() : this(CyneNix.new_SphereSurface__SWIG_0(), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Creates an owned native sphere surface from an origin, a radius and an approximation count,
    /// passed in that order.
    /// </summary>
    public SphereSurface(OdGePoint3d ptOrigin, double dRadius, uint iAppriximation) : this(CyneNix.new_SphereSurface__SWIG_1(OdGePoint3d.getCPtr(ptOrigin), dRadius, iAppriximation), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetRadius() {
      double ret = CyneNix.SphereSurface_GetRadius(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public OdGePoint3d GetOrigin() {
      // Unlike Sphere.center, the returned point is owned by its wrapper, so it stays with the
      // caller and is freed when that wrapper is disposed.
      OdGePoint3d ret = new OdGePoint3d(CyneNix.SphereSurface_GetOrigin(swigCPtr), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint  GetApproximation() {
      uint ret = CyneNix.SphereSurface_GetApproximation(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override SurfaceType GetType() {
      // Casts the native integer to SurfaceType without range checking.
      SurfaceType ret = (SurfaceType)CyneNix.SphereSurface_GetType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override void Read(OdStreamBuf pBuffer) {
      // Loads this surface's state from the stream at its current position; a null stream reaches
      // the native side as a zero pointer.
      CyneNix.SphereSurface_Read(swigCPtr, OdStreamBuf.getCPtr(pBuffer));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override void Write(OdStreamBuf pBuffer) {
      // Writes this surface's state to the stream; the bytes go in the order the native Write
      // produces them.
      CyneNix.SphereSurface_Write(swigCPtr, OdStreamBuf.getCPtr(pBuffer));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Standalone disposable wrapper with no base wrapper, so it keeps its own ownership flag and its
  /// Dispose ends without a base call.
  /// </summary>
  public class StacksSaver : global::System.IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native object; it is cleared on the first release.
    /// </summary>
    protected bool swigCMemOwn;
    private object locker = new object();

    [EditorBrowsable(EditorBrowsableState.Never)]
    public StacksSaver(global::System.IntPtr cPtr, bool cMemoryOwn) {
      // Ownership is set before the handle, so both are in place before any later call.
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(StacksSaver obj) {
      // Returns a zero-pointer handle for null.
      return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~StacksSaver() {
      // Fallback release when the caller never disposed the object.
      Dispose();
    }

    public virtual void Dispose() {
      // Double-checked release: the outer test avoids taking the lock when nothing is owned, and
      // the inner test under the lock settles races.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_StacksSaver(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Creates an owned native saver bound to the given drawing object, chosen by argument type
    /// from the two native overloads.
    /// </summary>
    public StacksSaver(AECGiDraw pGi) : this(CyneNix.new_StacksSaver__SWIG_0(AECGiDraw.getCPtr(pGi)), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Same as the previous constructor, but for the implementation drawing type, which uses a
    /// separate native overload.
    /// </summary>
    public StacksSaver(AECGiDrawImpl pGi) : this(CyneNix.new_StacksSaver__SWIG_1(AECGiDrawImpl.getCPtr(pGi)), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void Restore() {
      // Asks the native saver to restore; this is a separate call from disposal, which only
      // deletes the native object.
      CyneNix.StacksSaver_Restore(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Managed view of a native stream object; it forwards position, read, write and copy calls to
  /// the native side.
  /// </summary>
  public class Stream : AECOdRxStreamObjectImpl {
    private HandleRef swigCPtr;
    private object locker = new object();

    /// <summary>
    /// Returns pointer to an unmanaged instance of this object
    /// </summary>
    /// <param name="obj">instance of this object</param>
    /// <returns>handle of pointer to underlying unmanaged object</returns>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(Stream obj) {
      // The cast to object forces a reference comparison, so an overloaded equality operator
      // cannot change the null test.
      return ((object)obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Constructs new managed instance of this class for specified counter-part instance
    /// </summary>
    /// <param name="cPtr">instance of unmanaged class mapped into IntPtr</param>
    /// <param name="cMemoryOwn">if set to <c>true</c> then wrapper is responsible for underlying unmanaged object deletion.</param>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Stream(global::System.IntPtr cPtr, bool cMemoryOwn) : 
      base(CyneNix.Stream_SWIGUpcast(cPtr), cMemoryOwn) {
      // The base class receives the upcast pointer and the ownership flag; this class keeps its
      // own typed handle.
      swigCPtr = new HandleRef(this, cPtr);
    }

    public override void Dispose() {
      // Release is left entirely to the base wrapper, which holds the ownership flag given at
      // construction.
      base.Dispose();
    }

    public static SWIGTYPE_p_OdSmartPtrT_AModeler__Stream_t cast(OdRxObject pObj) {
      // Wraps the native cast result in an owning smart-pointer wrapper; the result comes from the
      // native cast alone, with no managed-side check.
      SWIGTYPE_p_OdSmartPtrT_AModeler__Stream_t ret = new SWIGTYPE_p_OdSmartPtrT_AModeler__Stream_t(CyneNix.Stream_cast(OdRxObject.getCPtr(pObj)), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static OdRxClass desc() {
      // The class descriptor is wrapped without ownership, so callers must not expect disposal to
      // free it.
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.Stream_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdRxClass isA() {
      // Returns the runtime class of this native object as a non-owning wrapper.
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.Stream_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdRxObject queryX(OdRxClass protocolClass) {
      // The protocol object is wrapped without ownership.
      OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.Stream_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static SWIGTYPE_p_OdSmartPtrT_AModeler__Stream_t createObject() {
      // Creates a new native stream held by an owning smart-pointer wrapper.
      SWIGTYPE_p_OdSmartPtrT_AModeler__Stream_t ret = new SWIGTYPE_p_OdSmartPtrT_AModeler__Stream_t(CyneNix.Stream_createObject(), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override string fileName() {
      string ret = CyneNix.Stream_fileName(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override bool isEof() {
      bool ret = CyneNix.Stream_isEof(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ulong tell() {
      ulong ret = CyneNix.Stream_tell(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ulong length() {
      ulong ret = CyneNix.Stream_length(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override void truncate() {
      CyneNix.Stream_truncate(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override void rewind() {
      CyneNix.Stream_rewind(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override ulong seek(long offset, FilerSeekType seekType) {
      // The seek type enum is passed to the native side as its integer value; the result is the
      // position returned by the native seek.
      ulong ret = CyneNix.Stream_seek(swigCPtr, offset, (int)seekType);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override byte  getByte() {
      // Reads one byte and advances the native position.
      byte ret = CyneNix.Stream_getByte(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    private void getBytes(global::System.IntPtr buffer, uint numBytes) {
      CyneNix.Stream_getBytes(swigCPtr, buffer, numBytes);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override void putByte(byte value) {
      CyneNix.Stream_putByte(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override void putBytes(byte[] buffer) {
      // Copies the managed array into unmanaged memory so the native side can read it through a
      // pointer.
      global::System.IntPtr buffer_ptr = Helpers.MarshalbyteFixedArray(buffer);
      try {
      CyneNix.Stream_putBytes(swigCPtr, buffer_ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } finally {
        // Runs even when the native call or the pending-exception check throws, so the unmanaged
        // copy is always freed.
        global::System.Runtime.InteropServices.Marshal.FreeCoTaskMem(buffer_ptr);
      }
    }

    public void copyDataTo(OdStreamBuf pDestination, uint sourceStart, uint sourceEnd) {
      // Copies the source range from sourceStart to sourceEnd into the destination stream.
      CyneNix.Stream_copyDataTo__SWIG_0(swigCPtr, OdStreamBuf.getCPtr(pDestination), sourceStart, sourceEnd);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void copyDataTo(OdStreamBuf pDestination, uint sourceStart) {
      // Copies from sourceStart onward; the end of the range is chosen by the native overload.
      CyneNix.Stream_copyDataTo__SWIG_1(swigCPtr, OdStreamBuf.getCPtr(pDestination), sourceStart);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }    

    public override void copyDataTo(OdStreamBuf pDestination) {
      // Copies using the native overload that takes no range arguments.
      CyneNix.Stream_copyDataTo__SWIG_2(swigCPtr, OdStreamBuf.getCPtr(pDestination));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override uint getShareMode() {
      // Returns the native share mode as a raw unsigned value.
      uint ret = CyneNix.Stream_getShareMode(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  }

  /// <summary>
  /// Managed view of a native sub-mesh, an index list tied to an owner mesh that can be classified
  /// against and split by planes.
  /// </summary>
  public class SubMesh : IndexList {
    private HandleRef swigCPtr;
    private object locker = new object();

    /// <summary>
    /// Returns pointer to an unmanaged instance of this object
    /// </summary>
    /// <param name="obj">instance of this object</param>
    /// <returns>handle of pointer to underlying unmanaged object</returns>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(SubMesh obj) {
      return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Constructs new managed instance of this class for specified counter-part instance
    /// </summary>
    /// <param name="cPtr">instance of unmanaged class mapped into IntPtr</param>
    /// <param name="cMemoryOwn">if set to <c>true</c> then wrapper is responsible for underlying unmanaged object deletion.</param>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public SubMesh(global::System.IntPtr cPtr, bool cMemoryOwn) : 
      base(CyneNix.SubMesh_SWIGUpcast(cPtr), cMemoryOwn) {
      // Keeps the typed pointer, while the IndexList base gets the upcast form.
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Called by the garbage collector on an object when garbage collection determines that the object
    /// is ready to be garbage collected.
    /// </summary>
    ~SubMesh()
    {
      Dispose();
    }

    /// <summary>
    /// Releases the unmanaged memory allocated for specified unmanaged instance of SubMesh class
    /// </summary>
    public override void Dispose() {
      // Releases the native sub-mesh once, only when this wrapper owns it, before handing over to
      // the base class.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_SubMesh(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }

    /// <summary>
    /// Creates an owned native sub-mesh for the given owner mesh.
    /// </summary>
    public SubMesh(SWIGTYPE_p_AECGe__Mesh mOwner) : this(CyneNix.new_SubMesh(SWIGTYPE_p_AECGe__Mesh.getCPtr(mOwner)), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public SWIGTYPE_p_AECGe__Mesh GetOwner() {
      // Returns a non-owning wrapper for the owner mesh, so disposing the result does not delete
      // the mesh.
      SWIGTYPE_p_AECGe__Mesh ret = new SWIGTYPE_p_AECGe__Mesh(CyneNix.SubMesh_GetOwner(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public MeshFace GetFace(uint iIndex) {
      // The face wrapper does not own its native face, so it must not outlive this sub-mesh.
      MeshFace ret = new MeshFace(CyneNix.SubMesh_GetFace(swigCPtr, iIndex), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint OptimalForBSP() {
      // Returns the native result unchanged as an unsigned value.
      uint ret = CyneNix.SubMesh_OptimalForBSP(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Classify(OdGePlane plane, SubMesh outer, SubMesh inner, SubMesh on, SubMesh spanning) {
      // Fills the four given sub-meshes with this sub-mesh's parts as sorted by the native side;
      // any null target is passed as a zero pointer.
      CyneNix.SubMesh_Classify(swigCPtr, OdGePlane.getCPtr(plane), SubMesh.getCPtr(outer), SubMesh.getCPtr(inner), SubMesh.getCPtr(on), SubMesh.getCPtr(spanning));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void ClassifyOn(OdGePlane plane, SubMesh pos, SubMesh neg) {
      // Sorts against the plane into the positive and negative target sub-meshes.
      CyneNix.SubMesh_ClassifyOn(swigCPtr, OdGePlane.getCPtr(plane), SubMesh.getCPtr(pos), SubMesh.getCPtr(neg));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public Classification ClassifyFace(OdGePlane plane, uint faceIndex) {
      // Casts the native integer result to Classification without range checking.
      Classification ret = (Classification)CyneNix.SubMesh_ClassifyFace(swigCPtr, OdGePlane.getCPtr(plane), faceIndex);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public Classification ClassifyVertex(OdGePlane plane, uint vertexIndex) {
      // Classifies one vertex by index against the plane and casts the result to Classification.
      Classification ret = (Classification)CyneNix.SubMesh_ClassifyVertex(swigCPtr, OdGePlane.getCPtr(plane), vertexIndex);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Split(OdGePlane plane, SubMesh outer, SubMesh inner, SubMesh on, SubMesh gathernew) {
      // Splits by the plane into the outer, inner and on targets, and also passes a fourth target,
      // gathernew, to the native side.
      CyneNix.SubMesh_Split__SWIG_0(swigCPtr, OdGePlane.getCPtr(plane), SubMesh.getCPtr(outer), SubMesh.getCPtr(inner), SubMesh.getCPtr(on), SubMesh.getCPtr(gathernew));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void Split(OdGePlane plane, SubMesh outer, SubMesh inner, SubMesh on) {
      // Same split as the five-argument overload, without the gathernew target.
      CyneNix.SubMesh_Split__SWIG_1(swigCPtr, OdGePlane.getCPtr(plane), SubMesh.getCPtr(outer), SubMesh.getCPtr(inner), SubMesh.getCPtr(on));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public static void GetIntact(Classification classLeave, SubMesh outer, SubMesh inner, SubMesh on, SubMesh intact, SubMesh spanning) {
      // Static, so it works only on the given sub-meshes; classLeave is passed as its integer
      // value.
      CyneNix.SubMesh_GetIntact((int)classLeave, SubMesh.getCPtr(outer), SubMesh.getCPtr(inner), SubMesh.getCPtr(on), SubMesh.getCPtr(intact), SubMesh.getCPtr(spanning));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void Append(SWIGTYPE_p_AECGe__Mesh mesh) {
      // Passes the mesh by handle to the native append on this sub-mesh.
      CyneNix.SubMesh_Append(swigCPtr, SWIGTYPE_p_AECGe__Mesh.getCPtr(mesh));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void Swap(SubMesh submesh) {
      // Exchanges contents with the given sub-mesh on the native side; the managed wrappers and
      // their ownership flags stay as they were.
      CyneNix.SubMesh_Swap(swigCPtr, SubMesh.getCPtr(submesh));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
  }
}
