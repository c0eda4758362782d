/*
 * Forwards managed calls to native drawing routines in HICSPINVOKE, one thin static method per
 * entry point. Most methods turn wrapper arguments such as HIC_Rendition, HIC_Geometry or
 * HIC_Text_Info into native pointers with their static getCPtr, pass arrays, strings and numbers
 * through as given, and return the native result unchanged. Methods that get back an object
 * pointer wrap it in a new wrapper, or return null when the pointer is IntPtr.Zero. Many getters
 * instead return a bare IntPtr, which the three Extract helpers at the top can copy into managed
 * arrays once the caller knows the element count. Nothing is checked or cached on the managed
 * side, so argument sizes and call order are left to the caller and the native code.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Every member is static and the class declares no fields, so nothing is remembered between calls
/// on the managed side; whatever persists lives behind the native pointers and handles the caller
/// passes in.
/// </summary>
public class HICS {
  /// <summary>
  /// Copies count floats starting at source into a new managed array with one bulk Marshal.Copy.
  /// For count 4 the result holds the 16 bytes at source read as four floats. A count of zero gives
  /// an empty array and reads nothing; a negative count makes the array allocation throw
  /// OverflowException before any memory is touched. Nothing here checks that source really holds
  /// count floats, so the count has to come from whatever reported the buffer, for example a
  /// matching Show_..._Count call.
  /// </summary>
  public static float[] ExtractFloatArray(IntPtr source, int count) {
    float[] result = new float[count];
    // Marshal.Copy copies the values out, so the returned array is independent of the native
    // buffer: later native changes do not show up in it, and writing to it does not reach native
    // memory.
    Marshal.Copy(source, result, 0, count);
    return result;
  }

  /// <summary>
  /// Same bulk copy as ExtractFloatArray but for 32-bit ints, which suits the raw pointers returned
  /// by the index, length and face-list getters further down. For count 3 it reads 12 bytes; zero
  /// gives an empty array and a negative count throws before reading.
  /// </summary>
  public static int[] ExtractIntArray(IntPtr source, int count) {
    int[] result = new int[count];
    Marshal.Copy(source, result, 0, count);
    return result;
  }

  /// <summary>
  /// Generic copy for struct element types that Marshal.Copy has no overload for, such as the
  /// point, vector and color records behind many IntPtr getters. Instead of one bulk copy it reads
  /// one element at a time with Marshal.PtrToStructure and advances the address by the unmanaged
  /// size of T after each read. T must have a sequential or explicit layout that the marshaller
  /// accepts, or Marshal.SizeOf throws.
  /// </summary>
  public static T[] ExtractArray<T>(IntPtr source, int count) {
    Type type = typeof(T);
    // Marshal.SizeOf gives the unmanaged size of T, which can differ from its managed size;
    // stepping by it keeps each read in line with the native array layout. For a type with no
    // unmanaged layout it throws ArgumentException here, before the result array is created.
    int sizeT = Marshal.SizeOf(type);
    T[] result = new T[count];
    // iter starts at source and is the only moving cursor; source itself is never modified, so the
    // caller's pointer is unchanged after the call.
    IntPtr iter = source;

    // Worked example: with count 3 and a 12-byte T, reads happen at source+0, source+12 and
    // source+24, covering 36 bytes. With count 0 the loop body never runs and source is never
    // dereferenced.
    for(int i = 0; i < count; ++i) {
      // PtrToStructure returns a boxed object built from the bytes at iter, so the cast unboxes it
      // into the slot; each element is a separate copy, not a view of native memory.
      result[i] = (T)Marshal.PtrToStructure(iter, type);
      // The address is advanced through a 64-bit integer so the arithmetic works in both 32- and
      // 64-bit processes. In a 32-bit process the IntPtr(long) constructor throws
      // OverflowException if the sum does not fit in 32 bits.
      iter = new IntPtr(((IntPtr)iter).ToInt64() + sizeT);
    }

    return result;
  }

  /// <summary>
  /// Abort and exit calls take only the rendition; the wrapper passes its native pointer from
  /// getCPtr and returns nothing, so any effect on the running update or selection is decided in
  /// the native routine.
  /// </summary>
  public static void HIC_Abort_Update(HIC_Rendition nr) {
    HICSPINVOKE.HIC_Abort_Update(HIC_Rendition.getCPtr(nr));
  }

  public static void HIC_Abort_Selection(HIC_Rendition nr) {
    HICSPINVOKE.HIC_Abort_Selection(HIC_Rendition.getCPtr(nr));
  }

  public static void HIC_Exit_Update(HIC_Rendition nr) {
    HICSPINVOKE.HIC_Exit_Update(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Starts an occlusion query and returns the native int result unchanged; disable_write goes
  /// through as given. The class does not track open queries, so matching begin, end, get and
  /// delete calls is the caller's job.
  /// </summary>
  public static int HIC_Begin_Occlusion_Query(HIC_Rendition nr, bool disable_write) {
    return HICSPINVOKE.HIC_Begin_Occlusion_Query(HIC_Rendition.getCPtr(nr), disable_write);
  }

  /// <summary>
  /// End, Get and Delete take the query id as a byte array that goes through unchanged; the class
  /// performs no conversion between that array and the int returned when the query began.
  /// </summary>
  public static void HIC_End_Occlusion_Query(HIC_Rendition nr, byte[] id) {
    HICSPINVOKE.HIC_End_Occlusion_Query(HIC_Rendition.getCPtr(nr), id);
  }

  /// <summary>
  /// Returns the native int result for the query as is; nothing here waits, retries or interprets
  /// the value.
  /// </summary>
  public static int HIC_Get_Occlusion_Query(HIC_Rendition nr, byte[] id) {
    return HICSPINVOKE.HIC_Get_Occlusion_Query(HIC_Rendition.getCPtr(nr), id);
  }

  public static void HIC_Delete_Occlusion_Query(HIC_Rendition nr, byte[] id) {
    HICSPINVOKE.HIC_Delete_Occlusion_Query(HIC_Rendition.getCPtr(nr), id);
  }

  /// <summary>
  /// Reports the native answer only; none of the occlusion query wrappers above consult it before
  /// calling, so a caller that needs the check must make it first.
  /// </summary>
  public static bool HIC_Occlusion_Query_Available(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Occlusion_Query_Available(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// The planes go to the native side as an array with no separate count and no length check here,
  /// so the array must be sized as the native routine reads it.
  /// </summary>
  public static void HIC_Add_Cutting_Plane(HIC_Rendition nr, HIC_Plane[] pln) {
    HICSPINVOKE.HIC_Add_Cutting_Plane(HIC_Rendition.getCPtr(nr), pln);
  }

  /// <summary>
  /// Remove and Clear reach two different native entries with the same rendition-only signature;
  /// which planes each affects is decided there, not in this class.
  /// </summary>
  public static void HIC_Remove_Cutting_Planes(HIC_Rendition nr) {
    HICSPINVOKE.HIC_Remove_Cutting_Planes(HIC_Rendition.getCPtr(nr));
  }

  public static void HIC_Clear_Cutting_Planes(HIC_Rendition nr) {
    HICSPINVOKE.HIC_Clear_Cutting_Planes(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Reports whether the region calls that follow can be used; those wrappers do not consult it
  /// themselves.
  /// </summary>
  public static bool HIC_Can_Save_And_Restore_Regions(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Can_Save_And_Restore_Regions(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// The two buffer pointers come back through out parameters written by the native call; the area
  /// wrapper is converted with getCPtr just like the rendition. The call returns nothing else, so
  /// there is no success flag to test on the managed side.
  /// </summary>
  public static void HIC_Create_Region(HIC_Rendition nr, HIC_Int_Rectangle area, out IntPtr image_buffer, out IntPtr z_buffer) {
    HICSPINVOKE.HIC_Create_Region(HIC_Rendition.getCPtr(nr), HIC_Int_Rectangle.getCPtr(area), out image_buffer, out z_buffer);
  }

  /// <summary>
  /// Save and Restore pass the area pointer and both managed byte arrays straight through; no
  /// length of either buffer is compared with the area here.
  /// </summary>
  public static void HIC_Save_Region(HIC_Rendition nr, HIC_Int_Rectangle area, byte[] image_buffer, byte[] z_buffer) {
    HICSPINVOKE.HIC_Save_Region(HIC_Rendition.getCPtr(nr), HIC_Int_Rectangle.getCPtr(area), image_buffer, z_buffer);
  }

  public static void HIC_Restore_Region(HIC_Rendition nr, HIC_Int_Rectangle area, byte[] image_buffer, byte[] z_buffer) {
    HICSPINVOKE.HIC_Restore_Region(HIC_Rendition.getCPtr(nr), HIC_Int_Rectangle.getCPtr(area), image_buffer, z_buffer);
  }

  /// <summary>
  /// Destroy takes the two buffers but no area, so the native side works only from what the buffers
  /// and rendition give it.
  /// </summary>
  public static void HIC_Destroy_Region(HIC_Rendition nr, byte[] image_buffer, byte[] z_buffer) {
    HICSPINVOKE.HIC_Destroy_Region(HIC_Rendition.getCPtr(nr), image_buffer, z_buffer);
  }

  /// <summary>
  /// data goes through with width and height and is not sized or checked here; it must already be
  /// large enough for what the native routine writes. The bool is the native result returned
  /// unchanged.
  /// </summary>
  public static bool HIC_Snapshot(HIC_Rendition nr, int width, int height, byte[] data) {
    return HICSPINVOKE.HIC_Snapshot(HIC_Rendition.getCPtr(nr), width, height, data);
  }

  public static bool HIC_Can_Snapshot(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Can_Snapshot(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// The texture and depth-texture snapshot wrappers both take an int id and return an int from the
  /// native call; neither checks the id or the result.
  /// </summary>
  public static int HIC_Driver_Snapshot_Texture(HIC_Rendition nr, int id) {
    return HICSPINVOKE.HIC_Driver_Snapshot_Texture(HIC_Rendition.getCPtr(nr), id);
  }

  public static int HIC_Driver_Snapshot_Depth_Texture(HIC_Rendition nr, int id) {
    return HICSPINVOKE.HIC_Driver_Snapshot_Depth_Texture(HIC_Rendition.getCPtr(nr), id);
  }

  /// <summary>
  /// Set, UnSet and Check come in three sets: for a given geometry, for the current geometry of the
  /// rendition, and for a segment. Each forwards directly, and Check returns the native bool as is,
  /// so the flag itself is kept on the native side.
  /// </summary>
  public static void HIC_Set_Geometry_Interesting(HIC_Rendition nr, HIC_Geometry geo) {
    HICSPINVOKE.HIC_Set_Geometry_Interesting(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(geo));
  }

  public static void HIC_UnSet_Geometry_Interesting(HIC_Rendition nr, HIC_Geometry geo) {
    HICSPINVOKE.HIC_UnSet_Geometry_Interesting(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(geo));
  }

  public static bool HIC_Check_Geometry_Interesting(HIC_Rendition nr, HIC_Geometry geo) {
    return HICSPINVOKE.HIC_Check_Geometry_Interesting(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(geo));
  }

  /// <summary>
  /// The current-geometry variants take only the rendition and pass no geometry pointer, leaving
  /// the native side to decide which geometry is current.
  /// </summary>
  public static void HIC_Set_Current_Geometry_Interesting(HIC_Rendition nr) {
    HICSPINVOKE.HIC_Set_Current_Geometry_Interesting(HIC_Rendition.getCPtr(nr));
  }

  public static void HIC_UnSet_Current_Geometry_Interesting(HIC_Rendition nr) {
    HICSPINVOKE.HIC_UnSet_Current_Geometry_Interesting(HIC_Rendition.getCPtr(nr));
  }

  public static bool HIC_Check_Current_Geometry_Interesting(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Check_Current_Geometry_Interesting(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// The segment variants use HIC_Segment_Info instead of HIC_Geometry, converted with its own
  /// getCPtr.
  /// </summary>
  public static void HIC_Set_Segment_Interesting(HIC_Rendition nr, HIC_Segment_Info si) {
    HICSPINVOKE.HIC_Set_Segment_Interesting(HIC_Rendition.getCPtr(nr), HIC_Segment_Info.getCPtr(si));
  }

  public static void HIC_UnSet_Segment_Interesting(HIC_Rendition nr, HIC_Segment_Info si) {
    HICSPINVOKE.HIC_UnSet_Segment_Interesting(HIC_Rendition.getCPtr(nr), HIC_Segment_Info.getCPtr(si));
  }

  public static bool HIC_Check_Segment_Interesting(HIC_Rendition nr, HIC_Segment_Info si) {
    return HICSPINVOKE.HIC_Check_Segment_Interesting(HIC_Rendition.getCPtr(nr), HIC_Segment_Info.getCPtr(si));
  }

  /// <summary>
  /// Clears the z buffer for the rendition; the wrapper does no bookkeeping, so
  /// HIC_Show_Z_Buffering below reports only what the native side says.
  /// </summary>
  public static void HIC_Clear_Z_Buffer(HIC_Rendition nr) {
    HICSPINVOKE.HIC_Clear_Z_Buffer(HIC_Rendition.getCPtr(nr));
  }

  public static bool HIC_Show_Z_Buffering(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Z_Buffering(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Returns a bare IntPtr with no wrapper and no zero check, unlike the methods that build wrapper
  /// objects; pt is passed as an array and goes through unchanged.
  /// </summary>
  public static IntPtr HIC_Compute_Transformed_Text_Position(HIC_Rendition nr, HIC_Text_Info ti, HIC_DC_Point[] pt) {
    return HICSPINVOKE.HIC_Compute_Transformed_Text_Position(HIC_Rendition.getCPtr(nr), HIC_Text_Info.getCPtr(ti), pt);
  }

  /// <summary>
  /// A zero pointer from the native copy becomes null; any other value is wrapped in a new
  /// HIC_Segment_Info with false as the second constructor argument. The copy pairs with
  /// HIC_Free_Segment_Info, the next method, which is the only release call for it in this class.
  /// </summary>
  public static HIC_Segment_Info HIC_Copy_Segment_Info(HIC_Segment_Info si) {
    IntPtr cPtr = HICSPINVOKE.HIC_Copy_Segment_Info(HIC_Segment_Info.getCPtr(si));
    return (cPtr == IntPtr.Zero) ? null : new HIC_Segment_Info(cPtr, false);
  }

  /// <summary>
  /// Passes the wrapper's pointer to the native free routine; the managed wrapper object itself
  /// remains and still holds the same pointer afterwards, so it should not be used again.
  /// </summary>
  public static void HIC_Free_Segment_Info(HIC_Segment_Info si) {
    HICSPINVOKE.HIC_Free_Segment_Info(HIC_Segment_Info.getCPtr(si));
  }

  /// <summary>
  /// Shadow disable and enable are separate rendition-only calls with no return value; no managed
  /// flag records the current setting.
  /// </summary>
  public static void HIC_Disable_Shadows(HIC_Rendition nr) {
    HICSPINVOKE.HIC_Disable_Shadows(HIC_Rendition.getCPtr(nr));
  }

  public static void HIC_Enable_Shadows(HIC_Rendition nr) {
    HICSPINVOKE.HIC_Enable_Shadows(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Each Draw_3D method sends one HIC_Geometry pointer with the rendition. Nothing here checks
  /// that the geometry is of the kind the method name suggests, so passing a mismatched geometry
  /// reaches the native routine unchanged.
  /// </summary>
  public static void HIC_Draw_3D_Geometry(HIC_Rendition nr, HIC_Geometry geo) {
    HICSPINVOKE.HIC_Draw_3D_Geometry(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(geo));
  }

  /// <summary>
  /// Markers, polylines, infinite lines and polygons use the same one-geometry pattern as
  /// HIC_Draw_3D_Geometry above.
  /// </summary>
  public static void HIC_Draw_3D_Marker(HIC_Rendition nr, HIC_Geometry marker) {
    HICSPINVOKE.HIC_Draw_3D_Marker(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(marker));
  }

  public static void HIC_Draw_3D_Polyline(HIC_Rendition nr, HIC_Geometry polyline) {
    HICSPINVOKE.HIC_Draw_3D_Polyline(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(polyline));
  }

  public static void HIC_Draw_3D_Infinite_Line(HIC_Rendition nr, HIC_Geometry polyline) {
    HICSPINVOKE.HIC_Draw_3D_Infinite_Line(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(polyline));
  }

  public static void HIC_Draw_3D_Polygon(HIC_Rendition nr, HIC_Geometry polygon) {
    HICSPINVOKE.HIC_Draw_3D_Polygon(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(polygon));
  }

  public static void HIC_Draw_3D_Text(HIC_Rendition nr, HIC_Geometry text) {
    HICSPINVOKE.HIC_Draw_3D_Text(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(text));
  }

  /// <summary>
  /// Unlike the other 3D draws, the quad corners come as an HIC_Point array passed through as
  /// given, and only the stencil goes through getCPtr.
  /// </summary>
  public static void HIC_Draw_3D_Stenciled_Quad(HIC_Rendition nr, HIC_Point[] points, HIC_Geometry stencil) {
    HICSPINVOKE.HIC_Draw_3D_Stenciled_Quad(HIC_Rendition.getCPtr(nr), points, HIC_Geometry.getCPtr(stencil));
  }

  /// <summary>
  /// Tristrips, polyhedra, shells and meshes all take a single geometry; the native routine reads
  /// the geometry's own point and index data.
  /// </summary>
  public static void HIC_Draw_3D_Tristrip(HIC_Rendition nr, HIC_Geometry tristrip) {
    HICSPINVOKE.HIC_Draw_3D_Tristrip(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(tristrip));
  }

  public static void HIC_Draw_3D_Polyhedron(HIC_Rendition nr, HIC_Geometry phon) {
    HICSPINVOKE.HIC_Draw_3D_Polyhedron(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(phon));
  }

  public static void HIC_Draw_3D_Shell(HIC_Rendition nr, HIC_Geometry phon) {
    HICSPINVOKE.HIC_Draw_3D_Shell(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(phon));
  }

  public static void HIC_Draw_3D_Mesh(HIC_Rendition nr, HIC_Geometry phon) {
    HICSPINVOKE.HIC_Draw_3D_Mesh(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(phon));
  }

  public static void HIC_Draw_3D_Polyedge(HIC_Rendition nr, HIC_Geometry pe) {
    HICSPINVOKE.HIC_Draw_3D_Polyedge(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(pe));
  }

  public static void HIC_Draw_3D_Polymarker(HIC_Rendition nr, HIC_Geometry pm) {
    HICSPINVOKE.HIC_Draw_3D_Polymarker(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(pm));
  }

  /// <summary>
  /// Takes two geometries, the polyedge and the tristrip, converted separately and passed in that
  /// order.
  /// </summary>
  public static void HIC_Draw_3D_Polyedge_From_Tristrip(HIC_Rendition nr, HIC_Geometry pe, HIC_Geometry ts) {
    HICSPINVOKE.HIC_Draw_3D_Polyedge_From_Tristrip(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(pe), HIC_Geometry.getCPtr(ts));
  }

  /// <summary>
  /// Ellipses, arcs, NURBS curves and surfaces, cylinders, polycylinders, spheres, grids and images
  /// follow the same single-geometry forwarding.
  /// </summary>
  public static void HIC_Draw_3D_Ellipse(HIC_Rendition nr, HIC_Geometry ellipse) {
    HICSPINVOKE.HIC_Draw_3D_Ellipse(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(ellipse));
  }

  public static void HIC_Draw_3D_Elliptical_Arc(HIC_Rendition nr, HIC_Geometry arc) {
    HICSPINVOKE.HIC_Draw_3D_Elliptical_Arc(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(arc));
  }

  public static void HIC_Draw_3D_NURBS_Curve(HIC_Rendition nr, HIC_Geometry curve) {
    HICSPINVOKE.HIC_Draw_3D_NURBS_Curve(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(curve));
  }

  public static void HIC_Draw_3D_NURBS_Surface(HIC_Rendition nr, HIC_Geometry surface) {
    HICSPINVOKE.HIC_Draw_3D_NURBS_Surface(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(surface));
  }

  public static void HIC_Draw_3D_Cylinder(HIC_Rendition nr, HIC_Geometry cylinder) {
    HICSPINVOKE.HIC_Draw_3D_Cylinder(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(cylinder));
  }

  public static void HIC_Draw_3D_PolyCylinder(HIC_Rendition nr, HIC_Geometry polycylinder) {
    HICSPINVOKE.HIC_Draw_3D_PolyCylinder(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(polycylinder));
  }

  public static void HIC_Draw_3D_Sphere(HIC_Rendition nr, HIC_Geometry sphere) {
    HICSPINVOKE.HIC_Draw_3D_Sphere(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(sphere));
  }

  public static void HIC_Draw_3D_Grid(HIC_Rendition nr, HIC_Geometry grid) {
    HICSPINVOKE.HIC_Draw_3D_Grid(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(grid));
  }

  public static void HIC_Draw_3D_Image(HIC_Rendition nr, HIC_Geometry image) {
    HICSPINVOKE.HIC_Draw_3D_Image(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(image));
  }

  /// <summary>
  /// The raster wrappers pass start and end corner points, rowbytes and the raster array through
  /// unchanged. The element type of rasters follows the method: byte for Bit, Gray8 and Mapped8,
  /// ushort for Mapped16 and int for RGB32. Nothing here relates rowbytes or the corners to the
  /// array length.
  /// </summary>
  public static void HIC_Draw_DC_Bit_Rasters(HIC_Rendition nr, HIC_DC_Point[] start, HIC_DC_Point[] end, int rowbytes, byte[] rasters) {
    HICSPINVOKE.HIC_Draw_DC_Bit_Rasters(HIC_Rendition.getCPtr(nr), start, end, rowbytes, rasters);
  }

  public static void HIC_Draw_DC_Gray8_Rasters(HIC_Rendition nr, HIC_DC_Point[] start, HIC_DC_Point[] end, int rowbytes, byte[] rasters) {
    HICSPINVOKE.HIC_Draw_DC_Gray8_Rasters(HIC_Rendition.getCPtr(nr), start, end, rowbytes, rasters);
  }

  public static void HIC_Draw_DC_Mapped8_Rasters(HIC_Rendition nr, HIC_DC_Point[] start, HIC_DC_Point[] end, int rowbytes, byte[] rasters) {
    HICSPINVOKE.HIC_Draw_DC_Mapped8_Rasters(HIC_Rendition.getCPtr(nr), start, end, rowbytes, rasters);
  }

  /// <summary>
  /// The 16-bit variant takes ushort rasters; rowbytes is still passed as given, with no conversion
  /// between element count and byte count.
  /// </summary>
  public static void HIC_Draw_DC_Mapped16_Rasters(HIC_Rendition nr, HIC_DC_Point[] start, HIC_DC_Point[] end, int rowbytes, ushort[] rasters) {
    HICSPINVOKE.HIC_Draw_DC_Mapped16_Rasters(HIC_Rendition.getCPtr(nr), start, end, rowbytes, rasters);
  }

  /// <summary>
  /// RGB32 rasters travel as an int array, one int per element, with the same unchecked rowbytes.
  /// </summary>
  public static void HIC_Draw_DC_RGB32_Rasters(HIC_Rendition nr, HIC_DC_Point[] start, HIC_DC_Point[] end, int rowbytes, int[] rasters) {
    HICSPINVOKE.HIC_Draw_DC_RGB32_Rasters(HIC_Rendition.getCPtr(nr), start, end, rowbytes, rasters);
  }

  /// <summary>
  /// DC line and the colorized and Gouraud variants pass the point array and, where present, int
  /// color arrays directly; the number of points is left to the native side since no count goes
  /// with them.
  /// </summary>
  public static void HIC_Draw_DC_Line(HIC_Rendition nr, HIC_DC_Point[] points) {
    HICSPINVOKE.HIC_Draw_DC_Line(HIC_Rendition.getCPtr(nr), points);
  }

  public static void HIC_Draw_DC_Colorized_Line(HIC_Rendition nr, HIC_DC_Point[] points, int[] color) {
    HICSPINVOKE.HIC_Draw_DC_Colorized_Line(HIC_Rendition.getCPtr(nr), points, color);
  }

  public static void HIC_Draw_DC_Gouraud_Line(HIC_Rendition nr, HIC_DC_Point[] points, int[] colors) {
    HICSPINVOKE.HIC_Draw_DC_Gouraud_Line(HIC_Rendition.getCPtr(nr), points, colors);
  }

  /// <summary>
  /// Reshaded lines add per-vertex HIC_RGBA colors, planes and the float parameter array arg4, with
  /// param_width and param_flags describing that array; all go through unchanged, none checked
  /// against one another.
  /// </summary>
  public static void HIC_Draw_DC_Reshaded_Line(HIC_Rendition nr, HIC_DC_Point[] points, HIC_RGBA[] colors, HIC_Plane[] planes, float[] arg4, int param_width, int param_flags) {
    HICSPINVOKE.HIC_Draw_DC_Reshaded_Line(HIC_Rendition.getCPtr(nr), points, colors, planes, arg4, param_width, param_flags);
  }

  /// <summary>
  /// Single markers take a point array just like lines; the colorized variant adds an int color
  /// array.
  /// </summary>
  public static void HIC_Draw_DC_Marker(HIC_Rendition nr, HIC_DC_Point[] point) {
    HICSPINVOKE.HIC_Draw_DC_Marker(HIC_Rendition.getCPtr(nr), point);
  }

  public static void HIC_Draw_DC_Colorized_Marker(HIC_Rendition nr, HIC_DC_Point[] point, int[] color) {
    HICSPINVOKE.HIC_Draw_DC_Colorized_Marker(HIC_Rendition.getCPtr(nr), point, color);
  }

  /// <summary>
  /// Polymarkers pass an explicit count together with the point, rotation and size_fixups arrays;
  /// count is not compared with any array length here.
  /// </summary>
  public static void HIC_Draw_DC_Polymarker(HIC_Rendition nr, int count, HIC_DC_Point[] point, float[] rotations, float[] size_fixups) {
    HICSPINVOKE.HIC_Draw_DC_Polymarker(HIC_Rendition.getCPtr(nr), count, point, rotations, size_fixups);
  }

  /// <summary>
  /// The colorized polymarker adds an int color array and the single flag, both forwarded as given
  /// between count and rotations.
  /// </summary>
  public static void HIC_Draw_DC_Colorized_Polymarker(HIC_Rendition nr, int count, HIC_DC_Point[] point, int[] colors, bool single, float[] rotations, float[] size_fixups) {
    HICSPINVOKE.HIC_Draw_DC_Colorized_Polymarker(HIC_Rendition.getCPtr(nr), count, point, colors, single, rotations, size_fixups);
  }

  /// <summary>
  /// Polydots follow the count-plus-points form; the colorized variant adds colors and the single
  /// flag.
  /// </summary>
  public static void HIC_Draw_DC_Polydot(HIC_Rendition nr, int count, HIC_DC_Point[] points) {
    HICSPINVOKE.HIC_Draw_DC_Polydot(HIC_Rendition.getCPtr(nr), count, points);
  }

  public static void HIC_Draw_DC_Colorized_Polydot(HIC_Rendition nr, int count, HIC_DC_Point[] points, int[] colors, bool single) {
    HICSPINVOKE.HIC_Draw_DC_Colorized_Polydot(HIC_Rendition.getCPtr(nr), count, points, colors, single);
  }

  /// <summary>
  /// DC polylines take a count and a point array; the colorized, Gouraud, Phong and textured
  /// variants add color, plane and world-point arrays in fixed positions.
  /// </summary>
  public static void HIC_Draw_DC_Polyline(HIC_Rendition nr, int count, HIC_DC_Point[] points) {
    HICSPINVOKE.HIC_Draw_DC_Polyline(HIC_Rendition.getCPtr(nr), count, points);
  }

  public static void HIC_Draw_DC_Colorized_Polyline(HIC_Rendition nr, int count, HIC_DC_Point[] points, int[] color, bool single) {
    HICSPINVOKE.HIC_Draw_DC_Colorized_Polyline(HIC_Rendition.getCPtr(nr), count, points, color, single);
  }

  public static void HIC_Draw_DC_Gouraud_Polyline(HIC_Rendition nr, int count, HIC_DC_Point[] points, int[] colors) {
    HICSPINVOKE.HIC_Draw_DC_Gouraud_Polyline(HIC_Rendition.getCPtr(nr), count, points, colors);
  }

  /// <summary>
  /// Phong polylines carry both float and double versions of planes and world points, HIC_Plane
  /// with HIC_DPlane and HIC_Point with HIC_DPoint, side by side in the argument list.
  /// </summary>
  public static void HIC_Draw_DC_Phong_Polyline(HIC_Rendition nr, int count, HIC_DC_Point[] points, HIC_RGBA[] colors, HIC_Plane[] planes, HIC_DPlane[] dplanes, HIC_Point[] worlds, HIC_DPoint[] dworlds) {
    HICSPINVOKE.HIC_Draw_DC_Phong_Polyline(HIC_Rendition.getCPtr(nr), count, points, colors, planes, dplanes, worlds, dworlds);
  }

  /// <summary>
  /// The textured polyline adds the float parameter array arg8 with param_width and param_flags
  /// after the same arrays the Phong variant takes.
  /// </summary>
  public static void HIC_Draw_DC_Textured_Polyline(HIC_Rendition nr, int count, HIC_DC_Point[] points, HIC_RGBA[] colors, HIC_Plane[] planes, HIC_DPlane[] dplanes, HIC_Point[] worlds, HIC_DPoint[] dworlds, float[] arg8, int param_width, int param_flags) {
    HICSPINVOKE.HIC_Draw_DC_Textured_Polyline(HIC_Rendition.getCPtr(nr), count, points, colors, planes, dplanes, worlds, dworlds, arg8, param_width, param_flags);
  }

  /// <summary>
  /// Triangle wrappers have no count, unlike polytriangles; the points array goes through as given
  /// with an optional int color array.
  /// </summary>
  public static void HIC_Draw_DC_Triangle(HIC_Rendition nr, HIC_DC_Point[] points) {
    HICSPINVOKE.HIC_Draw_DC_Triangle(HIC_Rendition.getCPtr(nr), points);
  }

  public static void HIC_Draw_DC_Colorized_Triangle(HIC_Rendition nr, HIC_DC_Point[] points, int[] color) {
    HICSPINVOKE.HIC_Draw_DC_Colorized_Triangle(HIC_Rendition.getCPtr(nr), points, color);
  }

  public static void HIC_Draw_DC_Gouraud_Triangle(HIC_Rendition nr, HIC_DC_Point[] points, int[] colors) {
    HICSPINVOKE.HIC_Draw_DC_Gouraud_Triangle(HIC_Rendition.getCPtr(nr), points, colors);
  }

  /// <summary>
  /// The reshaded triangle has the same argument layout as HIC_Draw_DC_Reshaded_Line above: points,
  /// colors, planes, arg4, param_width and param_flags.
  /// </summary>
  public static void HIC_Draw_DC_Reshaded_Triangle(HIC_Rendition nr, HIC_DC_Point[] points, HIC_RGBA[] colors, HIC_Plane[] planes, float[] arg4, int param_width, int param_flags) {
    HICSPINVOKE.HIC_Draw_DC_Reshaded_Triangle(HIC_Rendition.getCPtr(nr), points, colors, planes, arg4, param_width, param_flags);
  }

  public static void HIC_Draw_DC_Dot(HIC_Rendition nr, HIC_DC_Point[] point) {
    HICSPINVOKE.HIC_Draw_DC_Dot(HIC_Rendition.getCPtr(nr), point);
  }

  /// <summary>
  /// Ellipses pass the center and radius as point arrays; the elliptical arc adds float start and
  /// end values passed through without range checks.
  /// </summary>
  public static void HIC_Draw_DC_Ellipse(HIC_Rendition nr, HIC_DC_Point[] where, HIC_DC_Point[] radius) {
    HICSPINVOKE.HIC_Draw_DC_Ellipse(HIC_Rendition.getCPtr(nr), where, radius);
  }

  public static void HIC_Draw_DC_Elliptical_Arc(HIC_Rendition nr, HIC_DC_Point[] where, HIC_DC_Point[] radius, float start, float end) {
    HICSPINVOKE.HIC_Draw_DC_Elliptical_Arc(HIC_Rendition.getCPtr(nr), where, radius, start, end);
  }

  /// <summary>
  /// Faces take a count and points; the colorized face adds an int color array after them.
  /// </summary>
  public static void HIC_Draw_DC_Face(HIC_Rendition nr, int count, HIC_DC_Point[] points) {
    HICSPINVOKE.HIC_Draw_DC_Face(HIC_Rendition.getCPtr(nr), count, points);
  }

  public static void HIC_Draw_DC_Colorized_Face(HIC_Rendition nr, int count, HIC_DC_Point[] points, int[] color) {
    HICSPINVOKE.HIC_Draw_DC_Colorized_Face(HIC_Rendition.getCPtr(nr), count, points, color);
  }

  /// <summary>
  /// The most involved raster call: format is cast from the HIC_Image_Format enum to int, rasters
  /// is a jagged array of byte rows, and contrast_color and db_image go through their own getCPtr.
  /// The order of the native arguments matches the parameter order here exactly.
  /// </summary>
  public static void HIC_Draw_DC_Image(HIC_Rendition nr, HIC_DC_Point[] start, HIC_DC_Point[] end, int hoffset, HIC_Image_Format format, int row_bytes, byte[][] rasters, int pattern, HIC_Driver_Color contrast_color, HIC_Geometry db_image) {
    HICSPINVOKE.HIC_Draw_DC_Image(HIC_Rendition.getCPtr(nr), start, end, hoffset, (int)format, row_bytes, rasters, pattern, HIC_Driver_Color.getCPtr(contrast_color), HIC_Geometry.getCPtr(db_image));
  }

  /// <summary>
  /// The image block is an int value rather than an array, and frmt is cast to int like format in
  /// HIC_Draw_DC_Image.
  /// </summary>
  public static void HIC_Draw_DC_Image_Block(HIC_Rendition nr, HIC_DC_Point[] strt, int wdth, int hite, HIC_Image_Format frmt, int rowbytes, int image_block) {
    HICSPINVOKE.HIC_Draw_DC_Image_Block(HIC_Rendition.getCPtr(nr), strt, wdth, hite, (int)frmt, rowbytes, image_block);
  }

  /// <summary>
  /// The Z variant adds a second format, row stride and block for depth data, cast and ordered the
  /// same way as the colour ones.
  /// </summary>
  public static void HIC_Draw_DC_Image_Block_Z(HIC_Rendition nr, HIC_DC_Point[] strt, int wdth, int hite, HIC_Image_Format frmt, int rowbytes, int image_block, HIC_Image_Format z_format, int z_rowbytes, int z_image_block) {
    HICSPINVOKE.HIC_Draw_DC_Image_Block_Z(HIC_Rendition.getCPtr(nr), strt, wdth, hite, (int)frmt, rowbytes, image_block, (int)z_format, z_rowbytes, z_image_block);
  }

  public static void HIC_Draw_DC_Polygon(HIC_Rendition nr, int count, HIC_DC_Point[] points) {
    HICSPINVOKE.HIC_Draw_DC_Polygon(HIC_Rendition.getCPtr(nr), count, points);
  }

  public static void HIC_Draw_DC_Outline_Ellipse(HIC_Rendition nr, HIC_DC_Point[] where, HIC_DC_Point[] radius) {
    HICSPINVOKE.HIC_Draw_DC_Outline_Ellipse(HIC_Rendition.getCPtr(nr), where, radius);
  }

  /// <summary>
  /// Coordinates are passed in the order left, right, bottom, top, which differs from a
  /// corner-plus-size form; swapping right and bottom here would change what the native side
  /// receives.
  /// </summary>
  public static void HIC_Draw_DC_Rectangle(HIC_Rendition nr, int left, int right, int bottom, int top) {
    HICSPINVOKE.HIC_Draw_DC_Rectangle(HIC_Rendition.getCPtr(nr), left, right, bottom, top);
  }

  public static void HIC_Draw_DC_Stenciled_Quad(HIC_Rendition nr, HIC_DC_Point[] points, HIC_Geometry stencil) {
    HICSPINVOKE.HIC_Draw_DC_Stenciled_Quad(HIC_Rendition.getCPtr(nr), points, HIC_Geometry.getCPtr(stencil));
  }

  /// <summary>
  /// Draws from a text info wrapper; the DC text variant below takes a position array, a count and
  /// a ushort array, and the simple variant a managed string.
  /// </summary>
  public static void HIC_Draw_Text(HIC_Rendition nr, HIC_Text_Info ti) {
    HICSPINVOKE.HIC_Draw_Text(HIC_Rendition.getCPtr(nr), HIC_Text_Info.getCPtr(ti));
  }

  public static void HIC_Draw_DC_Text(HIC_Rendition nr, HIC_DC_Point[] where, int count, ushort[] kstring) {
    HICSPINVOKE.HIC_Draw_DC_Text(HIC_Rendition.getCPtr(nr), where, count, kstring);
  }

  /// <summary>
  /// The managed string is handed to HICSPINVOKE as is; any conversion to a native string happens
  /// in that layer.
  /// </summary>
  public static void HIC_Draw_Simple_Text(HIC_Rendition nr, HIC_DC_Point[] where, string text) {
    HICSPINVOKE.HIC_Draw_Simple_Text(HIC_Rendition.getCPtr(nr), where, text);
  }

  public static void HIC_Draw_Segment(HIC_Rendition nr, HIC_Segment_Info si) {
    HICSPINVOKE.HIC_Draw_Segment(HIC_Rendition.getCPtr(nr), HIC_Segment_Info.getCPtr(si));
  }

  /// <summary>
  /// Window drawing passes the extent rectangle; the frame variant adds a frame rectangle and
  /// calculate_only, all forwarded in this order.
  /// </summary>
  public static void HIC_Draw_Window(HIC_Rendition nr, HIC_Int_Rectangle extent) {
    HICSPINVOKE.HIC_Draw_Window(HIC_Rendition.getCPtr(nr), HIC_Int_Rectangle.getCPtr(extent));
  }

  public static void HIC_Draw_Window_Frame(HIC_Rendition nr, HIC_Int_Rectangle extent, HIC_Int_Rectangle frame, bool calculate_only) {
    HICSPINVOKE.HIC_Draw_Window_Frame(HIC_Rendition.getCPtr(nr), HIC_Int_Rectangle.getCPtr(extent), HIC_Int_Rectangle.getCPtr(frame), calculate_only);
  }

  /// <summary>
  /// Window width and height come back as native ints with no caching, so each call queries the
  /// native side again.
  /// </summary>
  public static int HIC_Driver_Get_Window_Width(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Driver_Get_Window_Width(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Driver_Get_Window_Height(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Driver_Get_Window_Height(HIC_Rendition.getCPtr(nr));
  }

  public static bool HIC_Driver_Is_Double_Buffering(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Driver_Is_Double_Buffering(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// The device context comes back as an int, not an IntPtr, and is returned unchanged.
  /// </summary>
  public static int HIC_Driver_Get_HDC(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Driver_Get_HDC(HIC_Rendition.getCPtr(nr));
  }

  public static bool HIC_Driver_Tristrip_Has_Valid_DL(HIC_Rendition nr, HIC_Geometry ts) {
    return HICSPINVOKE.HIC_Driver_Tristrip_Has_Valid_DL(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(ts));
  }

  /// <summary>
  /// The driver state helpers take an int number passed through as given; paired ON and OFF calls
  /// are independent wrappers with no managed tracking of the current state.
  /// </summary>
  public static void HIC_Driver_glActiveTextureARB(HIC_Rendition nr, int number) {
    HICSPINVOKE.HIC_Driver_glActiveTextureARB(HIC_Rendition.getCPtr(nr), number);
  }

  public static void HIC_Driver_ENSURE_ALPHA_TEST_ON(HIC_Rendition nr, int number) {
    HICSPINVOKE.HIC_Driver_ENSURE_ALPHA_TEST_ON(HIC_Rendition.getCPtr(nr), number);
  }

  public static void HIC_Driver_ENSURE_ALPHA_TEST_OFF(HIC_Rendition nr, int number) {
    HICSPINVOKE.HIC_Driver_ENSURE_ALPHA_TEST_OFF(HIC_Rendition.getCPtr(nr), number);
  }

  public static void HIC_Driver_ENSURE_TEXTURES_ON(HIC_Rendition nr, int number) {
    HICSPINVOKE.HIC_Driver_ENSURE_TEXTURES_ON(HIC_Rendition.getCPtr(nr), number);
  }

  public static void HIC_Driver_ENSURE_TEXTURES_OFF(HIC_Rendition nr, int number) {
    HICSPINVOKE.HIC_Driver_ENSURE_TEXTURES_OFF(HIC_Rendition.getCPtr(nr), number);
  }

  public static void HIC_Driver_FORCE_TEXTURE_GEN_OFF(HIC_Rendition nr, int number) {
    HICSPINVOKE.HIC_Driver_FORCE_TEXTURE_GEN_OFF(HIC_Rendition.getCPtr(nr), number);
  }

  /// <summary>
  /// Binds the image geometry through its getCPtr; nothing here records which image is bound.
  /// </summary>
  public static void HIC_Driver_Bind_Image_As_Texture(HIC_Rendition nr, HIC_Geometry image) {
    HICSPINVOKE.HIC_Driver_Bind_Image_As_Texture(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(image));
  }

  /// <summary>
  /// The matrix goes over as a float array of whatever length the caller gives; its size is not
  /// checked here.
  /// </summary>
  public static void HIC_Driver_Show_Projection_Matrix(HIC_Rendition nr, float[] matrix) {
    HICSPINVOKE.HIC_Driver_Show_Projection_Matrix(HIC_Rendition.getCPtr(nr), matrix);
  }

  public static void HIC_Driver_Draw_Clear_Window(HIC_Rendition nr, HIC_Int_Rectangle extent) {
    HICSPINVOKE.HIC_Driver_Draw_Clear_Window(HIC_Rendition.getCPtr(nr), HIC_Int_Rectangle.getCPtr(extent));
  }

  public static int HIC_Driver_Get_Surface(HIC_Rendition nr, int index) {
    return HICSPINVOKE.HIC_Driver_Get_Surface(HIC_Rendition.getCPtr(nr), index);
  }

  /// <summary>
  /// Init and Finish bracket a picture on the native side; the wrappers keep no flag, so an
  /// unmatched call reaches the native side unchanged. swap_buffers is forwarded as given.
  /// </summary>
  public static void HIC_Init_Picture(HIC_Rendition nr) {
    HICSPINVOKE.HIC_Init_Picture(HIC_Rendition.getCPtr(nr));
  }

  public static void HIC_Finish_Picture(HIC_Rendition nr, bool swap_buffers) {
    HICSPINVOKE.HIC_Finish_Picture(HIC_Rendition.getCPtr(nr), swap_buffers);
  }

  /// <summary>
  /// Builds a convex clip region from ncnt points. A zero pointer becomes null, otherwise the
  /// pointer is wrapped with false as the second constructor argument; it pairs with
  /// HIC_Free_Convex_Clip_Region and is applied with HIC_Set_Convex_Clip_Region.
  /// </summary>
  public static HIC_Convex_Clip_Region HIC_New_Convex_Clip_Region(HIC_Rendition nr, int ncnt, HIC_DC_Point[] npts) {
    IntPtr cPtr = HICSPINVOKE.HIC_New_Convex_Clip_Region(HIC_Rendition.getCPtr(nr), ncnt, npts);
    return (cPtr == IntPtr.Zero) ? null : new HIC_Convex_Clip_Region(cPtr, false);
  }

  public static void HIC_Free_Convex_Clip_Region(HIC_Convex_Clip_Region ccr) {
    HICSPINVOKE.HIC_Free_Convex_Clip_Region(HIC_Convex_Clip_Region.getCPtr(ccr));
  }

  public static void HIC_Set_Convex_Clip_Region(HIC_Rendition nr, HIC_Convex_Clip_Region ccr) {
    HICSPINVOKE.HIC_Set_Convex_Clip_Region(HIC_Rendition.getCPtr(nr), HIC_Convex_Clip_Region.getCPtr(ccr));
  }

  /// <summary>
  /// The polygonal and complex regions also come back as HIC_Convex_Clip_Region, the same wrapper
  /// type, so the type alone does not say which kind a region is; each kind has its own Free and
  /// Set wrapper that should be used with it.
  /// </summary>
  public static HIC_Convex_Clip_Region HIC_New_Polygonal_Clip_Region(HIC_Rendition nr, int ncnt, HIC_DC_Point[] npts) {
    IntPtr cPtr = HICSPINVOKE.HIC_New_Polygonal_Clip_Region(HIC_Rendition.getCPtr(nr), ncnt, npts);
    return (cPtr == IntPtr.Zero) ? null : new HIC_Convex_Clip_Region(cPtr, false);
  }

  public static void HIC_Free_Polygonal_Clip_Region(HIC_Convex_Clip_Region pcr) {
    HICSPINVOKE.HIC_Free_Polygonal_Clip_Region(HIC_Convex_Clip_Region.getCPtr(pcr));
  }

  public static void HIC_Set_Polygonal_Clip_Region(HIC_Rendition nr, HIC_Convex_Clip_Region pcr) {
    HICSPINVOKE.HIC_Set_Polygonal_Clip_Region(HIC_Rendition.getCPtr(nr), HIC_Convex_Clip_Region.getCPtr(pcr));
  }

  /// <summary>
  /// Complex regions take nloops and an nlengths array as well as the points; none of the three is
  /// checked against the others here.
  /// </summary>
  public static HIC_Convex_Clip_Region HIC_New_Complex_Clip_Region(HIC_Rendition nr, int nloops, int[] nlengths, HIC_DC_Point[] npts) {
    IntPtr cPtr = HICSPINVOKE.HIC_New_Complex_Clip_Region(HIC_Rendition.getCPtr(nr), nloops, nlengths, npts);
    return (cPtr == IntPtr.Zero) ? null : new HIC_Convex_Clip_Region(cPtr, false);
  }

  public static void HIC_Free_Complex_Clip_Region(HIC_Convex_Clip_Region ccr) {
    HICSPINVOKE.HIC_Free_Complex_Clip_Region(HIC_Convex_Clip_Region.getCPtr(ccr));
  }

  public static void HIC_Set_Complex_Clip_Region(HIC_Rendition nr, HIC_Convex_Clip_Region ccr) {
    HICSPINVOKE.HIC_Set_Complex_Clip_Region(HIC_Rendition.getCPtr(nr), HIC_Convex_Clip_Region.getCPtr(ccr));
  }

  /// <summary>
  /// General geometry release; the specific Free_Tristrip, Free_Polyedge, Free_Polymarker,
  /// Free_User_Shell and Free_Stencil_Bitmap wrappers below reach separate native entries.
  /// </summary>
  public static void HIC_Free_Geometry(HIC_Geometry pointer) {
    HICSPINVOKE.HIC_Free_Geometry(HIC_Geometry.getCPtr(pointer));
  }

  /// <summary>
  /// Creates a tristrip from the given geometry and wraps a non-zero result; IntPtr.Zero becomes
  /// null. The same null-or-wrap step is used for polyedges and polymarkers below.
  /// </summary>
  public static HIC_Geometry HIC_New_Tristrip(HIC_Geometry ts) {
    IntPtr cPtr = HICSPINVOKE.HIC_New_Tristrip(HIC_Geometry.getCPtr(ts));
    return (cPtr == IntPtr.Zero) ? null : new HIC_Geometry(cPtr, false);
  }

  public static void HIC_Free_Tristrip(HIC_Geometry ts) {
    HICSPINVOKE.HIC_Free_Tristrip(HIC_Geometry.getCPtr(ts));
  }

  public static HIC_Geometry HIC_New_Polyedge(HIC_Geometry pe) {
    IntPtr cPtr = HICSPINVOKE.HIC_New_Polyedge(HIC_Geometry.getCPtr(pe));
    return (cPtr == IntPtr.Zero) ? null : new HIC_Geometry(cPtr, false);
  }

  public static void HIC_Free_Polyedge(HIC_Geometry pe) {
    HICSPINVOKE.HIC_Free_Polyedge(HIC_Geometry.getCPtr(pe));
  }

  public static HIC_Geometry HIC_New_Polymarker(HIC_Geometry pm) {
    IntPtr cPtr = HICSPINVOKE.HIC_New_Polymarker(HIC_Geometry.getCPtr(pm));
    return (cPtr == IntPtr.Zero) ? null : new HIC_Geometry(cPtr, false);
  }

  public static void HIC_Free_Polymarker(HIC_Geometry pm) {
    HICSPINVOKE.HIC_Free_Polymarker(HIC_Geometry.getCPtr(pm));
  }

  /// <summary>
  /// New marker, polyline and polygon take no rendition, only point data; polyline and polygon also
  /// take a count that is not compared with the array length.
  /// </summary>
  public static HIC_Geometry HIC_New_Marker(HIC_Point[] point) {
    IntPtr cPtr = HICSPINVOKE.HIC_New_Marker(point);
    return (cPtr == IntPtr.Zero) ? null : new HIC_Geometry(cPtr, false);
  }

  public static HIC_Geometry HIC_New_Polyline(int count, HIC_Point[] points) {
    IntPtr cPtr = HICSPINVOKE.HIC_New_Polyline(count, points);
    return (cPtr == IntPtr.Zero) ? null : new HIC_Geometry(cPtr, false);
  }

  public static HIC_Geometry HIC_New_Polygon(int count, HIC_Point[] points) {
    IntPtr cPtr = HICSPINVOKE.HIC_New_Polygon(count, points);
    return (cPtr == IntPtr.Zero) ? null : new HIC_Geometry(cPtr, false);
  }

  /// <summary>
  /// Builds a new rendition from an existing one, returning null for a zero pointer; it pairs with
  /// HIC_Free_Rendition.
  /// </summary>
  public static HIC_Rendition HIC_New_Rendition(HIC_Rendition nr) {
    IntPtr cPtr = HICSPINVOKE.HIC_New_Rendition(HIC_Rendition.getCPtr(nr));
    return (cPtr == IntPtr.Zero) ? null : new HIC_Rendition(cPtr, false);
  }

  public static void HIC_Free_Rendition(HIC_Rendition nr) {
    HICSPINVOKE.HIC_Free_Rendition(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// HIC_Segment_Path is returned and freed directly, with no getCPtr step and no null check,
  /// unlike the pointer-wrapping types around it.
  /// </summary>
  public static HIC_Segment_Path HIC_Show_Segment_Path(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Segment_Path(HIC_Rendition.getCPtr(nr));
  }

  public static void HIC_Free_Segment_Path(HIC_Segment_Path sp) {
    HICSPINVOKE.HIC_Free_Segment_Path(sp);
  }

  /// <summary>
  /// Stencil bitmaps take width, height, bytes per row and bits per pixel together with the bitmap
  /// bytes; none is checked against bm.Length. A zero pointer becomes null.
  /// </summary>
  public static HIC_Geometry HIC_New_Stencil_Bitmap(HIC_Rendition nr, int nw, int nh, int bpr, int bpp, byte[] bm) {
    IntPtr cPtr = HICSPINVOKE.HIC_New_Stencil_Bitmap(HIC_Rendition.getCPtr(nr), nw, nh, bpr, bpp, bm);
    return (cPtr == IntPtr.Zero) ? null : new HIC_Geometry(cPtr, false);
  }

  /// <summary>
  /// Freeing a stencil needs the rendition as well as the stencil geometry.
  /// </summary>
  public static void HIC_Free_Stencil_Bitmap(HIC_Rendition nr, HIC_Geometry stencil) {
    HICSPINVOKE.HIC_Free_Stencil_Bitmap(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(stencil));
  }

  /// <summary>
  /// Copies or builds a text info from the given one, returning null on a zero pointer; pairs with
  /// HIC_Free_Text_Info.
  /// </summary>
  public static HIC_Text_Info HIC_New_Text_Info(HIC_Text_Info text_info) {
    IntPtr cPtr = HICSPINVOKE.HIC_New_Text_Info(HIC_Text_Info.getCPtr(text_info));
    return (cPtr == IntPtr.Zero) ? null : new HIC_Text_Info(cPtr, false);
  }

  public static void HIC_Free_Text_Info(HIC_Text_Info text_info) {
    HICSPINVOKE.HIC_Free_Text_Info(HIC_Text_Info.getCPtr(text_info));
  }

  /// <summary>
  /// Polytriangles mirror the polyline family: count plus points, then colorized, Gouraud, Phong
  /// and textured variants with the same extra arrays.
  /// </summary>
  public static void HIC_Draw_DC_Polytriangle(HIC_Rendition nr, int count, HIC_DC_Point[] points) {
    HICSPINVOKE.HIC_Draw_DC_Polytriangle(HIC_Rendition.getCPtr(nr), count, points);
  }

  public static void HIC_Draw_DC_Colorized_Polytriangle(HIC_Rendition nr, int count, HIC_DC_Point[] points, int[] color, bool single) {
    HICSPINVOKE.HIC_Draw_DC_Colorized_Polytriangle(HIC_Rendition.getCPtr(nr), count, points, color, single);
  }

  public static void HIC_Draw_DC_Gouraud_Polytriangle(HIC_Rendition nr, int count, HIC_DC_Point[] points, int[] colors) {
    HICSPINVOKE.HIC_Draw_DC_Gouraud_Polytriangle(HIC_Rendition.getCPtr(nr), count, points, colors);
  }

  public static void HIC_Draw_DC_Phong_Polytriangle(HIC_Rendition nr, int count, HIC_DC_Point[] points, HIC_RGBA[] colors, HIC_Plane[] planes, HIC_DPlane[] dplanes, HIC_Point[] worlds, HIC_DPoint[] dworlds) {
    HICSPINVOKE.HIC_Draw_DC_Phong_Polytriangle(HIC_Rendition.getCPtr(nr), count, points, colors, planes, dplanes, worlds, dworlds);
  }

  /// <summary>
  /// The textured polytriangle carries a second parameter set, params_alt with its own width and
  /// flags, after the first; both sets go through unchanged.
  /// </summary>
  public static void HIC_Draw_DC_Textured_Polytriangle(HIC_Rendition nr, int count, HIC_DC_Point[] points, HIC_RGBA[] colors, HIC_Plane[] planes, HIC_DPlane[] dplanes, HIC_Point[] worlds, HIC_DPoint[] dworlds, float[] arg8, int param_width, int param_flags, float[] params_alt, int param_alt_width, int param_alt_flags) {
    HICSPINVOKE.HIC_Draw_DC_Textured_Polytriangle(HIC_Rendition.getCPtr(nr), count, points, colors, planes, dplanes, worlds, dworlds, arg8, param_width, param_flags, params_alt, param_alt_width, param_alt_flags);
  }

  /// <summary>
  /// User face patterns are built from nrows by ncols bytes plus nsee; the wrapper returns null on
  /// zero and pairs with Free and Set below.
  /// </summary>
  public static HIC_User_Face_Pattern HIC_New_User_Face_Pattern(HIC_Rendition nr, int nrows, int ncols, byte[] npat, int nsee) {
    IntPtr cPtr = HICSPINVOKE.HIC_New_User_Face_Pattern(HIC_Rendition.getCPtr(nr), nrows, ncols, npat, nsee);
    return (cPtr == IntPtr.Zero) ? null : new HIC_User_Face_Pattern(cPtr, false);
  }

  public static void HIC_Free_User_Face_Pattern(HIC_User_Face_Pattern upat) {
    HICSPINVOKE.HIC_Free_User_Face_Pattern(HIC_User_Face_Pattern.getCPtr(upat));
  }

  public static void HIC_Set_User_Face_Pattern(HIC_Rendition nr, HIC_User_Face_Pattern upat) {
    HICSPINVOKE.HIC_Set_User_Face_Pattern(HIC_Rendition.getCPtr(nr), HIC_User_Face_Pattern.getCPtr(upat));
  }

  /// <summary>
  /// Two constructors for user line patterns; the second adds abs. Both return HIC_Line_Style or
  /// null and pair with HIC_Free_User_Line_Pattern.
  /// </summary>
  public static HIC_Line_Style HIC_New_User_Line_Pattern(HIC_Rendition nr, int nlen, byte[] npat) {
    IntPtr cPtr = HICSPINVOKE.HIC_New_User_Line_Pattern(HIC_Rendition.getCPtr(nr), nlen, npat);
    return (cPtr == IntPtr.Zero) ? null : new HIC_Line_Style(cPtr, false);
  }

  public static HIC_Line_Style HIC_New_User_Line_Pattern2(HIC_Rendition nr, int nlen, byte[] npat, int abs) {
    IntPtr cPtr = HICSPINVOKE.HIC_New_User_Line_Pattern2(HIC_Rendition.getCPtr(nr), nlen, npat, abs);
    return (cPtr == IntPtr.Zero) ? null : new HIC_Line_Style(cPtr, false);
  }

  public static void HIC_Free_User_Line_Pattern(HIC_Line_Style upat) {
    HICSPINVOKE.HIC_Free_User_Line_Pattern(HIC_Line_Style.getCPtr(upat));
  }

  /// <summary>
  /// User shells take point and face-list counts with their arrays; normals may be given alongside
  /// points. Nothing here checks that face_list_length matches face_list.Length.
  /// </summary>
  public static HIC_Geometry HIC_New_User_Shell(int point_count, HIC_Point[] points, HIC_Vector[] normals, int face_list_length, int[] face_list) {
    IntPtr cPtr = HICSPINVOKE.HIC_New_User_Shell(point_count, points, normals, face_list_length, face_list);
    return (cPtr == IntPtr.Zero) ? null : new HIC_Geometry(cPtr, false);
  }

  public static void HIC_Free_User_Shell(HIC_Geometry user_shell) {
    HICSPINVOKE.HIC_Free_User_Shell(HIC_Geometry.getCPtr(user_shell));
  }

  /// <summary>
  /// Geometry key and image block come back as ints; HIC_Key_To_Geometry_Pointer below goes the
  /// other way and returns null for a zero pointer.
  /// </summary>
  public static int HIC_Get_Geometry_Key(HIC_Geometry geo) {
    return HICSPINVOKE.HIC_Get_Geometry_Key(HIC_Geometry.getCPtr(geo));
  }

  public static int HIC_Get_Image_Block(HIC_Geometry image) {
    return HICSPINVOKE.HIC_Get_Image_Block(HIC_Geometry.getCPtr(image));
  }

  public static HIC_Geometry HIC_Key_To_Geometry_Pointer(HIC_Rendition nr, int key) {
    IntPtr cPtr = HICSPINVOKE.HIC_Key_To_Geometry_Pointer(HIC_Rendition.getCPtr(nr), key);
    return (cPtr == IntPtr.Zero) ? null : new HIC_Geometry(cPtr, false);
  }

  public static bool HIC_Partial_Erasing(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Partial_Erasing(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Reports whether face normals are valid; the Assemble and Generate calls below act on the same
  /// polyhedron and return nothing, so the managed side learns the new state only by asking again.
  /// </summary>
  public static bool HIC_Polyhedron_Face_Normals_Valid(HIC_Geometry phon) {
    return HICSPINVOKE.HIC_Polyhedron_Face_Normals_Valid(HIC_Geometry.getCPtr(phon));
  }

  public static void HIC_Polyhedron_Assemble_Face_Normals(HIC_Geometry phon) {
    HICSPINVOKE.HIC_Polyhedron_Assemble_Face_Normals(HIC_Geometry.getCPtr(phon));
  }

  public static void HIC_Polyhedron_Generate_Face_List(HIC_Geometry phon) {
    HICSPINVOKE.HIC_Polyhedron_Generate_Face_List(HIC_Geometry.getCPtr(phon));
  }

  /// <summary>
  /// Selection recording passes two floats and three int offsets straight through in this order.
  /// </summary>
  public static void HIC_Record_Selection(HIC_Rendition nr, float xyoff, float bz, int off1, int off2, int off3) {
    HICSPINVOKE.HIC_Record_Selection(HIC_Rendition.getCPtr(nr), xyoff, bz, off1, off2, off3);
  }

  /// <summary>
  /// Restrict_Clipping and Set_Clipping further down take the same four bounds in the same order
  /// but reach different native entries.
  /// </summary>
  public static void HIC_Restrict_Clipping(HIC_Rendition nr, int nleft, int nright, int nbottom, int ntop) {
    HICSPINVOKE.HIC_Restrict_Clipping(HIC_Rendition.getCPtr(nr), nleft, nright, nbottom, ntop);
  }

  /// <summary>
  /// Selection of segments, windows and geometry each forward one wrapper pointer with the
  /// rendition.
  /// </summary>
  public static void HIC_Select_Segment(HIC_Rendition nr, HIC_Segment_Info si) {
    HICSPINVOKE.HIC_Select_Segment(HIC_Rendition.getCPtr(nr), HIC_Segment_Info.getCPtr(si));
  }

  public static void HIC_Select_Window(HIC_Rendition nr, HIC_Geometry wi) {
    HICSPINVOKE.HIC_Select_Window(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(wi));
  }

  public static void HIC_Select_Geometry(HIC_Rendition nr, HIC_Geometry geo) {
    HICSPINVOKE.HIC_Select_Geometry(HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(geo));
  }

  /// <summary>
  /// The selection point comes back as a bare IntPtr; the selection volume is wrapped, with null
  /// for zero.
  /// </summary>
  public static IntPtr HIC_Show_Selection_Point(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Selection_Point(HIC_Rendition.getCPtr(nr));
  }

  public static HIC_Volume HIC_Show_Selection_Volume(HIC_Rendition nr) {
    IntPtr cPtr = HICSPINVOKE.HIC_Show_Selection_Volume(HIC_Rendition.getCPtr(nr));
    return (cPtr == IntPtr.Zero) ? null : new HIC_Volume(cPtr, false);
  }

  /// <summary>
  /// The proximity is returned as the native float, which by its name is a squared value; no square
  /// root is taken here.
  /// </summary>
  public static float HIC_Show_Selection_Proximity_Sq(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Selection_Proximity_Sq(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Selection_Status(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Selection_Status(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Selection_Action(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Selection_Action(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Face opacity is a float, while the DirectRGB getters below return one byte per channel.
  /// </summary>
  public static float HIC_Show_Face_Opacity(HIC_Rendition inr) {
    return HICSPINVOKE.HIC_Show_Face_Opacity(HIC_Rendition.getCPtr(inr));
  }

  public static byte HIC_Show_Face_DirectRGB_Red(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_DirectRGB_Red(HIC_Rendition.getCPtr(nr));
  }

  public static byte HIC_Show_Face_DirectRGB_Green(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_DirectRGB_Green(HIC_Rendition.getCPtr(nr));
  }

  public static byte HIC_Show_Face_DirectRGB_Blue(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_DirectRGB_Blue(HIC_Rendition.getCPtr(nr));
  }

  public static byte HIC_Show_Face_DirectRGB_Alpha(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_DirectRGB_Alpha(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Face material queries return native bools; the diffuse texture check takes a layer number
  /// passed through without range checks.
  /// </summary>
  public static bool HIC_Has_Face_Material(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Has_Face_Material(HIC_Rendition.getCPtr(nr));
  }

  public static bool HIC_Face_Mat_Has_Enviro_Txr(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Face_Mat_Has_Enviro_Txr(HIC_Rendition.getCPtr(nr));
  }

  public static bool HIC_Face_Mat_Has_Diffuse_Txr(HIC_Rendition nr, int layer) {
    return HICSPINVOKE.HIC_Face_Mat_Has_Diffuse_Txr(HIC_Rendition.getCPtr(nr), layer);
  }

  /// <summary>
  /// The tint colour goes as an HIC_RGB array; its length is not checked here.
  /// </summary>
  public static void HIC_Face_Mat_Set_Diffuse_Txr_Tint(HIC_Rendition nr, HIC_RGB[] rgb) {
    HICSPINVOKE.HIC_Face_Mat_Set_Diffuse_Txr_Tint(HIC_Rendition.getCPtr(nr), rgb);
  }

  /// <summary>
  /// Mirror and transmission colours are read one float channel per call, so a full colour needs
  /// three calls.
  /// </summary>
  public static float HIC_Show_Face_Mat_Mirror_Txr_R(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_Mat_Mirror_Txr_R(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Face_Mat_Mirror_Txr_G(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_Mat_Mirror_Txr_G(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Face_Mat_Mirror_Txr_B(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_Mat_Mirror_Txr_B(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Face_Mat_Opacity(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_Mat_Opacity(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Face_Mat_Trans_R(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_Mat_Trans_R(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Face_Mat_Trans_G(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_Mat_Trans_G(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Face_Mat_Trans_B(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_Mat_Trans_B(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Current_Arc_Start(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Current_Arc_Start(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Current_Arc_End(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Current_Arc_End(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Texture names come as a length and a text call per layer; both take the same layer argument,
  /// and the string is whatever HICSPINVOKE returns.
  /// </summary>
  public static int HIC_Show_Diffuse_Textures_Name_Length(HIC_Rendition nr, int layer) {
    return HICSPINVOKE.HIC_Show_Diffuse_Textures_Name_Length(HIC_Rendition.getCPtr(nr), layer);
  }

  public static string HIC_Show_Diffuse_Textures_Name_Text(HIC_Rendition nr, int layer) {
    return HICSPINVOKE.HIC_Show_Diffuse_Textures_Name_Text(HIC_Rendition.getCPtr(nr), layer);
  }

  public static int HIC_Show_Diffuse_Texture_Source_Name_Length(HIC_Rendition nr, int layer) {
    return HICSPINVOKE.HIC_Show_Diffuse_Texture_Source_Name_Length(HIC_Rendition.getCPtr(nr), layer);
  }

  public static string HIC_Show_Diffuse_Texture_Source_Name_Text(HIC_Rendition nr, int layer) {
    return HICSPINVOKE.HIC_Show_Diffuse_Texture_Source_Name_Text(HIC_Rendition.getCPtr(nr), layer);
  }

  public static bool HIC_Show_Mirroring(HIC_Rendition inr) {
    return HICSPINVOKE.HIC_Show_Mirroring(HIC_Rendition.getCPtr(inr));
  }

  /// <summary>
  /// Returns the owning segment of a geometry, or null when the native pointer is zero.
  /// </summary>
  public static HIC_Segment HIC_Get_Geometry_Owner(HIC_Geometry geo) {
    IntPtr cPtr = HICSPINVOKE.HIC_Get_Geometry_Owner(HIC_Geometry.getCPtr(geo));
    return (cPtr == IntPtr.Zero) ? null : new HIC_Segment(cPtr, false);
  }

  /// <summary>
  /// Setters take the HIC_Attributes enum and cast it to int; the matching Show returns a plain
  /// int, so callers cast back themselves. C# enum casts do not check that the value is a defined
  /// member.
  /// </summary>
  public static void HIC_Set_Attribute_Locks(HIC_Rendition nr, HIC_Attributes attribute_locks) {
    HICSPINVOKE.HIC_Set_Attribute_Locks(HIC_Rendition.getCPtr(nr), (int)attribute_locks);
  }

  public static int HIC_Show_Attribute_Locks(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Attribute_Locks(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Sets the clipping bounds in left, right, bottom, top order; HIC_Show_Clipping returns the
  /// result as a rectangle wrapper, or null for zero.
  /// </summary>
  public static void HIC_Set_Clipping(HIC_Rendition nr, int nleft, int nright, int nbottom, int ntop) {
    HICSPINVOKE.HIC_Set_Clipping(HIC_Rendition.getCPtr(nr), nleft, nright, nbottom, ntop);
  }

  public static HIC_Int_Rectangle HIC_Show_Clipping(HIC_Rendition nr) {
    IntPtr cPtr = HICSPINVOKE.HIC_Show_Clipping(HIC_Rendition.getCPtr(nr));
    return (cPtr == IntPtr.Zero) ? null : new HIC_Int_Rectangle(cPtr, false);
  }

  /// <summary>
  /// Rendition-only call with no return; any effect on clipping is decided natively.
  /// </summary>
  public static void HIC_UnSet_Clipping_Not_Needed(HIC_Rendition nr) {
    HICSPINVOKE.HIC_UnSet_Clipping_Not_Needed(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Each colour-lock setter casts the HIC_Color_Lock_Objects value to int and reaches its own
  /// native entry; front, back, edge, line, marker, vertex, text, window and cut targets each have
  /// a normal and, for most, a contrast form.
  /// </summary>
  public static void HIC_Set_Color_Front_Locks(HIC_Rendition nr, HIC_Color_Lock_Objects material_color_locks) {
    HICSPINVOKE.HIC_Set_Color_Front_Locks(HIC_Rendition.getCPtr(nr), (int)material_color_locks);
  }

  public static void HIC_Set_Color_Back_Locks(HIC_Rendition nr, HIC_Color_Lock_Objects material_color_locks) {
    HICSPINVOKE.HIC_Set_Color_Back_Locks(HIC_Rendition.getCPtr(nr), (int)material_color_locks);
  }

  public static void HIC_Set_Color_Face_Contrast_Locks(HIC_Rendition nr, HIC_Color_Lock_Objects material_color_locks) {
    HICSPINVOKE.HIC_Set_Color_Face_Contrast_Locks(HIC_Rendition.getCPtr(nr), (int)material_color_locks);
  }

  public static void HIC_Set_Color_Edge_Locks(HIC_Rendition nr, HIC_Color_Lock_Objects material_color_locks) {
    HICSPINVOKE.HIC_Set_Color_Edge_Locks(HIC_Rendition.getCPtr(nr), (int)material_color_locks);
  }

  public static void HIC_Set_Color_Edge_Contrast_Locks(HIC_Rendition nr, HIC_Color_Lock_Objects material_color_locks) {
    HICSPINVOKE.HIC_Set_Color_Edge_Contrast_Locks(HIC_Rendition.getCPtr(nr), (int)material_color_locks);
  }

  public static void HIC_Set_Color_Line_Locks(HIC_Rendition nr, HIC_Color_Lock_Objects material_color_locks) {
    HICSPINVOKE.HIC_Set_Color_Line_Locks(HIC_Rendition.getCPtr(nr), (int)material_color_locks);
  }

  public static void HIC_Set_Color_Line_Contrast_Locks(HIC_Rendition nr, HIC_Color_Lock_Objects material_color_locks) {
    HICSPINVOKE.HIC_Set_Color_Line_Contrast_Locks(HIC_Rendition.getCPtr(nr), (int)material_color_locks);
  }

  public static void HIC_Set_Color_Marker_Locks(HIC_Rendition nr, HIC_Color_Lock_Objects material_color_locks) {
    HICSPINVOKE.HIC_Set_Color_Marker_Locks(HIC_Rendition.getCPtr(nr), (int)material_color_locks);
  }

  public static void HIC_Set_Color_Marker_Contrast_Locks(HIC_Rendition nr, HIC_Color_Lock_Objects material_color_locks) {
    HICSPINVOKE.HIC_Set_Color_Marker_Contrast_Locks(HIC_Rendition.getCPtr(nr), (int)material_color_locks);
  }

  public static void HIC_Set_Color_Vertex_Locks(HIC_Rendition nr, HIC_Color_Lock_Objects material_color_locks) {
    HICSPINVOKE.HIC_Set_Color_Vertex_Locks(HIC_Rendition.getCPtr(nr), (int)material_color_locks);
  }

  public static void HIC_Set_Color_Vertex_Contrast_Locks(HIC_Rendition nr, HIC_Color_Lock_Objects material_color_locks) {
    HICSPINVOKE.HIC_Set_Color_Vertex_Contrast_Locks(HIC_Rendition.getCPtr(nr), (int)material_color_locks);
  }

  public static void HIC_Set_Color_Text_Locks(HIC_Rendition nr, HIC_Color_Lock_Objects material_color_locks) {
    HICSPINVOKE.HIC_Set_Color_Text_Locks(HIC_Rendition.getCPtr(nr), (int)material_color_locks);
  }

  public static void HIC_Set_Color_Text_Contrast_Locks(HIC_Rendition nr, HIC_Color_Lock_Objects material_color_locks) {
    HICSPINVOKE.HIC_Set_Color_Text_Contrast_Locks(HIC_Rendition.getCPtr(nr), (int)material_color_locks);
  }

  public static void HIC_Set_Color_Window_Locks(HIC_Rendition nr, HIC_Color_Lock_Objects material_color_locks) {
    HICSPINVOKE.HIC_Set_Color_Window_Locks(HIC_Rendition.getCPtr(nr), (int)material_color_locks);
  }

  public static void HIC_Set_Color_Window_Contrast_Locks(HIC_Rendition nr, HIC_Color_Lock_Objects material_color_locks) {
    HICSPINVOKE.HIC_Set_Color_Window_Contrast_Locks(HIC_Rendition.getCPtr(nr), (int)material_color_locks);
  }

  public static void HIC_Set_Color_Cut_Face_Locks(HIC_Rendition nr, HIC_Color_Lock_Objects material_color_locks) {
    HICSPINVOKE.HIC_Set_Color_Cut_Face_Locks(HIC_Rendition.getCPtr(nr), (int)material_color_locks);
  }

  public static void HIC_Set_Color_Cut_Edge_Locks(HIC_Rendition nr, HIC_Color_Lock_Objects material_color_locks) {
    HICSPINVOKE.HIC_Set_Color_Cut_Edge_Locks(HIC_Rendition.getCPtr(nr), (int)material_color_locks);
  }

  /// <summary>
  /// HIC_Set_Color_Locks sets the general colour lock through the same enum cast, separate from the
  /// per-target setters above.
  /// </summary>
  public static void HIC_Set_Color_Locks(HIC_Rendition nr, HIC_Color_Lock_Objects color_locks) {
    HICSPINVOKE.HIC_Set_Color_Locks(HIC_Rendition.getCPtr(nr), (int)color_locks);
  }

  /// <summary>
  /// The Show_Color_..._Locks getters return raw ints, one per target, mirroring the setters; none
  /// casts back to HIC_Color_Lock_Objects.
  /// </summary>
  public static int HIC_Show_Color_Front_Locks(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Color_Front_Locks(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Color_Back_Locks(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Color_Back_Locks(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Color_Face_Contrast_Locks(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Color_Face_Contrast_Locks(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Color_Edge_Locks(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Color_Edge_Locks(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Color_Edge_Contrast_Locks(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Color_Edge_Contrast_Locks(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Color_Line_Locks(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Color_Line_Locks(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Color_Line_Contrast_Locks(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Color_Line_Contrast_Locks(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Color_Marker_Locks(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Color_Marker_Locks(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Color_Marker_Contrast_Locks(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Color_Marker_Contrast_Locks(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Color_Vertex_Locks(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Color_Vertex_Locks(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Color_Vertex_Contrast_Locks(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Color_Vertex_Contrast_Locks(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Color_Text_Locks(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Color_Text_Locks(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Color_Text_Contrast_Locks(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Color_Text_Contrast_Locks(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Color_Window_Locks(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Color_Window_Locks(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Color_Window_Contrast_Locks(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Color_Window_Contrast_Locks(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Color_Cut_Face_Locks(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Color_Cut_Face_Locks(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Color_Cut_Edge_Locks(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Color_Cut_Edge_Locks(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Color_Locks(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Color_Locks(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Visibility locks are shown as an int and set from the HIC_Visibility enum cast to int.
  /// </summary>
  public static int HIC_Show_Visibility_Locks(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Visibility_Locks(HIC_Rendition.getCPtr(nr));
  }

  public static void HIC_Set_Visibility_Locks(HIC_Rendition nr, HIC_Visibility visibility_locks) {
    HICSPINVOKE.HIC_Set_Visibility_Locks(HIC_Rendition.getCPtr(nr), (int)visibility_locks);
  }

  /// <summary>
  /// strt is passed as given; no range is enforced here.
  /// </summary>
  public static void HIC_Set_Color_Map_Start(HIC_Rendition nr, int strt) {
    HICSPINVOKE.HIC_Set_Color_Map_Start(HIC_Rendition.getCPtr(nr), strt);
  }

  public static void HIC_Set_Line_Equal_Edge_Rendition(HIC_Rendition nr) {
    HICSPINVOKE.HIC_Set_Line_Equal_Edge_Rendition(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Fixed edge weight is an int, while the variable form takes an HIC_Size_Units cast to int and a
  /// float weight.
  /// </summary>
  public static void HIC_Set_Edge_Weight(HIC_Rendition nr, int nweight) {
    HICSPINVOKE.HIC_Set_Edge_Weight(HIC_Rendition.getCPtr(nr), nweight);
  }

  public static void HIC_Set_Variable_Edge_Weight(HIC_Rendition nr, HIC_Size_Units nunits, float nweight) {
    HICSPINVOKE.HIC_Set_Variable_Edge_Weight(HIC_Rendition.getCPtr(nr), (int)nunits, nweight);
  }

  /// <summary>
  /// The edge pattern is a char here, while HIC_Set_Edge_Style takes a string name and
  /// HIC_Set_User_Edge_Pattern a line style wrapper.
  /// </summary>
  public static void HIC_Set_Edge_Pattern(HIC_Rendition nr, char npattern) {
    HICSPINVOKE.HIC_Set_Edge_Pattern(HIC_Rendition.getCPtr(nr), npattern);
  }

  public static void HIC_Set_Edge_Style(HIC_Rendition nr, string nname) {
    HICSPINVOKE.HIC_Set_Edge_Style(HIC_Rendition.getCPtr(nr), nname);
  }

  public static void HIC_Set_User_Edge_Pattern(HIC_Rendition nr, HIC_Line_Style upat) {
    HICSPINVOKE.HIC_Set_User_Edge_Pattern(HIC_Rendition.getCPtr(nr), HIC_Line_Style.getCPtr(upat));
  }

  /// <summary>
  /// Colour setters take an HIC_RGB array; the Internal variants take a single int arg1 instead.
  /// </summary>
  public static void HIC_Set_Edge_Color(HIC_Rendition nr, HIC_RGB[] rgb) {
    HICSPINVOKE.HIC_Set_Edge_Color(HIC_Rendition.getCPtr(nr), rgb);
  }

  public static void HIC_Set_Edge_Contrast_Color(HIC_Rendition nr, HIC_RGB[] rgb) {
    HICSPINVOKE.HIC_Set_Edge_Contrast_Color(HIC_Rendition.getCPtr(nr), rgb);
  }

  public static void HIC_Set_Cut_Edge_Color(HIC_Rendition nr, HIC_RGB[] rgb) {
    HICSPINVOKE.HIC_Set_Cut_Edge_Color(HIC_Rendition.getCPtr(nr), rgb);
  }

  public static void HIC_Set_Internal_Edge_Color(HIC_Rendition nr, int arg1) {
    HICSPINVOKE.HIC_Set_Internal_Edge_Color(HIC_Rendition.getCPtr(nr), arg1);
  }

  public static void HIC_Set_Cut_Face_Color(HIC_Rendition nr, HIC_RGB[] rgb) {
    HICSPINVOKE.HIC_Set_Cut_Face_Color(HIC_Rendition.getCPtr(nr), rgb);
  }

  public static void HIC_Set_Face_Pattern(HIC_Rendition nr, int npattern) {
    HICSPINVOKE.HIC_Set_Face_Pattern(HIC_Rendition.getCPtr(nr), npattern);
  }

  public static void HIC_Set_Face_Color(HIC_Rendition nr, HIC_RGB[] rgb) {
    HICSPINVOKE.HIC_Set_Face_Color(HIC_Rendition.getCPtr(nr), rgb);
  }

  public static void HIC_Set_Face_Mirror_Color(HIC_Rendition nr, HIC_RGB[] rgb) {
    HICSPINVOKE.HIC_Set_Face_Mirror_Color(HIC_Rendition.getCPtr(nr), rgb);
  }

  public static void HIC_Set_Internal_Face_Color(HIC_Rendition nr, int arg1) {
    HICSPINVOKE.HIC_Set_Internal_Face_Color(HIC_Rendition.getCPtr(nr), arg1);
  }

  public static void HIC_Set_Face_Back_Color(HIC_Rendition nr, HIC_RGB[] rgb) {
    HICSPINVOKE.HIC_Set_Face_Back_Color(HIC_Rendition.getCPtr(nr), rgb);
  }

  public static void HIC_Set_Internal_Face_Back_Color(HIC_Rendition nr, int arg1) {
    HICSPINVOKE.HIC_Set_Internal_Face_Back_Color(HIC_Rendition.getCPtr(nr), arg1);
  }

  public static void HIC_Set_Face_Contrast_Color(HIC_Rendition nr, HIC_RGB[] rgb) {
    HICSPINVOKE.HIC_Set_Face_Contrast_Color(HIC_Rendition.getCPtr(nr), rgb);
  }

  public static void HIC_Set_Internal_Face_Contrast_Color(HIC_Rendition nr, int arg1) {
    HICSPINVOKE.HIC_Set_Internal_Face_Contrast_Color(HIC_Rendition.getCPtr(nr), arg1);
  }

  public static void HIC_Set_Face_Transmission_Color(HIC_Rendition nr, HIC_RGB[] rgb) {
    HICSPINVOKE.HIC_Set_Face_Transmission_Color(HIC_Rendition.getCPtr(nr), rgb);
  }

  /// <summary>
  /// Face and general displacements are floats passed through; only the general one has a Show
  /// partner right after it.
  /// </summary>
  public static void HIC_Set_Face_Displacement(HIC_Rendition nr, float displacement) {
    HICSPINVOKE.HIC_Set_Face_Displacement(HIC_Rendition.getCPtr(nr), displacement);
  }

  public static void HIC_Set_General_Displacement(HIC_Rendition nr, float displacement) {
    HICSPINVOKE.HIC_Set_General_Displacement(HIC_Rendition.getCPtr(nr), displacement);
  }

  public static float HIC_Show_General_Displacement(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_General_Displacement(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Marker symbol, name and size each have a setter; the variable size form adds units cast to
  /// int.
  /// </summary>
  public static void HIC_Set_Marker_Symbol(HIC_Rendition nr, int nsymbol) {
    HICSPINVOKE.HIC_Set_Marker_Symbol(HIC_Rendition.getCPtr(nr), nsymbol);
  }

  public static void HIC_Set_Marker_Name(HIC_Rendition nr, string nname) {
    HICSPINVOKE.HIC_Set_Marker_Name(HIC_Rendition.getCPtr(nr), nname);
  }

  public static void HIC_Set_Marker_Size(HIC_Rendition nr, float nsize) {
    HICSPINVOKE.HIC_Set_Marker_Size(HIC_Rendition.getCPtr(nr), nsize);
  }

  public static void HIC_Set_Variable_Marker_Size(HIC_Rendition nr, HIC_Size_Units nunits, float nsize) {
    HICSPINVOKE.HIC_Set_Variable_Marker_Size(HIC_Rendition.getCPtr(nr), (int)nunits, nsize);
  }

  public static void HIC_Set_Marker_Color(HIC_Rendition nr, HIC_RGB[] rgb) {
    HICSPINVOKE.HIC_Set_Marker_Color(HIC_Rendition.getCPtr(nr), rgb);
  }

  public static void HIC_Set_Marker_Contrast_Color(HIC_Rendition nr, HIC_RGB[] rgb) {
    HICSPINVOKE.HIC_Set_Marker_Contrast_Color(HIC_Rendition.getCPtr(nr), rgb);
  }

  public static void HIC_Set_Internal_Marker_Color(HIC_Rendition nr, int arg1) {
    HICSPINVOKE.HIC_Set_Internal_Marker_Color(HIC_Rendition.getCPtr(nr), arg1);
  }

  /// <summary>
  /// Text transform, size, tolerance and extra space take numbers and their units as ints here,
  /// while the matching Show_Text_Font_..._Units getters return HIC_Size_Units.
  /// </summary>
  public static void HIC_Set_Text_Transform(HIC_Rendition nr, int xfrm) {
    HICSPINVOKE.HIC_Set_Text_Transform(HIC_Rendition.getCPtr(nr), xfrm);
  }

  public static void HIC_Set_Text_Size(HIC_Rendition nr, float sz) {
    HICSPINVOKE.HIC_Set_Text_Size(HIC_Rendition.getCPtr(nr), sz);
  }

  public static void HIC_Set_Text_Size_Units(HIC_Rendition nr, int unts) {
    HICSPINVOKE.HIC_Set_Text_Size_Units(HIC_Rendition.getCPtr(nr), unts);
  }

  public static void HIC_Set_Text_Size_Tolerance(HIC_Rendition nr, float sz) {
    HICSPINVOKE.HIC_Set_Text_Size_Tolerance(HIC_Rendition.getCPtr(nr), sz);
  }

  public static void HIC_Set_Text_Size_Tolerance_Units(HIC_Rendition nr, int unts) {
    HICSPINVOKE.HIC_Set_Text_Size_Tolerance_Units(HIC_Rendition.getCPtr(nr), unts);
  }

  public static void HIC_Set_Text_Extra_Space(HIC_Rendition nr, float spc) {
    HICSPINVOKE.HIC_Set_Text_Extra_Space(HIC_Rendition.getCPtr(nr), spc);
  }

  public static void HIC_Set_Text_Extra_Space_Units(HIC_Rendition nr, int unts) {
    HICSPINVOKE.HIC_Set_Text_Extra_Space_Units(HIC_Rendition.getCPtr(nr), unts);
  }

  public static void HIC_Set_Text_Alignment(HIC_Rendition nr, int ali) {
    HICSPINVOKE.HIC_Set_Text_Alignment(HIC_Rendition.getCPtr(nr), ali);
  }

  public static void HIC_Set_Text_Spacing(HIC_Rendition nr, float spc) {
    HICSPINVOKE.HIC_Set_Text_Spacing(HIC_Rendition.getCPtr(nr), spc);
  }

  /// <summary>
  /// The text path goes as three separate floats, while HIC_Show_Text_Path returns a bare pointer.
  /// </summary>
  public static void HIC_Set_Text_Path(HIC_Rendition nr, float px, float py, float pz) {
    HICSPINVOKE.HIC_Set_Text_Path(HIC_Rendition.getCPtr(nr), px, py, pz);
  }

  public static void HIC_Set_Text_Rotation(HIC_Rendition nr, float rot) {
    HICSPINVOKE.HIC_Set_Text_Rotation(HIC_Rendition.getCPtr(nr), rot);
  }

  /// <summary>
  /// Sets rotation to follow the path with no angle; HIC_Set_Text_Rotation above takes an explicit
  /// float.
  /// </summary>
  public static void HIC_Set_Text_Rotation_Follow_Path(HIC_Rendition nr) {
    HICSPINVOKE.HIC_Set_Text_Rotation_Follow_Path(HIC_Rendition.getCPtr(nr));
  }

  public static void HIC_Set_Text_Width_Scale(HIC_Rendition nr, float ws) {
    HICSPINVOKE.HIC_Set_Text_Width_Scale(HIC_Rendition.getCPtr(nr), ws);
  }

  public static void HIC_Set_Text_Slant(HIC_Rendition nr, float sl) {
    HICSPINVOKE.HIC_Set_Text_Slant(HIC_Rendition.getCPtr(nr), sl);
  }

  public static void HIC_Set_Text_Color(HIC_Rendition nr, HIC_RGB[] rgb) {
    HICSPINVOKE.HIC_Set_Text_Color(HIC_Rendition.getCPtr(nr), rgb);
  }

  public static void HIC_Set_Text_Contrast_Color(HIC_Rendition nr, HIC_RGB[] rgb) {
    HICSPINVOKE.HIC_Set_Text_Contrast_Color(HIC_Rendition.getCPtr(nr), rgb);
  }

  public static void HIC_Set_Internal_Text_Color(HIC_Rendition nr, int arg1) {
    HICSPINVOKE.HIC_Set_Internal_Text_Color(HIC_Rendition.getCPtr(nr), arg1);
  }

  /// <summary>
  /// Text position and reference operate on a text info, not a rendition; the 3D variant operates
  /// on a text geometry.
  /// </summary>
  public static void HIC_Set_Text_Position(HIC_Text_Info iti, HIC_Point[] p) {
    HICSPINVOKE.HIC_Set_Text_Position(HIC_Text_Info.getCPtr(iti), p);
  }

  public static void HIC_Set_Text_Reference(HIC_Text_Info iti, HIC_Point[] p) {
    HICSPINVOKE.HIC_Set_Text_Reference(HIC_Text_Info.getCPtr(iti), p);
  }

  public static void HIC_Set_3D_Text_Position(HIC_Geometry it, HIC_Point[] p) {
    HICSPINVOKE.HIC_Set_3D_Text_Position(HIC_Geometry.getCPtr(it), p);
  }

  public static void HIC_Set_Text_Font_Index(HIC_Rendition nr, int index) {
    HICSPINVOKE.HIC_Set_Text_Font_Index(HIC_Rendition.getCPtr(nr), index);
  }

  /// <summary>
  /// KIndex and KInfo take both the rendition and the text info; KIndex passes an int array whose
  /// length is not checked here.
  /// </summary>
  public static void HIC_Set_Text_KIndex(HIC_Rendition nr, HIC_Text_Info iti, int[] index) {
    HICSPINVOKE.HIC_Set_Text_KIndex(HIC_Rendition.getCPtr(nr), HIC_Text_Info.getCPtr(iti), index);
  }

  public static void HIC_Set_Text_KInfo(HIC_Rendition nr, HIC_Text_Info iti, HIC_Text_Karacter_Info info) {
    HICSPINVOKE.HIC_Set_Text_KInfo(HIC_Rendition.getCPtr(nr), HIC_Text_Info.getCPtr(iti), HIC_Text_Karacter_Info.getCPtr(info));
  }

  public static void HIC_Set_Text_Line_Index(HIC_Text_Info iti, int index) {
    HICSPINVOKE.HIC_Set_Text_Line_Index(HIC_Text_Info.getCPtr(iti), index);
  }

  /// <summary>
  /// The text string goes as a ushort array; HIC_Set_Text_Length sets its length in a separate
  /// call, so the two should agree.
  /// </summary>
  public static void HIC_Set_Text_String(HIC_Text_Info iti, ushort[] txt) {
    HICSPINVOKE.HIC_Set_Text_String(HIC_Text_Info.getCPtr(iti), txt);
  }

  public static void HIC_Set_Text_Length(HIC_Text_Info iti, int len) {
    HICSPINVOKE.HIC_Set_Text_Length(HIC_Text_Info.getCPtr(iti), len);
  }

  /// <summary>
  /// KInfo setters each change one field of a character info: position, point, string and screen
  /// width, height, x and y.
  /// </summary>
  public static void HIC_Set_KInfo_Position(HIC_Text_Karacter_Info info, HIC_Point[] p) {
    HICSPINVOKE.HIC_Set_KInfo_Position(HIC_Text_Karacter_Info.getCPtr(info), p);
  }

  public static void HIC_Set_KInfo_Point(HIC_Text_Karacter_Info info, HIC_Point[] p) {
    HICSPINVOKE.HIC_Set_KInfo_Point(HIC_Text_Karacter_Info.getCPtr(info), p);
  }

  public static void HIC_Set_KInfo_String_Width(HIC_Text_Karacter_Info info, float width) {
    HICSPINVOKE.HIC_Set_KInfo_String_Width(HIC_Text_Karacter_Info.getCPtr(info), width);
  }

  public static void HIC_Set_KInfo_String_Height(HIC_Text_Karacter_Info info, float height) {
    HICSPINVOKE.HIC_Set_KInfo_String_Height(HIC_Text_Karacter_Info.getCPtr(info), height);
  }

  public static void HIC_Set_KInfo_String_X(HIC_Text_Karacter_Info info, float x) {
    HICSPINVOKE.HIC_Set_KInfo_String_X(HIC_Text_Karacter_Info.getCPtr(info), x);
  }

  public static void HIC_Set_KInfo_String_Y(HIC_Text_Karacter_Info info, float y) {
    HICSPINVOKE.HIC_Set_KInfo_String_Y(HIC_Text_Karacter_Info.getCPtr(info), y);
  }

  public static void HIC_Set_KInfo_Screen_Width(HIC_Text_Karacter_Info info, float width) {
    HICSPINVOKE.HIC_Set_KInfo_Screen_Width(HIC_Text_Karacter_Info.getCPtr(info), width);
  }

  public static void HIC_Set_KInfo_Screen_Height(HIC_Text_Karacter_Info info, float height) {
    HICSPINVOKE.HIC_Set_KInfo_Screen_Height(HIC_Text_Karacter_Info.getCPtr(info), height);
  }

  public static void HIC_Set_KInfo_Screen_X(HIC_Text_Karacter_Info info, float x) {
    HICSPINVOKE.HIC_Set_KInfo_Screen_X(HIC_Text_Karacter_Info.getCPtr(info), x);
  }

  public static void HIC_Set_KInfo_Screen_Y(HIC_Text_Karacter_Info info, float y) {
    HICSPINVOKE.HIC_Set_KInfo_Screen_Y(HIC_Text_Karacter_Info.getCPtr(info), y);
  }

  /// <summary>
  /// Flags are cast from HIC_KInfo_Flags to int; any combination of values is forwarded without
  /// validation.
  /// </summary>
  public static void HIC_Set_KInfo_Flags(HIC_Text_Karacter_Info info, HIC_KInfo_Flags flags) {
    HICSPINVOKE.HIC_Set_KInfo_Flags(HIC_Text_Karacter_Info.getCPtr(info), (int)flags);
  }

  /// <summary>
  /// Vertex symbol, name, size and colours follow the same pattern as the marker setters.
  /// </summary>
  public static void HIC_Set_Vertex_Symbol(HIC_Rendition nr, int nsymbol) {
    HICSPINVOKE.HIC_Set_Vertex_Symbol(HIC_Rendition.getCPtr(nr), nsymbol);
  }

  public static void HIC_Set_Vertex_Name(HIC_Rendition nr, string nname) {
    HICSPINVOKE.HIC_Set_Vertex_Name(HIC_Rendition.getCPtr(nr), nname);
  }

  public static void HIC_Set_Vertex_Size(HIC_Rendition nr, float nsize) {
    HICSPINVOKE.HIC_Set_Vertex_Size(HIC_Rendition.getCPtr(nr), nsize);
  }

  public static void HIC_Set_Variable_Vertex_Size(HIC_Rendition nr, HIC_Size_Units nunits, float nsize) {
    HICSPINVOKE.HIC_Set_Variable_Vertex_Size(HIC_Rendition.getCPtr(nr), (int)nunits, nsize);
  }

  public static void HIC_Set_Vertex_Color(HIC_Rendition nr, HIC_RGB[] rgb) {
    HICSPINVOKE.HIC_Set_Vertex_Color(HIC_Rendition.getCPtr(nr), rgb);
  }

  public static void HIC_Set_Vertex_Contrast_Color(HIC_Rendition nr, HIC_RGB[] rgb) {
    HICSPINVOKE.HIC_Set_Vertex_Contrast_Color(HIC_Rendition.getCPtr(nr), rgb);
  }

  public static void HIC_Set_Internal_Vertex_Color(HIC_Rendition nr, int arg1) {
    HICSPINVOKE.HIC_Set_Internal_Vertex_Color(HIC_Rendition.getCPtr(nr), arg1);
  }

  /// <summary>
  /// Window patterns accept an int, or a user face pattern wrapper through
  /// HIC_Set_User_Window_Pattern.
  /// </summary>
  public static void HIC_Set_Window_Pattern(HIC_Rendition nr, int npattern) {
    HICSPINVOKE.HIC_Set_Window_Pattern(HIC_Rendition.getCPtr(nr), npattern);
  }

  public static void HIC_Set_User_Window_Pattern(HIC_Rendition nr, HIC_User_Face_Pattern upat) {
    HICSPINVOKE.HIC_Set_User_Window_Pattern(HIC_Rendition.getCPtr(nr), HIC_User_Face_Pattern.getCPtr(upat));
  }

  public static void HIC_Set_Window_Color(HIC_Rendition nr, HIC_RGB[] rgb) {
    HICSPINVOKE.HIC_Set_Window_Color(HIC_Rendition.getCPtr(nr), rgb);
  }

  public static void HIC_Set_Internal_Window_Color(HIC_Rendition nr, int arg1) {
    HICSPINVOKE.HIC_Set_Internal_Window_Color(HIC_Rendition.getCPtr(nr), arg1);
  }

  public static void HIC_Set_Window_Contrast_Color(HIC_Rendition nr, HIC_RGB[] rgb) {
    HICSPINVOKE.HIC_Set_Window_Contrast_Color(HIC_Rendition.getCPtr(nr), rgb);
  }

  public static void HIC_Set_Internal_Window_Contrast_Color(HIC_Rendition nr, int arg1) {
    HICSPINVOKE.HIC_Set_Internal_Window_Contrast_Color(HIC_Rendition.getCPtr(nr), arg1);
  }

  /// <summary>
  /// Line weight, pattern, style and colours follow the edge setters, with ints for fixed values
  /// and units cast from HIC_Size_Units for variable weight.
  /// </summary>
  public static void HIC_Set_Line_Weight(HIC_Rendition nr, int nweight) {
    HICSPINVOKE.HIC_Set_Line_Weight(HIC_Rendition.getCPtr(nr), nweight);
  }

  public static void HIC_Set_Variable_Line_Weight(HIC_Rendition nr, HIC_Size_Units nunit, float nweight) {
    HICSPINVOKE.HIC_Set_Variable_Line_Weight(HIC_Rendition.getCPtr(nr), (int)nunit, nweight);
  }

  public static void HIC_Set_Line_Pattern(HIC_Rendition nr, int npattern) {
    HICSPINVOKE.HIC_Set_Line_Pattern(HIC_Rendition.getCPtr(nr), npattern);
  }

  public static void HIC_Set_Line_Style(HIC_Rendition nr, string nname) {
    HICSPINVOKE.HIC_Set_Line_Style(HIC_Rendition.getCPtr(nr), nname);
  }

  public static void HIC_Set_User_Line_Pattern(HIC_Rendition nr, HIC_Line_Style upat) {
    HICSPINVOKE.HIC_Set_User_Line_Pattern(HIC_Rendition.getCPtr(nr), HIC_Line_Style.getCPtr(upat));
  }

  public static void HIC_Set_Line_Color(HIC_Rendition nr, HIC_RGB[] rgb) {
    HICSPINVOKE.HIC_Set_Line_Color(HIC_Rendition.getCPtr(nr), rgb);
  }

  public static void HIC_Set_Line_Contrast_Color(HIC_Rendition nr, HIC_RGB[] rgb) {
    HICSPINVOKE.HIC_Set_Line_Contrast_Color(HIC_Rendition.getCPtr(nr), rgb);
  }

  public static void HIC_Set_Internal_Line_Color(HIC_Rendition nr, int arg1) {
    HICSPINVOKE.HIC_Set_Internal_Line_Color(HIC_Rendition.getCPtr(nr), arg1);
  }

  /// <summary>
  /// LOD clamp is set and shown as an int; enable and disable are separate calls that keep no
  /// managed flag.
  /// </summary>
  public static void HIC_Set_LOD_Clamp(HIC_Rendition nr, int clampval) {
    HICSPINVOKE.HIC_Set_LOD_Clamp(HIC_Rendition.getCPtr(nr), clampval);
  }

  public static int HIC_Show_LOD_Clamp(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_LOD_Clamp(HIC_Rendition.getCPtr(nr));
  }

  public static void HIC_LOD_Enable(HIC_Rendition nr) {
    HICSPINVOKE.HIC_LOD_Enable(HIC_Rendition.getCPtr(nr));
  }

  public static void HIC_LOD_Disable(HIC_Rendition nr) {
    HICSPINVOKE.HIC_LOD_Disable(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// The modelling matrix goes as a float array; its length is not checked here.
  /// </summary>
  public static void HIC_Set_Modelling_Matrix(HIC_Rendition nr, float[] fp) {
    HICSPINVOKE.HIC_Set_Modelling_Matrix(HIC_Rendition.getCPtr(nr), fp);
  }

  /// <summary>
  /// Polyedge setters each hand one array or value to a geometry; strips and lengths are separate
  /// calls, so keeping them consistent is up to the caller.
  /// </summary>
  public static void HIC_Set_Polyedge_Vertex_Normals(HIC_Geometry pe, HIC_Vector[] vnormals) {
    HICSPINVOKE.HIC_Set_Polyedge_Vertex_Normals(HIC_Geometry.getCPtr(pe), vnormals);
  }

  public static void HIC_Set_Polyedge_Vertex_Parameters(HIC_Geometry pe, float[] vparameters) {
    HICSPINVOKE.HIC_Set_Polyedge_Vertex_Parameters(HIC_Geometry.getCPtr(pe), vparameters);
  }

  public static void HIC_Set_Polyedge_Findex_Color_Interpolation(HIC_Geometry pe, bool flag) {
    HICSPINVOKE.HIC_Set_Polyedge_Findex_Color_Interpolation(HIC_Geometry.getCPtr(pe), flag);
  }

  public static void HIC_Set_Polyedge_Vertex_Parameter_Width(HIC_Geometry pe, int width) {
    HICSPINVOKE.HIC_Set_Polyedge_Vertex_Parameter_Width(HIC_Geometry.getCPtr(pe), width);
  }

  public static void HIC_Set_Polyedge_Points(HIC_Geometry pe, HIC_Point[] pts) {
    HICSPINVOKE.HIC_Set_Polyedge_Points(HIC_Geometry.getCPtr(pe), pts);
  }

  public static void HIC_Set_Polyedge_Strips(HIC_Geometry pe, int str) {
    HICSPINVOKE.HIC_Set_Polyedge_Strips(HIC_Geometry.getCPtr(pe), str);
  }

  public static void HIC_Set_Polyedge_Lengths(HIC_Geometry pe, int[] lns) {
    HICSPINVOKE.HIC_Set_Polyedge_Lengths(HIC_Geometry.getCPtr(pe), lns);
  }

  public static void HIC_Set_Polyedge_Vertex_Indices(HIC_Geometry pe, int[] vi) {
    HICSPINVOKE.HIC_Set_Polyedge_Vertex_Indices(HIC_Geometry.getCPtr(pe), vi);
  }

  public static void HIC_Set_Polyedge_Edge_Normals(HIC_Geometry pe, HIC_Vector[] enormals) {
    HICSPINVOKE.HIC_Set_Polyedge_Edge_Normals(HIC_Geometry.getCPtr(pe), enormals);
  }

  public static void HIC_Set_Polyedge_Vertex_Findices(HIC_Geometry pe, float[] vfindices) {
    HICSPINVOKE.HIC_Set_Polyedge_Vertex_Findices(HIC_Geometry.getCPtr(pe), vfindices);
  }

  public static void HIC_Set_Polyedge_Edge_Indices(HIC_Geometry pe, int[] ei) {
    HICSPINVOKE.HIC_Set_Polyedge_Edge_Indices(HIC_Geometry.getCPtr(pe), ei);
  }

  public static void HIC_Set_Polyedge_Edge_Colors(HIC_Geometry pe, HIC_RGB[] ecolors) {
    HICSPINVOKE.HIC_Set_Polyedge_Edge_Colors(HIC_Geometry.getCPtr(pe), ecolors);
  }

  public static void HIC_Set_Polyedge_Vertex_Colors(HIC_Geometry pe, HIC_RGB[] vcolors) {
    HICSPINVOKE.HIC_Set_Polyedge_Vertex_Colors(HIC_Geometry.getCPtr(pe), vcolors);
  }

  /// <summary>
  /// Polyedge getters return bare native pointers; ExtractArray&lt;T&gt;, ExtractIntArray or
  /// ExtractFloatArray can copy them once a count is known, for example from
  /// HIC_Show_Polyedge_Point_Count.
  /// </summary>
  public static IntPtr HIC_Show_Polyedge_Points(HIC_Geometry pe) {
    return HICSPINVOKE.HIC_Show_Polyedge_Points(HIC_Geometry.getCPtr(pe));
  }

  public static IntPtr HIC_Show_Polyedge_Vertex_Normals(HIC_Geometry pe) {
    return HICSPINVOKE.HIC_Show_Polyedge_Vertex_Normals(HIC_Geometry.getCPtr(pe));
  }

  public static IntPtr HIC_Show_Polyedge_Lengths(HIC_Geometry pe) {
    return HICSPINVOKE.HIC_Show_Polyedge_Lengths(HIC_Geometry.getCPtr(pe));
  }

  public static IntPtr HIC_Show_Polyedge_Vertex_Parameters(HIC_Geometry pe) {
    return HICSPINVOKE.HIC_Show_Polyedge_Vertex_Parameters(HIC_Geometry.getCPtr(pe));
  }

  public static int HIC_Show_Polyedge_Vertex_Parameter_Width(HIC_Geometry pe) {
    return HICSPINVOKE.HIC_Show_Polyedge_Vertex_Parameter_Width(HIC_Geometry.getCPtr(pe));
  }

  public static bool HIC_Show_Polyedge_Findex_Color_Interpolation(HIC_Geometry pe) {
    return HICSPINVOKE.HIC_Show_Polyedge_Findex_Color_Interpolation(HIC_Geometry.getCPtr(pe));
  }

  public static IntPtr HIC_Show_Polyedge_Vertex_Indices(HIC_Geometry pe) {
    return HICSPINVOKE.HIC_Show_Polyedge_Vertex_Indices(HIC_Geometry.getCPtr(pe));
  }

  /// <summary>
  /// Counts and strips come back as ints, useful as the count argument to the Extract helpers.
  /// </summary>
  public static int HIC_Show_Polyedge_Point_Count(HIC_Geometry pe) {
    return HICSPINVOKE.HIC_Show_Polyedge_Point_Count(HIC_Geometry.getCPtr(pe));
  }

  public static int HIC_Show_Polyedge_Edge_Count(HIC_Geometry pe) {
    return HICSPINVOKE.HIC_Show_Polyedge_Edge_Count(HIC_Geometry.getCPtr(pe));
  }

  public static int HIC_Show_Polyedge_Strips(HIC_Geometry pe) {
    return HICSPINVOKE.HIC_Show_Polyedge_Strips(HIC_Geometry.getCPtr(pe));
  }

  public static IntPtr HIC_Show_Polyedge_Edge_Indices(HIC_Geometry pe) {
    return HICSPINVOKE.HIC_Show_Polyedge_Edge_Indices(HIC_Geometry.getCPtr(pe));
  }

  public static IntPtr HIC_Show_Polyedge_Edge_Colors(HIC_Geometry pe) {
    return HICSPINVOKE.HIC_Show_Polyedge_Edge_Colors(HIC_Geometry.getCPtr(pe));
  }

  public static IntPtr HIC_Show_Polyedge_Edge_Normals(HIC_Geometry pe) {
    return HICSPINVOKE.HIC_Show_Polyedge_Edge_Normals(HIC_Geometry.getCPtr(pe));
  }

  public static IntPtr HIC_Show_Polyedge_Vertex_Colors(HIC_Geometry pe) {
    return HICSPINVOKE.HIC_Show_Polyedge_Vertex_Colors(HIC_Geometry.getCPtr(pe));
  }

  public static IntPtr HIC_Show_Polyedge_Vertex_Findices(HIC_Geometry pe) {
    return HICSPINVOKE.HIC_Show_Polyedge_Vertex_Findices(HIC_Geometry.getCPtr(pe));
  }

  /// <summary>
  /// Returns the isoline index as an int with no interpretation.
  /// </summary>
  public static int HIC_Show_Polyedge_Isoline_Index(HIC_Geometry pe) {
    return HICSPINVOKE.HIC_Show_Polyedge_Isoline_Index(HIC_Geometry.getCPtr(pe));
  }

  /// <summary>
  /// Polymarker getters return bare pointers like the polyedge ones, with point count and length
  /// available as ints.
  /// </summary>
  public static IntPtr HIC_Show_Polymarker_Points(HIC_Geometry pm) {
    return HICSPINVOKE.HIC_Show_Polymarker_Points(HIC_Geometry.getCPtr(pm));
  }

  public static int HIC_Show_Polymarker_Point_Count(HIC_Geometry pm) {
    return HICSPINVOKE.HIC_Show_Polymarker_Point_Count(HIC_Geometry.getCPtr(pm));
  }

  public static int HIC_Show_Polymarker_Length(HIC_Geometry pm) {
    return HICSPINVOKE.HIC_Show_Polymarker_Length(HIC_Geometry.getCPtr(pm));
  }

  public static IntPtr HIC_Show_Polymarker_Vertex_Indices(HIC_Geometry pm) {
    return HICSPINVOKE.HIC_Show_Polymarker_Vertex_Indices(HIC_Geometry.getCPtr(pm));
  }

  public static IntPtr HIC_Show_Polymarker_Vertex_Colors(HIC_Geometry pm) {
    return HICSPINVOKE.HIC_Show_Polymarker_Vertex_Colors(HIC_Geometry.getCPtr(pm));
  }

  public static IntPtr HIC_Show_Polymarker_Vertex_Findices(HIC_Geometry pm) {
    return HICSPINVOKE.HIC_Show_Polymarker_Vertex_Findices(HIC_Geometry.getCPtr(pm));
  }

  public static IntPtr HIC_Show_Polymarker_Vertex_Normals(HIC_Geometry pm) {
    return HICSPINVOKE.HIC_Show_Polymarker_Vertex_Normals(HIC_Geometry.getCPtr(pm));
  }

  public static IntPtr HIC_Show_Polymarker_Vertex_Parameters(HIC_Geometry pm) {
    return HICSPINVOKE.HIC_Show_Polymarker_Vertex_Parameters(HIC_Geometry.getCPtr(pm));
  }

  public static int HIC_Show_Polymarker_Vertex_Parameter_Width(HIC_Geometry pm) {
    return HICSPINVOKE.HIC_Show_Polymarker_Vertex_Parameter_Width(HIC_Geometry.getCPtr(pm));
  }

  public static bool HIC_Show_Polymarker_Findex_Color_Interpolation(HIC_Geometry pm) {
    return HICSPINVOKE.HIC_Show_Polymarker_Findex_Color_Interpolation(HIC_Geometry.getCPtr(pm));
  }

  /// <summary>
  /// Polymarker setters mirror the getters; each array goes through unchanged and unchecked.
  /// </summary>
  public static void HIC_Set_Polymarker_Points(HIC_Geometry pm, HIC_Point[] pts) {
    HICSPINVOKE.HIC_Set_Polymarker_Points(HIC_Geometry.getCPtr(pm), pts);
  }

  public static void HIC_Set_Polymarker_Length(HIC_Geometry pm, int len) {
    HICSPINVOKE.HIC_Set_Polymarker_Length(HIC_Geometry.getCPtr(pm), len);
  }

  public static void HIC_Set_Polymarker_Vertex_Indices(HIC_Geometry pm, int[] vi) {
    HICSPINVOKE.HIC_Set_Polymarker_Vertex_Indices(HIC_Geometry.getCPtr(pm), vi);
  }

  public static void HIC_Set_Polymarker_Vertex_Colors(HIC_Geometry pm, HIC_RGB[] vcolors) {
    HICSPINVOKE.HIC_Set_Polymarker_Vertex_Colors(HIC_Geometry.getCPtr(pm), vcolors);
  }

  public static void HIC_Set_Polymarker_Vertex_Findices(HIC_Geometry pm, float[] vfindices) {
    HICSPINVOKE.HIC_Set_Polymarker_Vertex_Findices(HIC_Geometry.getCPtr(pm), vfindices);
  }

  public static void HIC_Set_Polymarker_Vertex_Normals(HIC_Geometry pm, HIC_Vector[] vnormals) {
    HICSPINVOKE.HIC_Set_Polymarker_Vertex_Normals(HIC_Geometry.getCPtr(pm), vnormals);
  }

  public static void HIC_Set_Polymarker_Vertex_Parameters(HIC_Geometry pm, float[] vparameters) {
    HICSPINVOKE.HIC_Set_Polymarker_Vertex_Parameters(HIC_Geometry.getCPtr(pm), vparameters);
  }

  public static void HIC_Set_Polymarker_Vertex_Parameter_Width(HIC_Geometry pm, int width) {
    HICSPINVOKE.HIC_Set_Polymarker_Vertex_Parameter_Width(HIC_Geometry.getCPtr(pm), width);
  }

  public static void HIC_Set_Polymarker_Findex_Color_Interpolation(HIC_Geometry pm, bool flag) {
    HICSPINVOKE.HIC_Set_Polymarker_Findex_Color_Interpolation(HIC_Geometry.getCPtr(pm), flag);
  }

  /// <summary>
  /// Tristrip setters follow the same form, adding face indices, face colours and face normals as
  /// HIC_Plane arrays.
  /// </summary>
  public static void HIC_Set_Tristrip_Points(HIC_Geometry ts, HIC_Point[] pts) {
    HICSPINVOKE.HIC_Set_Tristrip_Points(HIC_Geometry.getCPtr(ts), pts);
  }

  public static void HIC_Set_Tristrip_Strips(HIC_Geometry ts, int str) {
    HICSPINVOKE.HIC_Set_Tristrip_Strips(HIC_Geometry.getCPtr(ts), str);
  }

  public static void HIC_Set_Tristrip_Lengths(HIC_Geometry ts, int[] lns) {
    HICSPINVOKE.HIC_Set_Tristrip_Lengths(HIC_Geometry.getCPtr(ts), lns);
  }

  public static void HIC_Set_Tristrip_Vertex_Indices(HIC_Geometry ts, int[] vi) {
    HICSPINVOKE.HIC_Set_Tristrip_Vertex_Indices(HIC_Geometry.getCPtr(ts), vi);
  }

  public static void HIC_Set_Tristrip_Face_Indices(HIC_Geometry ts, int[] fi) {
    HICSPINVOKE.HIC_Set_Tristrip_Face_Indices(HIC_Geometry.getCPtr(ts), fi);
  }

  public static void HIC_Set_Tristrip_Face_Colors(HIC_Geometry ts, HIC_RGB[] fcolors) {
    HICSPINVOKE.HIC_Set_Tristrip_Face_Colors(HIC_Geometry.getCPtr(ts), fcolors);
  }

  public static void HIC_Set_Tristrip_Face_Normals(HIC_Geometry ts, HIC_Plane[] fnormals) {
    HICSPINVOKE.HIC_Set_Tristrip_Face_Normals(HIC_Geometry.getCPtr(ts), fnormals);
  }

  public static void HIC_Set_Tristrip_Vertex_Colors(HIC_Geometry ts, HIC_RGB[] vcolors) {
    HICSPINVOKE.HIC_Set_Tristrip_Vertex_Colors(HIC_Geometry.getCPtr(ts), vcolors);
  }

  public static void HIC_Set_Tristrip_Vertex_Findices(HIC_Geometry ts, float[] vfindices) {
    HICSPINVOKE.HIC_Set_Tristrip_Vertex_Findices(HIC_Geometry.getCPtr(ts), vfindices);
  }

  public static void HIC_Set_Tristrip_Vertex_Normals(HIC_Geometry ts, HIC_Vector[] vnormals) {
    HICSPINVOKE.HIC_Set_Tristrip_Vertex_Normals(HIC_Geometry.getCPtr(ts), vnormals);
  }

  public static void HIC_Set_Tristrip_Vertex_Parameters(HIC_Geometry ts, float[] vparameters) {
    HICSPINVOKE.HIC_Set_Tristrip_Vertex_Parameters(HIC_Geometry.getCPtr(ts), vparameters);
  }

  public static void HIC_Set_Tristrip_Findex_Color_Interpolation(HIC_Geometry ts, bool flag) {
    HICSPINVOKE.HIC_Set_Tristrip_Findex_Color_Interpolation(HIC_Geometry.getCPtr(ts), flag);
  }

  public static void HIC_Set_Tristrip_Vertex_Parameter_Width(HIC_Geometry ts, int width) {
    HICSPINVOKE.HIC_Set_Tristrip_Vertex_Parameter_Width(HIC_Geometry.getCPtr(ts), width);
  }

  /// <summary>
  /// The caller's StringBuilder goes to the native call; its capacity is not set here, so it must
  /// be sized by the caller. keys carries count segment keys, also unchecked.
  /// </summary>
  public static bool HIC_PShow_One_Net_User_Option(HIC_Rendition nr, int count, int[] keys, string uoname, System.Text.StringBuilder options) {
    return HICSPINVOKE.HIC_PShow_One_Net_User_Option(HIC_Rendition.getCPtr(nr), count, keys, uoname, options);
  }

  public static bool HIC_Show_One_User_Option_By_Key(HIC_Rendition nr, int key, string uoname, System.Text.StringBuilder options) {
    return HICSPINVOKE.HIC_Show_One_User_Option_By_Key(HIC_Rendition.getCPtr(nr), key, uoname, options);
  }

  /// <summary>
  /// User data comes back through the caller's byte array and data_length_out; the method returns
  /// nothing, so results arrive only through those arrays.
  /// </summary>
  public static void HIC_PShow_One_Net_User_Data(HIC_Rendition nr, int count, int[] keys, int index, byte[] data, int data_length, int[] data_length_out) {
    HICSPINVOKE.HIC_PShow_One_Net_User_Data(HIC_Rendition.getCPtr(nr), count, keys, index, data, data_length, data_length_out);
  }

  public static void HIC_Show_One_User_Data_By_Key(HIC_Rendition nr, int key, int index, byte[] data, int data_length, int[] data_length_out) {
    HICSPINVOKE.HIC_Show_One_User_Data_By_Key(HIC_Rendition.getCPtr(nr), key, index, data, data_length, data_length_out);
  }

  /// <summary>
  /// Index show and set return ints from the native side; the set variants for index and option
  /// both return ints too.
  /// </summary>
  public static int HIC_Show_User_Index(HIC_Rendition nr, int index) {
    return HICSPINVOKE.HIC_Show_User_Index(HIC_Rendition.getCPtr(nr), index);
  }

  public static int HIC_Set_User_Index(HIC_Rendition nr, int index, int value) {
    return HICSPINVOKE.HIC_Set_User_Index(HIC_Rendition.getCPtr(nr), index, value);
  }

  public static int HIC_Show_User_Option_By_Index(HIC_Rendition nr, int index) {
    return HICSPINVOKE.HIC_Show_User_Option_By_Index(HIC_Rendition.getCPtr(nr), index);
  }

  public static int HIC_Set_User_Option_By_Index(HIC_Rendition nr, int index, string value) {
    return HICSPINVOKE.HIC_Set_User_Option_By_Index(HIC_Rendition.getCPtr(nr), index, value);
  }

  /// <summary>
  /// Visibility and selectability are set and shown as ints; the Even_Invisible pair is separate.
  /// </summary>
  public static void HIC_Set_Visibility(HIC_Rendition nr, int vis) {
    HICSPINVOKE.HIC_Set_Visibility(HIC_Rendition.getCPtr(nr), vis);
  }

  public static int HIC_Show_Visibility(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Visibility(HIC_Rendition.getCPtr(nr));
  }

  public static void HIC_Set_Selectability(HIC_Rendition nr, int sel) {
    HICSPINVOKE.HIC_Set_Selectability(HIC_Rendition.getCPtr(nr), sel);
  }

  public static int HIC_Show_Selectability(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Selectability(HIC_Rendition.getCPtr(nr));
  }

  public static void HIC_Set_Selectability_Even_Invisible(HIC_Rendition nr, int sel) {
    HICSPINVOKE.HIC_Set_Selectability_Even_Invisible(HIC_Rendition.getCPtr(nr), sel);
  }

  public static int HIC_Show_Selectability_Even_Invisible(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Selectability_Even_Invisible(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Near and far values are passed as given; no ordering between them is checked here.
  /// </summary>
  public static void HIC_Set_Z_Range(HIC_Rendition nr, float _near_, float _far_) {
    HICSPINVOKE.HIC_Set_Z_Range(HIC_Rendition.getCPtr(nr), _near_, _far_);
  }

  /// <summary>
  /// Returns the callback data as an int.
  /// </summary>
  public static int HIC_Show_Callback_Data(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Callback_Data(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Passes a proxy key through; the wrapper keeps no list of ignored keys.
  /// </summary>
  public static void HIC_Ignore_Proxy(HIC_Rendition nr, int proxy_key) {
    HICSPINVOKE.HIC_Ignore_Proxy(HIC_Rendition.getCPtr(nr), proxy_key);
  }

  /// <summary>
  /// Cylinder radius is a float; axes and basis axes are set from point or vector arrays and shown
  /// as bare pointers.
  /// </summary>
  public static void HIC_Set_Cylinder_Radius(HIC_Geometry geo, float radius) {
    HICSPINVOKE.HIC_Set_Cylinder_Radius(HIC_Geometry.getCPtr(geo), radius);
  }

  public static void HIC_Set_Cylinder_Basis_Axis0(HIC_Geometry geo, HIC_Vector[] v) {
    HICSPINVOKE.HIC_Set_Cylinder_Basis_Axis0(HIC_Geometry.getCPtr(geo), v);
  }

  public static void HIC_Set_Cylinder_Basis_Axis1(HIC_Geometry geo, HIC_Vector[] v) {
    HICSPINVOKE.HIC_Set_Cylinder_Basis_Axis1(HIC_Geometry.getCPtr(geo), v);
  }

  public static void HIC_Set_Cylinder_Axis0(HIC_Geometry geo, HIC_Point[] p) {
    HICSPINVOKE.HIC_Set_Cylinder_Axis0(HIC_Geometry.getCPtr(geo), p);
  }

  public static void HIC_Set_Cylinder_Axis1(HIC_Geometry geo, HIC_Point[] p) {
    HICSPINVOKE.HIC_Set_Cylinder_Axis1(HIC_Geometry.getCPtr(geo), p);
  }

  public static float HIC_Show_Cylinder_Radius(HIC_Geometry geo) {
    return HICSPINVOKE.HIC_Show_Cylinder_Radius(HIC_Geometry.getCPtr(geo));
  }

  public static IntPtr HIC_Show_Cylinder_Basis_Axis0(HIC_Geometry geo) {
    return HICSPINVOKE.HIC_Show_Cylinder_Basis_Axis0(HIC_Geometry.getCPtr(geo));
  }

  public static IntPtr HIC_Show_Cylinder_Basis_Axis1(HIC_Geometry geo) {
    return HICSPINVOKE.HIC_Show_Cylinder_Basis_Axis1(HIC_Geometry.getCPtr(geo));
  }

  public static IntPtr HIC_Show_Cylinder_Axis0(HIC_Geometry geo) {
    return HICSPINVOKE.HIC_Show_Cylinder_Axis0(HIC_Geometry.getCPtr(geo));
  }

  public static IntPtr HIC_Show_Cylinder_Axis1(HIC_Geometry geo) {
    return HICSPINVOKE.HIC_Show_Cylinder_Axis1(HIC_Geometry.getCPtr(geo));
  }

  /// <summary>
  /// Polycylinder setters take an index or basis_index with each value, passed through without
  /// range checks.
  /// </summary>
  public static void HIC_Set_PolyCylinder_Basis_Axis0(HIC_Geometry geo, int basis_index, HIC_Vector[] v) {
    HICSPINVOKE.HIC_Set_PolyCylinder_Basis_Axis0(HIC_Geometry.getCPtr(geo), basis_index, v);
  }

  public static void HIC_Set_PolyCylinder_Basis_Axis1(HIC_Geometry geo, int basis_index, HIC_Vector[] v) {
    HICSPINVOKE.HIC_Set_PolyCylinder_Basis_Axis1(HIC_Geometry.getCPtr(geo), basis_index, v);
  }

  public static void HIC_Set_PolyCyliner_Points(HIC_Geometry geo, int index, HIC_Point[] p) {
    HICSPINVOKE.HIC_Set_PolyCyliner_Points(HIC_Geometry.getCPtr(geo), index, p);
  }

  public static void HIC_Set_PolyCylinder_Radii(HIC_Geometry geo, int index, float r) {
    HICSPINVOKE.HIC_Set_PolyCylinder_Radii(HIC_Geometry.getCPtr(geo), index, r);
  }

  public static IntPtr HIC_Show_PolyCylinder_Basis_Axis0(HIC_Geometry geo, int basis_index) {
    return HICSPINVOKE.HIC_Show_PolyCylinder_Basis_Axis0(HIC_Geometry.getCPtr(geo), basis_index);
  }

  public static IntPtr HIC_Show_PolyCylinder_Basis_Axis1(HIC_Geometry geo, int basis_index) {
    return HICSPINVOKE.HIC_Show_PolyCylinder_Basis_Axis1(HIC_Geometry.getCPtr(geo), basis_index);
  }

  public static IntPtr HIC_Show_PolyCylinder_Points(HIC_Geometry geo, int index) {
    return HICSPINVOKE.HIC_Show_PolyCylinder_Points(HIC_Geometry.getCPtr(geo), index);
  }

  public static float HIC_Show_PolyCylinder_Radii(HIC_Geometry geo, int index) {
    return HICSPINVOKE.HIC_Show_PolyCylinder_Radii(HIC_Geometry.getCPtr(geo), index);
  }

  /// <summary>
  /// Point count of the polycylinder, returned as an int.
  /// </summary>
  public static int HIC_Show_PolyCylinder_Point_Count(HIC_Geometry geo) {
    return HICSPINVOKE.HIC_Show_PolyCylinder_Point_Count(HIC_Geometry.getCPtr(geo));
  }

  /// <summary>
  /// Sphere radius set and shown as a float.
  /// </summary>
  public static void HIC_Set_Sphere_Radius(HIC_Geometry geo, float radius) {
    HICSPINVOKE.HIC_Set_Sphere_Radius(HIC_Geometry.getCPtr(geo), radius);
  }

  public static float HIC_Show_Sphere_Radius(HIC_Geometry geo) {
    return HICSPINVOKE.HIC_Show_Sphere_Radius(HIC_Geometry.getCPtr(geo));
  }

  /// <summary>
  /// Camera values are read one at a time: floats for field, oblique, eye distance, aspect and near
  /// limit; bare pointers for position, target, up vector and matrices; an int for projection.
  /// </summary>
  public static float HIC_Show_Camera_Field_Width(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Camera_Field_Width(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Camera_Field_Height(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Camera_Field_Height(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Camera_Oblique_X(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Camera_Oblique_X(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Camera_Oblique_Y(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Camera_Oblique_Y(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Camera_Eye_Distance(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Camera_Eye_Distance(HIC_Rendition.getCPtr(nr));
  }

  public static IntPtr HIC_Show_Camera_Position(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Camera_Position(HIC_Rendition.getCPtr(nr));
  }

  public static IntPtr HIC_Show_Camera_Target(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Camera_Target(HIC_Rendition.getCPtr(nr));
  }

  public static IntPtr HIC_Show_Camera_Up_Vector(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Camera_Up_Vector(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Camera_Projection(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Camera_Projection(HIC_Rendition.getCPtr(nr));
  }

  public static IntPtr HIC_Show_Camera_Positioning_Matrix(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Camera_Positioning_Matrix(HIC_Rendition.getCPtr(nr));
  }

  public static IntPtr HIC_Show_Camera_Projection_Matrix(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Camera_Projection_Matrix(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Camera_Aspect(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Camera_Aspect(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Camera_Near_Limit(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Camera_Near_Limit(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Current_Z_Max(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Current_Z_Max(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Device queries return strings, bools, ints or floats directly from HICSPINVOKE.
  /// </summary>
  public static string HIC_Show_Device_Type(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Type(HIC_Rendition.getCPtr(nr));
  }

  public static string HIC_Show_Actor_Name(HIC_Rendition inr) {
    return HICSPINVOKE.HIC_Show_Actor_Name(HIC_Rendition.getCPtr(inr));
  }

  public static string HIC_Show_Device_Driver(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Driver(HIC_Rendition.getCPtr(nr));
  }

  public static bool HIC_Show_Device_Windowing_System(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Windowing_System(HIC_Rendition.getCPtr(nr));
  }

  public static bool HIC_Show_Device_Locater(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Locater(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Device_Locater_Button_Count(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Locater_Button_Count(HIC_Rendition.getCPtr(nr));
  }

  public static string HIC_Show_Device_Locater_Type(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Locater_Type(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Device_Plane_Count(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Plane_Count(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Device_Colors(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Colors(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Max colours and pixel counts are ints; sizes, resolutions and aspect ratios are floats.
  /// </summary>
  public static int HIC_Show_Device_Max_Colors(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Max_Colors(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Device_Pixels_X(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Pixels_X(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Device_Pixels_Y(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Pixels_Y(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Device_Max_Pixels_X(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Max_Pixels_X(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Device_Max_Pixels_Y(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Max_Pixels_Y(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Device_Size_X(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Size_X(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Device_Size_Y(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Size_Y(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Device_Max_Size_X(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Max_Size_X(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Device_Max_Size_Y(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Max_Size_Y(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Device_Resolution_X(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Resolution_X(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Device_Resolution_Y(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Resolution_Y(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Device_Pixel_Aspect_Ratio(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Pixel_Aspect_Ratio(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Device_Window_Aspect_Ratio(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Window_Aspect_Ratio(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Window and colormap ids are returned as ints, not IntPtr.
  /// </summary>
  public static int HIC_Show_Device_Window_ID(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Window_ID(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Device_Window_ID2(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Window_ID2(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Device_Colormap_ID(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Colormap_ID(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Device_Z_Buffer_Depth(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Z_Buffer_Depth(HIC_Rendition.getCPtr(nr));
  }

  public static bool HIC_Show_Device_Hardware_Lights(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Hardware_Lights(HIC_Rendition.getCPtr(nr));
  }

  public static bool HIC_Show_Device_Gouraud_Shading(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Gouraud_Shading(HIC_Rendition.getCPtr(nr));
  }

  public static bool HIC_Show_Device_Phong_Shading(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Device_Phong_Shading(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Edge pattern is read back as a char, style as a string and weight as an int.
  /// </summary>
  public static char HIC_Show_Edge_Pattern(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Edge_Pattern(HIC_Rendition.getCPtr(nr));
  }

  public static string HIC_Show_Edge_Style(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Edge_Style(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Edge_Weight(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Edge_Weight(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Colours are read one float channel per call; only some targets have an Alpha getter, and each
  /// Internal getter returns an int.
  /// </summary>
  public static float HIC_Show_Edge_Color_Red(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Edge_Color_Red(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Edge_Color_Green(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Edge_Color_Green(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Edge_Color_Blue(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Edge_Color_Blue(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Edge_Color_Alpha(HIC_Rendition inr) {
    return HICSPINVOKE.HIC_Show_Edge_Color_Alpha(HIC_Rendition.getCPtr(inr));
  }

  public static int HIC_Show_Internal_Edge_Color(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Internal_Edge_Color(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Edge_Contrast_Color_Red(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Edge_Contrast_Color_Red(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Edge_Contrast_Color_Green(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Edge_Contrast_Color_Green(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Edge_Contrast_Color_Blue(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Edge_Contrast_Color_Blue(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Internal_Edge_Contrast_Color(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Internal_Edge_Contrast_Color(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Face_Displacement(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_Displacement(HIC_Rendition.getCPtr(nr));
  }

  public static char HIC_Show_Face_Pattern(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_Pattern(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Diffuse material colour comes back as a bare pointer rather than channels.
  /// </summary>
  public static IntPtr HIC_Show_Face_Material_Diffuse_Color(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_Material_Diffuse_Color(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Face_Color_Red(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_Color_Red(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Face_Color_Green(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_Color_Green(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Face_Color_Blue(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_Color_Blue(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Face_Color_Alpha(HIC_Rendition inr) {
    return HICSPINVOKE.HIC_Show_Face_Color_Alpha(HIC_Rendition.getCPtr(inr));
  }

  public static int HIC_Show_Internal_Face_Color(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Internal_Face_Color(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Face_Back_Color_Red(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_Back_Color_Red(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Face_Back_Color_Green(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_Back_Color_Green(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Face_Back_Color_Blue(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_Back_Color_Blue(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Face_Back_Color_Alpha(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_Back_Color_Alpha(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Internal_Face_Back_Color(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Internal_Face_Back_Color(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Face_Contrast_Color_Red(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_Contrast_Color_Red(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Face_Contrast_Color_Green(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_Contrast_Color_Green(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Face_Contrast_Color_Blue(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Face_Contrast_Color_Blue(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Internal_Face_Contrast_Color(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Internal_Face_Contrast_Color(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Hard clip and window extent return rectangle wrappers, or null for a zero pointer.
  /// </summary>
  public static HIC_Int_Rectangle HIC_Show_Full_Hard_Clip(HIC_Rendition nr) {
    IntPtr cPtr = HICSPINVOKE.HIC_Show_Full_Hard_Clip(HIC_Rendition.getCPtr(nr));
    return (cPtr == IntPtr.Zero) ? null : new HIC_Int_Rectangle(cPtr, false);
  }

  /// <summary>
  /// Buffer size is returned directly as HIC_Int_Size with no wrapping or null check.
  /// </summary>
  public static HIC_Int_Size HIC_Show_Buffer_Size(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Buffer_Size(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// The current geometry is wrapped or null; its key, original key and owner come as ints.
  /// </summary>
  public static HIC_Geometry HIC_Show_Geometry(HIC_Rendition nr) {
    IntPtr cPtr = HICSPINVOKE.HIC_Show_Geometry(HIC_Rendition.getCPtr(nr));
    return (cPtr == IntPtr.Zero) ? null : new HIC_Geometry(cPtr, false);
  }

  public static int HIC_Show_Geometry_Key(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Geometry_Key(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Original_Geometry_Key(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Original_Geometry_Key(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// The native int is cast to HIC_Geometry_Type without checking that it names a defined value.
  /// </summary>
  public static HIC_Geometry_Type HIC_Show_Geometry_Type(HIC_Rendition nr) {
    return (HIC_Geometry_Type)HICSPINVOKE.HIC_Show_Geometry_Type(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Geometry_Owner(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Geometry_Owner(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Hidden surface queries return native bools.
  /// </summary>
  public static bool HIC_Show_Hidden_Surfaces(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Hidden_Surfaces(HIC_Rendition.getCPtr(nr));
  }

  public static bool HIC_Using_Hidden_Line_HSRA(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Using_Hidden_Line_HSRA(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Line pattern is a char, style a string, weight an int, then colour channels one float per
  /// call.
  /// </summary>
  public static char HIC_Show_Line_Pattern(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Line_Pattern(HIC_Rendition.getCPtr(nr));
  }

  public static string HIC_Show_Line_Style(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Line_Style(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Line_Weight(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Line_Weight(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Line_Color_Red(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Line_Color_Red(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Line_Color_Green(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Line_Color_Green(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Line_Color_Blue(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Line_Color_Blue(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Line_Color_Alpha(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Line_Color_Alpha(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Internal_Line_Color(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Internal_Line_Color(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Line_Contrast_Color_Red(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Line_Contrast_Color_Red(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Line_Contrast_Color_Green(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Line_Contrast_Color_Green(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Line_Contrast_Color_Blue(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Line_Contrast_Color_Blue(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Internal_Line_Contrast_Color(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Internal_Line_Contrast_Color(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Marker symbol is a char and name a string.
  /// </summary>
  public static char HIC_Show_Marker_Symbol(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Marker_Symbol(HIC_Rendition.getCPtr(nr));
  }

  public static string HIC_Show_Marker_Name(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Marker_Name(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Marker_Size(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Marker_Size(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Marker_Color_Red(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Marker_Color_Red(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Marker_Color_Green(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Marker_Color_Green(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Marker_Color_Blue(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Marker_Color_Blue(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Marker_Color_Alpha(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Marker_Color_Alpha(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Internal_Marker_Color(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Internal_Marker_Color(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Marker_Contrast_Color_Red(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Marker_Contrast_Color_Red(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Marker_Contrast_Color_Green(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Marker_Contrast_Color_Green(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Marker_Contrast_Color_Blue(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Marker_Contrast_Color_Blue(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Internal_Marker_Contrast_Color(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Internal_Marker_Contrast_Color(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Marker position is a bare pointer; X and Y sizes below are ints.
  /// </summary>
  public static IntPtr HIC_Show_Marker_Position(HIC_Geometry marker) {
    return HICSPINVOKE.HIC_Show_Marker_Position(HIC_Geometry.getCPtr(marker));
  }

  public static int HIC_Show_Marker_X_Size(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Marker_X_Size(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Marker_Y_Size(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Marker_Y_Size(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Modelling matrix and adjoint come back as bare pointers; ExtractFloatArray can copy them when
  /// the element count is known.
  /// </summary>
  public static IntPtr HIC_Show_Modelling_Matrix(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Modelling_Matrix(HIC_Rendition.getCPtr(nr));
  }

  public static IntPtr HIC_Show_Modelling_Matrix_Adjoint(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Modelling_Matrix_Adjoint(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Polyhedron point count, face count and face list length are ints; points and face list are
  /// bare pointers.
  /// </summary>
  public static int HIC_Get_Polyhedron_Point_Count(HIC_Geometry phon) {
    return HICSPINVOKE.HIC_Get_Polyhedron_Point_Count(HIC_Geometry.getCPtr(phon));
  }

  public static IntPtr HIC_Get_Polyhedron_Points(HIC_Geometry phon) {
    return HICSPINVOKE.HIC_Get_Polyhedron_Points(HIC_Geometry.getCPtr(phon));
  }

  public static IntPtr HIC_Get_Polyhedron_Shell_Face_List(HIC_Geometry phon) {
    return HICSPINVOKE.HIC_Get_Polyhedron_Shell_Face_List(HIC_Geometry.getCPtr(phon));
  }

  public static int HIC_Get_Polyhedron_Shell_Face_List_Length(HIC_Geometry phon) {
    return HICSPINVOKE.HIC_Get_Polyhedron_Shell_Face_List_Length(HIC_Geometry.getCPtr(phon));
  }

  public static int HIC_Get_Polyhedron_Face_Count(HIC_Geometry phon) {
    return HICSPINVOKE.HIC_Get_Polyhedron_Face_Count(HIC_Geometry.getCPtr(phon));
  }

  /// <summary>
  /// Object-to-screen matrix and adjoint are shown as pointers and set from a float array.
  /// </summary>
  public static IntPtr HIC_Show_Object_To_Screen_Matrix(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Object_To_Screen_Matrix(HIC_Rendition.getCPtr(nr));
  }

  public static IntPtr HIC_Show_Object_To_Screen_Adjoint(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Object_To_Screen_Adjoint(HIC_Rendition.getCPtr(nr));
  }

  public static void HIC_Set_Object_To_Screen_Matrix(HIC_Rendition nr, float[] fp) {
    HICSPINVOKE.HIC_Set_Object_To_Screen_Matrix(HIC_Rendition.getCPtr(nr), fp);
  }

  public static float HIC_Show_Current_Near_Limit(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Current_Near_Limit(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Current and original keys come back for both driver segment and segment info.
  /// </summary>
  public static int HIC_Show_Driver_Segment_Key(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Driver_Segment_Key(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Original_Driver_Segment_Key(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Original_Driver_Segment_Key(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Segment_Key(HIC_Segment_Info si) {
    return HICSPINVOKE.HIC_Show_Segment_Key(HIC_Segment_Info.getCPtr(si));
  }

  public static int HIC_Show_Original_Segment_Key(HIC_Segment_Info si) {
    return HICSPINVOKE.HIC_Show_Original_Segment_Key(HIC_Segment_Info.getCPtr(si));
  }

  /// <summary>
  /// Polygon and polyline counts are ints, their points bare pointers.
  /// </summary>
  public static int HIC_Show_Polygon_Visibility(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Polygon_Visibility(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Polygon_Count(HIC_Geometry polygon) {
    return HICSPINVOKE.HIC_Show_Polygon_Count(HIC_Geometry.getCPtr(polygon));
  }

  public static IntPtr HIC_Show_Polygon_Points(HIC_Geometry polygon) {
    return HICSPINVOKE.HIC_Show_Polygon_Points(HIC_Geometry.getCPtr(polygon));
  }

  public static int HIC_Show_Polyline_Count(HIC_Geometry polyline) {
    return HICSPINVOKE.HIC_Show_Polyline_Count(HIC_Geometry.getCPtr(polyline));
  }

  public static IntPtr HIC_Show_Polyline_Points(HIC_Geometry polyline) {
    return HICSPINVOKE.HIC_Show_Polyline_Points(HIC_Geometry.getCPtr(polyline));
  }

  public static IntPtr HIC_Show_Transform_Matrix(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Transform_Matrix(HIC_Rendition.getCPtr(nr));
  }

  public static bool HIC_Using_Analytic_HSRA(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Using_Analytic_HSRA(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Tristrip display list status is a bool; marking the texture prebound returns nothing.
  /// </summary>
  public static bool HIC_Tristrip_Has_DL(HIC_Geometry ts) {
    return HICSPINVOKE.HIC_Tristrip_Has_DL(HIC_Geometry.getCPtr(ts));
  }

  public static void HIC_Tristrip_Mark_Texture_Prebound(HIC_Geometry ts) {
    HICSPINVOKE.HIC_Tristrip_Mark_Texture_Prebound(HIC_Geometry.getCPtr(ts));
  }

  public static bool HIC_Using_Double_Buffer_Swap(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Using_Double_Buffer_Swap(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Packs four ints into one int natively; the Unpack getters return one byte channel each. Values
  /// above a byte are passed as given, with any clamping done natively.
  /// </summary>
  public static int HIC_Pack_RGBAS32(int r, int g, int b, int a) {
    return HICSPINVOKE.HIC_Pack_RGBAS32(r, g, b, a);
  }

  public static byte HIC_Unpack_RGBAS32_Red(int rgbas32) {
    return HICSPINVOKE.HIC_Unpack_RGBAS32_Red(rgbas32);
  }

  public static byte HIC_Unpack_RGBAS32_Green(int rgbas32) {
    return HICSPINVOKE.HIC_Unpack_RGBAS32_Green(rgbas32);
  }

  public static byte HIC_Unpack_RGBAS32_Blue(int rgbas32) {
    return HICSPINVOKE.HIC_Unpack_RGBAS32_Blue(rgbas32);
  }

  public static byte HIC_Unpack_RGBAS32_Alpha(int rgbas32) {
    return HICSPINVOKE.HIC_Unpack_RGBAS32_Alpha(rgbas32);
  }

  /// <summary>
  /// Vertex colour channels follow the same float-per-call pattern.
  /// </summary>
  public static float HIC_Show_Vertex_Color_Red(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Vertex_Color_Red(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Vertex_Color_Green(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Vertex_Color_Green(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Vertex_Color_Blue(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Vertex_Color_Blue(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Vertex_Color_Alpha(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Vertex_Color_Alpha(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Internal_Vertex_Color(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Internal_Vertex_Color(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Vertex_Contrast_Color_Red(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Vertex_Contrast_Color_Red(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Vertex_Contrast_Color_Green(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Vertex_Contrast_Color_Green(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Vertex_Contrast_Color_Blue(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Vertex_Contrast_Color_Blue(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Internal_Vertex_Contrast_Color(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Internal_Vertex_Contrast_Color(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Text alignment is an int and text path a bare pointer.
  /// </summary>
  public static int HIC_Show_Text_Alignment(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Text_Alignment(HIC_Rendition.getCPtr(nr));
  }

  public static IntPtr HIC_Show_Text_Path(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Text_Path(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Units come back as int and are cast to HIC_Size_Units without validation.
  /// </summary>
  public static HIC_Size_Units HIC_Show_Text_Font_Size_Units(HIC_Rendition nr) {
    return (HIC_Size_Units)HICSPINVOKE.HIC_Show_Text_Font_Size_Units(HIC_Rendition.getCPtr(nr));
  }

  public static HIC_Size_Units HIC_Show_Text_Font_Size_Tol_Units(HIC_Rendition nr) {
    return (HIC_Size_Units)HICSPINVOKE.HIC_Show_Text_Font_Size_Tol_Units(HIC_Rendition.getCPtr(nr));
  }

  public static HIC_Size_Units HIC_Show_Text_Font_Extra_Space_Units(HIC_Rendition nr) {
    return (HIC_Size_Units)HICSPINVOKE.HIC_Show_Text_Font_Extra_Space_Units(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Text_Font_ID(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Text_Font_ID(HIC_Rendition.getCPtr(nr));
  }

  public static string HIC_Show_Text_Font_Name(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Text_Font_Name(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Text_Font_Transform(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Text_Font_Transform(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Text_Font_Index(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Text_Font_Index(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Text_Color_Red(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Text_Color_Red(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Text_Color_Green(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Text_Color_Green(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Text_Color_Blue(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Text_Color_Blue(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Text_Color_Alpha(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Text_Color_Alpha(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Internal_Text_Color(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Internal_Text_Color(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Text string is a bare pointer; its length comes from HIC_Show_Text_Length.
  /// </summary>
  public static IntPtr HIC_Show_Text_String(HIC_Text_Info ti) {
    return HICSPINVOKE.HIC_Show_Text_String(HIC_Text_Info.getCPtr(ti));
  }

  public static int HIC_Show_Text_Length(HIC_Text_Info ti) {
    return HICSPINVOKE.HIC_Show_Text_Length(HIC_Text_Info.getCPtr(ti));
  }

  public static int HIC_Show_Text_Char_Encoding(HIC_Text_Info ti) {
    return HICSPINVOKE.HIC_Show_Text_Char_Encoding(HIC_Text_Info.getCPtr(ti));
  }

  public static int HIC_Show_Text_Line_Count(HIC_Text_Info ti) {
    return HICSPINVOKE.HIC_Show_Text_Line_Count(HIC_Text_Info.getCPtr(ti));
  }

  public static int HIC_Show_Text_Line_Index(HIC_Text_Info ti) {
    return HICSPINVOKE.HIC_Show_Text_Line_Index(HIC_Text_Info.getCPtr(ti));
  }

  public static IntPtr HIC_Show_Text_Counts(HIC_Text_Info ti) {
    return HICSPINVOKE.HIC_Show_Text_Counts(HIC_Text_Info.getCPtr(ti));
  }

  public static IntPtr HIC_Show_Text_Position(HIC_Text_Info ti) {
    return HICSPINVOKE.HIC_Show_Text_Position(HIC_Text_Info.getCPtr(ti));
  }

  public static IntPtr HIC_Show_Text_Reference(HIC_Text_Info ti) {
    return HICSPINVOKE.HIC_Show_Text_Reference(HIC_Text_Info.getCPtr(ti));
  }

  public static IntPtr HIC_Show_3D_Text_Position(HIC_Geometry t) {
    return HICSPINVOKE.HIC_Show_3D_Text_Position(HIC_Geometry.getCPtr(t));
  }

  public static IntPtr HIC_Show_Text_Baseline(HIC_Text_Info ti) {
    return HICSPINVOKE.HIC_Show_Text_Baseline(HIC_Text_Info.getCPtr(ti));
  }

  public static IntPtr HIC_Show_Text_Longest_Baseline(HIC_Text_Info ti) {
    return HICSPINVOKE.HIC_Show_Text_Longest_Baseline(HIC_Text_Info.getCPtr(ti));
  }

  public static IntPtr HIC_Show_Text_Char_Horizontal(HIC_Text_Info ti) {
    return HICSPINVOKE.HIC_Show_Text_Char_Horizontal(HIC_Text_Info.getCPtr(ti));
  }

  public static IntPtr HIC_Show_Text_Char_Vertical(HIC_Text_Info ti) {
    return HICSPINVOKE.HIC_Show_Text_Char_Vertical(HIC_Text_Info.getCPtr(ti));
  }

  public static IntPtr HIC_Show_Text_Next_Line(HIC_Text_Info ti) {
    return HICSPINVOKE.HIC_Show_Text_Next_Line(HIC_Text_Info.getCPtr(ti));
  }

  /// <summary>
  /// Character position is a bare pointer; width is a float. The index goes through without range
  /// checks.
  /// </summary>
  public static IntPtr HIC_Show_Text_Char_Position(HIC_Rendition nr, HIC_Text_Info ti, int index) {
    return HICSPINVOKE.HIC_Show_Text_Char_Position(HIC_Rendition.getCPtr(nr), HIC_Text_Info.getCPtr(ti), index);
  }

  public static float HIC_Show_Text_Char_Width(HIC_Rendition nr, HIC_Text_Info ti, int index) {
    return HICSPINVOKE.HIC_Show_Text_Char_Width(HIC_Rendition.getCPtr(nr), HIC_Text_Info.getCPtr(ti), index);
  }

  public static IntPtr HIC_Show_Text_KIndex(HIC_Rendition nr, HIC_Text_Info ti) {
    return HICSPINVOKE.HIC_Show_Text_KIndex(HIC_Rendition.getCPtr(nr), HIC_Text_Info.getCPtr(ti));
  }

  /// <summary>
  /// KInfo lookups wrap the pointer or return null for zero.
  /// </summary>
  public static HIC_Text_Karacter_Info HIC_Show_Text_KInfo_At_Index(HIC_Rendition nr, HIC_Text_Info ti, int index) {
    IntPtr cPtr = HICSPINVOKE.HIC_Show_Text_KInfo_At_Index(HIC_Rendition.getCPtr(nr), HIC_Text_Info.getCPtr(ti), index);
    return (cPtr == IntPtr.Zero) ? null : new HIC_Text_Karacter_Info(cPtr, false);
  }

  public static HIC_Text_Karacter_Info HIC_Show_Text_KInfo(HIC_Rendition nr, HIC_Text_Info ti) {
    IntPtr cPtr = HICSPINVOKE.HIC_Show_Text_KInfo(HIC_Rendition.getCPtr(nr), HIC_Text_Info.getCPtr(ti));
    return (cPtr == IntPtr.Zero) ? null : new HIC_Text_Karacter_Info(cPtr, false);
  }

  /// <summary>
  /// Returns a rendition wrapper from a character info, or null.
  /// </summary>
  public static HIC_Rendition HIC_Show_KInfo_Net_Rendition(HIC_Text_Karacter_Info iki) {
    IntPtr cPtr = HICSPINVOKE.HIC_Show_KInfo_Net_Rendition(HIC_Text_Karacter_Info.getCPtr(iki));
    return (cPtr == IntPtr.Zero) ? null : new HIC_Rendition(cPtr, false);
  }

  public static IntPtr HIC_Show_KInfo_Position(HIC_Text_Karacter_Info ki) {
    return HICSPINVOKE.HIC_Show_KInfo_Position(HIC_Text_Karacter_Info.getCPtr(ki));
  }

  public static IntPtr HIC_Show_KInfo_Point(HIC_Text_Karacter_Info ki) {
    return HICSPINVOKE.HIC_Show_KInfo_Point(HIC_Text_Karacter_Info.getCPtr(ki));
  }

  public static float HIC_Show_KInfo_Width(HIC_Text_Karacter_Info iki) {
    return HICSPINVOKE.HIC_Show_KInfo_Width(HIC_Text_Karacter_Info.getCPtr(iki));
  }

  public static float HIC_Show_KInfo_Height(HIC_Text_Karacter_Info iki) {
    return HICSPINVOKE.HIC_Show_KInfo_Height(HIC_Text_Karacter_Info.getCPtr(iki));
  }

  /// <summary>
  /// Font settings are read as floats one at a time.
  /// </summary>
  public static float HIC_Show_Text_Spacing(HIC_Rendition inr) {
    return HICSPINVOKE.HIC_Show_Text_Spacing(HIC_Rendition.getCPtr(inr));
  }

  public static float HIC_Show_Text_Font_Size(HIC_Rendition inr) {
    return HICSPINVOKE.HIC_Show_Text_Font_Size(HIC_Rendition.getCPtr(inr));
  }

  public static float HIC_Show_Text_Font_Size_Tolerance(HIC_Rendition inr) {
    return HICSPINVOKE.HIC_Show_Text_Font_Size_Tolerance(HIC_Rendition.getCPtr(inr));
  }

  public static float HIC_Show_Text_Final_Font_Size(HIC_Rendition inr) {
    return HICSPINVOKE.HIC_Show_Text_Final_Font_Size(HIC_Rendition.getCPtr(inr));
  }

  public static float HIC_Show_Text_Font_Extra_Space(HIC_Rendition inr) {
    return HICSPINVOKE.HIC_Show_Text_Font_Extra_Space(HIC_Rendition.getCPtr(inr));
  }

  public static float HIC_Show_Text_Font_Rotation(HIC_Rendition inr) {
    return HICSPINVOKE.HIC_Show_Text_Font_Rotation(HIC_Rendition.getCPtr(inr));
  }

  public static float HIC_Show_Text_Font_Slant(HIC_Rendition inr) {
    return HICSPINVOKE.HIC_Show_Text_Font_Slant(HIC_Rendition.getCPtr(inr));
  }

  public static bool HIC_Show_Text_Is_Outlined(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Text_Is_Outlined(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Width scale is returned as a double here, while HIC_Set_Text_Width_Scale takes a float.
  /// </summary>
  public static double HIC_Show_Text_Width_Scale(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Text_Width_Scale(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Specified text comes back as a string.
  /// </summary>
  public static string HIC_Show_Text_Specified_Text(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Text_Specified_Text(HIC_Rendition.getCPtr(nr));
  }

  public static bool HIC_Has_Text_Names_Ref(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Has_Text_Names_Ref(HIC_Rendition.getCPtr(nr));
  }

  public static bool HIC_Has_Text_Names_Ref_Names(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Has_Text_Names_Ref_Names(HIC_Rendition.getCPtr(nr));
  }

  public static bool HIC_Is_Text_GFN_Specified(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Is_Text_GFN_Specified(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Image position is a bare pointer.
  /// </summary>
  public static IntPtr HIC_Show_Image_Position(HIC_Geometry image) {
    return HICSPINVOKE.HIC_Show_Image_Position(HIC_Geometry.getCPtr(image));
  }

  /// <summary>
  /// World-to-screen matrix and adjoint are bare pointers.
  /// </summary>
  public static IntPtr HIC_Show_World_To_Screen_Matrix(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_World_To_Screen_Matrix(HIC_Rendition.getCPtr(nr));
  }

  public static IntPtr HIC_Show_World_To_Screen_Adjoint(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_World_To_Screen_Adjoint(HIC_Rendition.getCPtr(nr));
  }

  public static HIC_Int_Rectangle HIC_Show_Window_Extent(HIC_Rendition nr) {
    IntPtr cPtr = HICSPINVOKE.HIC_Show_Window_Extent(HIC_Rendition.getCPtr(nr));
    return (cPtr == IntPtr.Zero) ? null : new HIC_Int_Rectangle(cPtr, false);
  }

  /// <summary>
  /// Window colour channels are floats; the Internal getters are ints.
  /// </summary>
  public static float HIC_Show_Window_Color_Red(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Window_Color_Red(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Window_Color_Green(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Window_Color_Green(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Window_Color_Blue(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Window_Color_Blue(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Internal_Window_Color(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Internal_Window_Color(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Window_Contrast_Color_Red(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Window_Contrast_Color_Red(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Window_Contrast_Color_Green(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Window_Contrast_Color_Green(HIC_Rendition.getCPtr(nr));
  }

  public static float HIC_Show_Window_Contrast_Color_Blue(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Window_Contrast_Color_Blue(HIC_Rendition.getCPtr(nr));
  }

  public static int HIC_Show_Internal_Window_Contrast_Color(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Show_Internal_Window_Contrast_Color(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Window texture is a geometry wrapper or null.
  /// </summary>
  public static HIC_Geometry HIC_Show_Window_Texture(HIC_Rendition nr) {
    IntPtr cPtr = HICSPINVOKE.HIC_Show_Window_Texture(HIC_Rendition.getCPtr(nr));
    return (cPtr == IntPtr.Zero) ? null : new HIC_Geometry(cPtr, false);
  }

  /// <summary>
  /// Tristrip getters mirror the setters: counts as ints, data as bare pointers.
  /// </summary>
  public static IntPtr HIC_Show_Tristrip_Points(HIC_Geometry ts) {
    return HICSPINVOKE.HIC_Show_Tristrip_Points(HIC_Geometry.getCPtr(ts));
  }

  public static int HIC_Show_Tristrip_Point_Count(HIC_Geometry ts) {
    return HICSPINVOKE.HIC_Show_Tristrip_Point_Count(HIC_Geometry.getCPtr(ts));
  }

  public static int HIC_Show_Tristrip_Face_Count(HIC_Geometry ts) {
    return HICSPINVOKE.HIC_Show_Tristrip_Face_Count(HIC_Geometry.getCPtr(ts));
  }

  public static int HIC_Show_Tristrip_Strips(HIC_Geometry ts) {
    return HICSPINVOKE.HIC_Show_Tristrip_Strips(HIC_Geometry.getCPtr(ts));
  }

  public static IntPtr HIC_Show_Tristrip_Lengths(HIC_Geometry ts) {
    return HICSPINVOKE.HIC_Show_Tristrip_Lengths(HIC_Geometry.getCPtr(ts));
  }

  public static IntPtr HIC_Show_Tristrip_Vertex_Indices(HIC_Geometry ts) {
    return HICSPINVOKE.HIC_Show_Tristrip_Vertex_Indices(HIC_Geometry.getCPtr(ts));
  }

  public static IntPtr HIC_Show_Tristrip_Face_Indices(HIC_Geometry ts) {
    return HICSPINVOKE.HIC_Show_Tristrip_Face_Indices(HIC_Geometry.getCPtr(ts));
  }

  public static IntPtr HIC_Show_Tristrip_Face_Colors(HIC_Geometry ts) {
    return HICSPINVOKE.HIC_Show_Tristrip_Face_Colors(HIC_Geometry.getCPtr(ts));
  }

  public static IntPtr HIC_Show_Tristrip_Face_Normals(HIC_Geometry ts) {
    return HICSPINVOKE.HIC_Show_Tristrip_Face_Normals(HIC_Geometry.getCPtr(ts));
  }

  public static IntPtr HIC_Show_Tristrip_Vertex_Colors(HIC_Geometry ts) {
    return HICSPINVOKE.HIC_Show_Tristrip_Vertex_Colors(HIC_Geometry.getCPtr(ts));
  }

  public static IntPtr HIC_Show_Tristrip_Vertex_Findices(HIC_Geometry ts) {
    return HICSPINVOKE.HIC_Show_Tristrip_Vertex_Findices(HIC_Geometry.getCPtr(ts));
  }

  public static IntPtr HIC_Show_Tristrip_Vertex_Normals(HIC_Geometry ts) {
    return HICSPINVOKE.HIC_Show_Tristrip_Vertex_Normals(HIC_Geometry.getCPtr(ts));
  }

  public static IntPtr HIC_Show_Tristrip_Vertex_Parameters(HIC_Geometry ts) {
    return HICSPINVOKE.HIC_Show_Tristrip_Vertex_Parameters(HIC_Geometry.getCPtr(ts));
  }

  public static int HIC_Show_Tristrip_Vertex_Parameter_Width(HIC_Geometry ts) {
    return HICSPINVOKE.HIC_Show_Tristrip_Vertex_Parameter_Width(HIC_Geometry.getCPtr(ts));
  }

  public static bool HIC_Show_Tristrip_Findex_Color_Interpolation(HIC_Geometry ts) {
    return HICSPINVOKE.HIC_Show_Tristrip_Findex_Color_Interpolation(HIC_Geometry.getCPtr(ts));
  }

  /// <summary>
  /// The statistic value is written into stat_value; the method returns nothing.
  /// </summary>
  public static void HIC_Get_Update_Stat(HIC_Rendition inr, string stat_name, double[] stat_value) {
    HICSPINVOKE.HIC_Get_Update_Stat(HIC_Rendition.getCPtr(inr), stat_name, stat_value);
  }

  public static bool HIC_Is_Selection(HIC_Rendition nr) {
    return HICSPINVOKE.HIC_Is_Selection(HIC_Rendition.getCPtr(nr));
  }

  /// <summary>
  /// Current time goes into the double array.
  /// </summary>
  public static void HIC_Show_Time(double[] current_time) {
    HICSPINVOKE.HIC_Show_Time(current_time);
  }

  /// <summary>
  /// Transforms count points with the float matrix into result; no length check here.
  /// </summary>
  public static void HIC_Compute_Transformed_Points(HIC_Rendition nr, int count, HIC_Point[] points, float[] matp, HIC_Point[] result) {
    HICSPINVOKE.HIC_Compute_Transformed_Points(HIC_Rendition.getCPtr(nr), count, points, matp, result);
  }

  /// <summary>
  /// Looks up a segment key relative to start by the path string.
  /// </summary>
  public static int HIC_Find_Relative_Segment(HIC_Rendition nr, int start, string path) {
    return HICSPINVOKE.HIC_Find_Relative_Segment(HIC_Rendition.getCPtr(nr), start, path);
  }

  public static int HIC_Show_Owner_Key_By_Key(HIC_Rendition nr, int key) {
    return HICSPINVOKE.HIC_Show_Owner_Key_By_Key(HIC_Rendition.getCPtr(nr), key);
  }

  public static int HIC_Show_Owner_Original_Key_By_Key(HIC_Rendition nr, int key) {
    return HICSPINVOKE.HIC_Show_Owner_Original_Key_By_Key(HIC_Rendition.getCPtr(nr), key);
  }

  /// <summary>
  /// Computes a matrix between two named systems along the key path; the bool is the native success
  /// flag.
  /// </summary>
  public static bool HIC_Compute_Transform_By_Path(HIC_Rendition nr, int count, int[] keys, string in_system, string out_system, float[] matrix) {
    return HICSPINVOKE.HIC_Compute_Transform_By_Path(HIC_Rendition.getCPtr(nr), count, keys, in_system, out_system, matrix);
  }

  /// <summary>
  /// Writes the shell's counts into the two arrays; HIC_Show_Shell takes the same arrays plus
  /// points and face_list, so those counts can size them first.
  /// </summary>
  public static void HIC_Show_Shell_Size(HIC_Rendition nr, int key, int[] point_countp, int[] face_list_lengthp) {
    HICSPINVOKE.HIC_Show_Shell_Size(HIC_Rendition.getCPtr(nr), key, point_countp, face_list_lengthp);
  }

  public static void HIC_Show_Shell(HIC_Rendition nr, int key, int[] point_countp, HIC_Point[] points, int[] face_list_lengthp, int[] face_list) {
    HICSPINVOKE.HIC_Show_Shell(HIC_Rendition.getCPtr(nr), key, point_countp, points, face_list_lengthp, face_list);
  }

  /// <summary>
  /// Matrix helpers fill caller-supplied float arrays; the inverse returns a native bool.
  /// </summary>
  public static void HIC_Compute_Identity_Matrix(HIC_Rendition nr, float[] matp) {
    HICSPINVOKE.HIC_Compute_Identity_Matrix(HIC_Rendition.getCPtr(nr), matp);
  }

  public static void HIC_Compute_Scale_Matrix(HIC_Rendition nr, double x, double y, double z, float[] matp) {
    HICSPINVOKE.HIC_Compute_Scale_Matrix(HIC_Rendition.getCPtr(nr), x, y, z, matp);
  }

  public static void HIC_Compute_Matrix_Product(HIC_Rendition nr, float[] leftp, float[] rightp, float[] resultp) {
    HICSPINVOKE.HIC_Compute_Matrix_Product(HIC_Rendition.getCPtr(nr), leftp, rightp, resultp);
  }

  public static bool HIC_Compute_Matrix_Inverse(HIC_Rendition nr, float[] matp, float[] invp) {
    return HICSPINVOKE.HIC_Compute_Matrix_Inverse(HIC_Rendition.getCPtr(nr), matp, invp);
  }

  /// <summary>
  /// Passes the allow flag for the rendition; the wrapper adds no locking of its own.
  /// </summary>
  public static void HIC_Unsafe_Threading(HIC_Rendition nr, bool allow) {
    HICSPINVOKE.HIC_Unsafe_Threading(HIC_Rendition.getCPtr(nr), allow);
  }

  public static int HIC_Show_Effective_Thread_ID() {
    return HICSPINVOKE.HIC_Show_Effective_Thread_ID();
  }

  /// <summary>
  /// Bounding sphere, cuboid and camera by key write into caller arrays and return a native bool.
  /// </summary>
  public static bool HIC_Show_Bounding_Sphere_By_Key(HIC_Rendition in_nr, int key, HIC_Point[] center, float[] radius) {
    return HICSPINVOKE.HIC_Show_Bounding_Sphere_By_Key(HIC_Rendition.getCPtr(in_nr), key, center, radius);
  }

  public static bool HIC_Show_Bounding_Cuboid_By_Key(HIC_Rendition in_nr, int key, HIC_Point[] min, HIC_Point[] max) {
    return HICSPINVOKE.HIC_Show_Bounding_Cuboid_By_Key(HIC_Rendition.getCPtr(in_nr), key, min, max);
  }

  public static bool HIC_Show_Camera_By_Key(HIC_Rendition in_nr, int key, HIC_Point[] position, HIC_Point[] target, HIC_Vector[] up_vector, float[] width, float[] height, int[] projection) {
    return HICSPINVOKE.HIC_Show_Camera_By_Key(HIC_Rendition.getCPtr(in_nr), key, position, target, up_vector, width, height, projection);
  }

  /// <summary>
  /// Current segment extent is a float; pruning returns nothing.
  /// </summary>
  public static float HIC_Get_Current_Segment_Extent(HIC_Rendition in_nr) {
    return HICSPINVOKE.HIC_Get_Current_Segment_Extent(HIC_Rendition.getCPtr(in_nr));
  }

  public static void HIC_Prune_Segment(HIC_Rendition in_nr) {
    HICSPINVOKE.HIC_Prune_Segment(HIC_Rendition.getCPtr(in_nr));
  }

  /// <summary>
  /// texture_type is cast to int; texture and matrix go through unchanged.
  /// </summary>
  public static void HIC_Driver_Draw_Textured_Background(HIC_Rendition in_nr, byte[] texture, float[] matrix, HIC_Int_Rectangle extent, HIC_Background_Texture_Type texture_type) {
    HICSPINVOKE.HIC_Driver_Draw_Textured_Background(HIC_Rendition.getCPtr(in_nr), texture, matrix, HIC_Int_Rectangle.getCPtr(extent), (int)texture_type);
  }

  public static int HIC_Driver_Get_Graphics_Context(HIC_Rendition in_nr) {
    return HICSPINVOKE.HIC_Driver_Get_Graphics_Context(HIC_Rendition.getCPtr(in_nr));
  }

  /// <summary>
  /// which is cast from HIC_Stereo_Matrix to int; matrix goes unchanged.
  /// </summary>
  public static void HIC_Driver_Set_Stereo_Matrix(HIC_Rendition in_nr, HIC_Stereo_Matrix which, float[] matrix) {
    HICSPINVOKE.HIC_Driver_Set_Stereo_Matrix(HIC_Rendition.getCPtr(in_nr), (int)which, matrix);
  }

  /// <summary>
  /// The surface bytes go to the native call unchanged.
  /// </summary>
  public static void HIC_Driver_Set_Render_Surface(HIC_Rendition in_nr, byte[] surface) {
    HICSPINVOKE.HIC_Driver_Set_Render_Surface(HIC_Rendition.getCPtr(in_nr), surface);
  }
}
