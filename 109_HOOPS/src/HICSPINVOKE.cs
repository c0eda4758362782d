// P/Invoke glue of the native library, one declaration for each function its wrappers call,
// typed from the callers. The native library is not on this machine: a call fails at run time.
internal static partial class HICSPINVOKE {
  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Curve_GetName")]
  public static extern string Draw_3D_Curve_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Curve_director_connect")]
  public static extern void Draw_3D_Curve_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Curve.SwigDelegateDraw_3D_Curve_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Curve_draw_3d_curve")]
  public static extern void Draw_3D_Curve_draw_3d_curve(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Curve_draw_3d_curveSwigExplicitDraw_3D_Curve")]
  public static extern void Draw_3D_Curve_draw_3d_curveSwigExplicitDraw_3D_Curve(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Cylinder_GetName")]
  public static extern string Draw_3D_Cylinder_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Cylinder_director_connect")]
  public static extern void Draw_3D_Cylinder_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Cylinder.SwigDelegateDraw_3D_Cylinder_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Cylinder_draw_3d_cylinder")]
  public static extern void Draw_3D_Cylinder_draw_3d_cylinder(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Cylinder_draw_3d_cylinderSwigExplicitDraw_3D_Cylinder")]
  public static extern void Draw_3D_Cylinder_draw_3d_cylinderSwigExplicitDraw_3D_Cylinder(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Ellipse_GetName")]
  public static extern string Draw_3D_Ellipse_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Ellipse_director_connect")]
  public static extern void Draw_3D_Ellipse_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Ellipse.SwigDelegateDraw_3D_Ellipse_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Ellipse_draw_3d_ellipse")]
  public static extern void Draw_3D_Ellipse_draw_3d_ellipse(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Ellipse_draw_3d_ellipseSwigExplicitDraw_3D_Ellipse")]
  public static extern void Draw_3D_Ellipse_draw_3d_ellipseSwigExplicitDraw_3D_Ellipse(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Elliptical_Arc_GetName")]
  public static extern string Draw_3D_Elliptical_Arc_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Elliptical_Arc_director_connect")]
  public static extern void Draw_3D_Elliptical_Arc_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Elliptical_Arc.SwigDelegateDraw_3D_Elliptical_Arc_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Elliptical_Arc_draw_3d_elliptical_arc")]
  public static extern void Draw_3D_Elliptical_Arc_draw_3d_elliptical_arc(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Elliptical_Arc_draw_3d_elliptical_arcSwigExplicitDraw_3D_Elliptical_Arc")]
  public static extern void Draw_3D_Elliptical_Arc_draw_3d_elliptical_arcSwigExplicitDraw_3D_Elliptical_Arc(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Geometry_GetName")]
  public static extern string Draw_3D_Geometry_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Geometry_director_connect")]
  public static extern void Draw_3D_Geometry_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Geometry.SwigDelegateDraw_3D_Geometry_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Geometry_draw_3d_geometry")]
  public static extern void Draw_3D_Geometry_draw_3d_geometry(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Geometry_draw_3d_geometrySwigExplicitDraw_3D_Geometry")]
  public static extern void Draw_3D_Geometry_draw_3d_geometrySwigExplicitDraw_3D_Geometry(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Grid_GetName")]
  public static extern string Draw_3D_Grid_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Grid_director_connect")]
  public static extern void Draw_3D_Grid_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Grid.SwigDelegateDraw_3D_Grid_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Grid_draw_3d_grid")]
  public static extern void Draw_3D_Grid_draw_3d_grid(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Grid_draw_3d_gridSwigExplicitDraw_3D_Grid")]
  public static extern void Draw_3D_Grid_draw_3d_gridSwigExplicitDraw_3D_Grid(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Image_GetName")]
  public static extern string Draw_3D_Image_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Image_director_connect")]
  public static extern void Draw_3D_Image_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Image.SwigDelegateDraw_3D_Image_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Image_draw_3d_image")]
  public static extern void Draw_3D_Image_draw_3d_image(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Image_draw_3d_imageSwigExplicitDraw_3D_Image")]
  public static extern void Draw_3D_Image_draw_3d_imageSwigExplicitDraw_3D_Image(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Infinite_Line_GetName")]
  public static extern string Draw_3D_Infinite_Line_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Infinite_Line_director_connect")]
  public static extern void Draw_3D_Infinite_Line_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Infinite_Line.SwigDelegateDraw_3D_Infinite_Line_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Infinite_Line_draw_3d_infinite_line")]
  public static extern void Draw_3D_Infinite_Line_draw_3d_infinite_line(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Infinite_Line_draw_3d_infinite_lineSwigExplicitDraw_3D_Infinite_Line")]
  public static extern void Draw_3D_Infinite_Line_draw_3d_infinite_lineSwigExplicitDraw_3D_Infinite_Line(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Isoline_GetName")]
  public static extern string Draw_3D_Isoline_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Isoline_director_connect")]
  public static extern void Draw_3D_Isoline_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Isoline.SwigDelegateDraw_3D_Isoline_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Isoline_draw_3d_isoline")]
  public static extern void Draw_3D_Isoline_draw_3d_isoline(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Marker_GetName")]
  public static extern string Draw_3D_Marker_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Marker_director_connect")]
  public static extern void Draw_3D_Marker_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Marker.SwigDelegateDraw_3D_Marker_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Marker_draw_3d_marker")]
  public static extern void Draw_3D_Marker_draw_3d_marker(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Marker_draw_3d_markerSwigExplicitDraw_3D_Marker")]
  public static extern void Draw_3D_Marker_draw_3d_markerSwigExplicitDraw_3D_Marker(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Mesh_GetName")]
  public static extern string Draw_3D_Mesh_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Mesh_director_connect")]
  public static extern void Draw_3D_Mesh_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Mesh.SwigDelegateDraw_3D_Mesh_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Mesh_draw_3d_mesh")]
  public static extern void Draw_3D_Mesh_draw_3d_mesh(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Mesh_draw_3d_meshSwigExplicitDraw_3D_Mesh")]
  public static extern void Draw_3D_Mesh_draw_3d_meshSwigExplicitDraw_3D_Mesh(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Nurbs_Curve_GetName")]
  public static extern string Draw_3D_Nurbs_Curve_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Nurbs_Curve_director_connect")]
  public static extern void Draw_3D_Nurbs_Curve_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Nurbs_Curve.SwigDelegateDraw_3D_Nurbs_Curve_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Nurbs_Curve_draw_3d_nurbs_curve")]
  public static extern void Draw_3D_Nurbs_Curve_draw_3d_nurbs_curve(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Nurbs_Curve_draw_3d_nurbs_curveSwigExplicitDraw_3D_Nurbs_Curve")]
  public static extern void Draw_3D_Nurbs_Curve_draw_3d_nurbs_curveSwigExplicitDraw_3D_Nurbs_Curve(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Nurbs_Surface_GetName")]
  public static extern string Draw_3D_Nurbs_Surface_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Nurbs_Surface_director_connect")]
  public static extern void Draw_3D_Nurbs_Surface_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Nurbs_Surface.SwigDelegateDraw_3D_Nurbs_Surface_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Nurbs_Surface_draw_3d_nurbs_surface")]
  public static extern void Draw_3D_Nurbs_Surface_draw_3d_nurbs_surface(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Nurbs_Surface_draw_3d_nurbs_surfaceSwigExplicitDraw_3D_Nurbs_Surface")]
  public static extern void Draw_3D_Nurbs_Surface_draw_3d_nurbs_surfaceSwigExplicitDraw_3D_Nurbs_Surface(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polycylinder_GetName")]
  public static extern string Draw_3D_Polycylinder_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polycylinder_director_connect")]
  public static extern void Draw_3D_Polycylinder_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Polycylinder.SwigDelegateDraw_3D_Polycylinder_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polycylinder_draw_3d_polycylinder")]
  public static extern void Draw_3D_Polycylinder_draw_3d_polycylinder(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polycylinder_draw_3d_polycylinderSwigExplicitDraw_3D_Polycylinder")]
  public static extern void Draw_3D_Polycylinder_draw_3d_polycylinderSwigExplicitDraw_3D_Polycylinder(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polyedge_GetName")]
  public static extern string Draw_3D_Polyedge_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polyedge_director_connect")]
  public static extern void Draw_3D_Polyedge_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Polyedge.SwigDelegateDraw_3D_Polyedge_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polyedge_draw_3d_polyedge")]
  public static extern void Draw_3D_Polyedge_draw_3d_polyedge(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polyedge_draw_3d_polyedgeSwigExplicitDraw_3D_Polyedge")]
  public static extern void Draw_3D_Polyedge_draw_3d_polyedgeSwigExplicitDraw_3D_Polyedge(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polygon_GetName")]
  public static extern string Draw_3D_Polygon_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polygon_director_connect")]
  public static extern void Draw_3D_Polygon_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Polygon.SwigDelegateDraw_3D_Polygon_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polygon_draw_3d_polygon")]
  public static extern void Draw_3D_Polygon_draw_3d_polygon(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polygon_draw_3d_polygonSwigExplicitDraw_3D_Polygon")]
  public static extern void Draw_3D_Polygon_draw_3d_polygonSwigExplicitDraw_3D_Polygon(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polyhedron_GetName")]
  public static extern string Draw_3D_Polyhedron_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polyhedron_director_connect")]
  public static extern void Draw_3D_Polyhedron_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Polyhedron.SwigDelegateDraw_3D_Polyhedron_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polyhedron_draw_3d_polyhedron")]
  public static extern void Draw_3D_Polyhedron_draw_3d_polyhedron(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polyhedron_draw_3d_polyhedronSwigExplicitDraw_3D_Polyhedron")]
  public static extern void Draw_3D_Polyhedron_draw_3d_polyhedronSwigExplicitDraw_3D_Polyhedron(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polyline_GetName")]
  public static extern string Draw_3D_Polyline_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polyline_director_connect")]
  public static extern void Draw_3D_Polyline_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Polyline.SwigDelegateDraw_3D_Polyline_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polyline_draw_3d_polyline")]
  public static extern void Draw_3D_Polyline_draw_3d_polyline(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polyline_draw_3d_polylineSwigExplicitDraw_3D_Polyline")]
  public static extern void Draw_3D_Polyline_draw_3d_polylineSwigExplicitDraw_3D_Polyline(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polymarkers_GetName")]
  public static extern string Draw_3D_Polymarkers_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polymarkers_director_connect")]
  public static extern void Draw_3D_Polymarkers_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Polymarkers.SwigDelegateDraw_3D_Polymarkers_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polymarkers_draw_3d_polymarker")]
  public static extern void Draw_3D_Polymarkers_draw_3d_polymarker(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Polymarkers_draw_3d_polymarkerSwigExplicitDraw_3D_Polymarkers")]
  public static extern void Draw_3D_Polymarkers_draw_3d_polymarkerSwigExplicitDraw_3D_Polymarkers(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Shell_GetName")]
  public static extern string Draw_3D_Shell_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Shell_director_connect")]
  public static extern void Draw_3D_Shell_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Shell.SwigDelegateDraw_3D_Shell_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Shell_draw_3d_shell")]
  public static extern void Draw_3D_Shell_draw_3d_shell(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Shell_draw_3d_shellSwigExplicitDraw_3D_Shell")]
  public static extern void Draw_3D_Shell_draw_3d_shellSwigExplicitDraw_3D_Shell(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Sphere_GetName")]
  public static extern string Draw_3D_Sphere_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Sphere_director_connect")]
  public static extern void Draw_3D_Sphere_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Sphere.SwigDelegateDraw_3D_Sphere_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Sphere_draw_3d_sphere")]
  public static extern void Draw_3D_Sphere_draw_3d_sphere(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Sphere_draw_3d_sphereSwigExplicitDraw_3D_Sphere")]
  public static extern void Draw_3D_Sphere_draw_3d_sphereSwigExplicitDraw_3D_Sphere(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Surface_GetName")]
  public static extern string Draw_3D_Surface_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Surface_director_connect")]
  public static extern void Draw_3D_Surface_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Surface.SwigDelegateDraw_3D_Surface_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Surface_draw_3d_surface")]
  public static extern void Draw_3D_Surface_draw_3d_surface(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Surface_draw_3d_surfaceSwigExplicitDraw_3D_Surface")]
  public static extern void Draw_3D_Surface_draw_3d_surfaceSwigExplicitDraw_3D_Surface(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Text_GetName")]
  public static extern string Draw_3D_Text_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Text_director_connect")]
  public static extern void Draw_3D_Text_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Text.SwigDelegateDraw_3D_Text_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Text_draw_3d_text")]
  public static extern void Draw_3D_Text_draw_3d_text(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Text_draw_3d_textSwigExplicitDraw_3D_Text")]
  public static extern void Draw_3D_Text_draw_3d_textSwigExplicitDraw_3D_Text(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Tristrip_GetName")]
  public static extern string Draw_3D_Tristrip_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Tristrip_director_connect")]
  public static extern void Draw_3D_Tristrip_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_3D_Tristrip.SwigDelegateDraw_3D_Tristrip_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Tristrip_draw_3d_tristrip")]
  public static extern void Draw_3D_Tristrip_draw_3d_tristrip(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_3D_Tristrip_draw_3d_tristripSwigExplicitDraw_3D_Tristrip")]
  public static extern void Draw_3D_Tristrip_draw_3d_tristripSwigExplicitDraw_3D_Tristrip(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Face_GetName")]
  public static extern string Draw_DC_Colorized_Face_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Face_director_connect")]
  public static extern void Draw_DC_Colorized_Face_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Colorized_Face.SwigDelegateDraw_DC_Colorized_Face_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Face_draw_dc_colorized_face")]
  public static extern void Draw_DC_Colorized_Face_draw_dc_colorized_face(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::HOOPS.HIC_DC_Point[] arg3, int[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Face_draw_dc_colorized_faceSwigExplicitDraw_DC_Colorized_Face")]
  public static extern void Draw_DC_Colorized_Face_draw_dc_colorized_faceSwigExplicitDraw_DC_Colorized_Face(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::HOOPS.HIC_DC_Point[] arg3, int[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Line_GetName")]
  public static extern string Draw_DC_Colorized_Line_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Line_director_connect")]
  public static extern void Draw_DC_Colorized_Line_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Colorized_Line.SwigDelegateDraw_DC_Colorized_Line_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Line_draw_dc_colorized_line")]
  public static extern void Draw_DC_Colorized_Line_draw_dc_colorized_line(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Line_draw_dc_colorized_lineSwigExplicitDraw_DC_Colorized_Line")]
  public static extern void Draw_DC_Colorized_Line_draw_dc_colorized_lineSwigExplicitDraw_DC_Colorized_Line(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Marker_GetName")]
  public static extern string Draw_DC_Colorized_Marker_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Marker_director_connect")]
  public static extern void Draw_DC_Colorized_Marker_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Colorized_Marker.SwigDelegateDraw_DC_Colorized_Marker_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Marker_draw_dc_colorized_marker")]
  public static extern void Draw_DC_Colorized_Marker_draw_dc_colorized_marker(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Marker_draw_dc_colorized_markerSwigExplicitDraw_DC_Colorized_Marker")]
  public static extern void Draw_DC_Colorized_Marker_draw_dc_colorized_markerSwigExplicitDraw_DC_Colorized_Marker(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Polyline_GetName")]
  public static extern string Draw_DC_Colorized_Polyline_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Polyline_director_connect")]
  public static extern void Draw_DC_Colorized_Polyline_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Colorized_Polyline.SwigDelegateDraw_DC_Colorized_Polyline_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Polyline_draw_dc_colorized_polyline")]
  public static extern void Draw_DC_Colorized_Polyline_draw_dc_colorized_polyline(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.IntPtr arg3, global::System.IntPtr arg4, bool arg5);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Polyline_draw_dc_colorized_polylineSwigExplicitDraw_DC_Colorized_Polyline")]
  public static extern void Draw_DC_Colorized_Polyline_draw_dc_colorized_polylineSwigExplicitDraw_DC_Colorized_Polyline(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.IntPtr arg3, global::System.IntPtr arg4, bool arg5);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Polymarker_GetName")]
  public static extern string Draw_DC_Colorized_Polymarker_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Polymarker_director_connect")]
  public static extern void Draw_DC_Colorized_Polymarker_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Colorized_Polymarker.SwigDelegateDraw_DC_Colorized_Polymarker_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Polymarker_draw_dc_colorized_polymarker")]
  public static extern void Draw_DC_Colorized_Polymarker_draw_dc_colorized_polymarker(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::HOOPS.HIC_DC_Point[] arg3, int[] arg4, bool arg5, float[] arg6, float[] arg7);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Polymarker_draw_dc_colorized_polymarkerSwigExplicitDraw_DC_Colorized_Polymarker")]
  public static extern void Draw_DC_Colorized_Polymarker_draw_dc_colorized_polymarkerSwigExplicitDraw_DC_Colorized_Polymarker(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::HOOPS.HIC_DC_Point[] arg3, int[] arg4, bool arg5, float[] arg6, float[] arg7);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Polytriangle_GetName")]
  public static extern string Draw_DC_Colorized_Polytriangle_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Polytriangle_director_connect")]
  public static extern void Draw_DC_Colorized_Polytriangle_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Colorized_Polytriangle.SwigDelegateDraw_DC_Colorized_Polytriangle_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Polytriangle_draw_dc_colorized_polytriangle")]
  public static extern void Draw_DC_Colorized_Polytriangle_draw_dc_colorized_polytriangle(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.IntPtr arg3, global::System.IntPtr arg4, bool arg5);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Polytriangle_draw_dc_colorized_polytriangleSwigExplicitDraw_DC_Colorized_Polytriangle")]
  public static extern void Draw_DC_Colorized_Polytriangle_draw_dc_colorized_polytriangleSwigExplicitDraw_DC_Colorized_Polytriangle(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.IntPtr arg3, global::System.IntPtr arg4, bool arg5);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Triangle_GetName")]
  public static extern string Draw_DC_Colorized_Triangle_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Triangle_director_connect")]
  public static extern void Draw_DC_Colorized_Triangle_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Colorized_Triangle.SwigDelegateDraw_DC_Colorized_Triangle_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Triangle_draw_dc_colorized_triangle")]
  public static extern void Draw_DC_Colorized_Triangle_draw_dc_colorized_triangle(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Colorized_Triangle_draw_dc_colorized_triangleSwigExplicitDraw_DC_Colorized_Triangle")]
  public static extern void Draw_DC_Colorized_Triangle_draw_dc_colorized_triangleSwigExplicitDraw_DC_Colorized_Triangle(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Cut_Line_GetName")]
  public static extern string Draw_DC_Cut_Line_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Cut_Line_director_connect")]
  public static extern void Draw_DC_Cut_Line_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Cut_Line.SwigDelegateDraw_DC_Cut_Line_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Cut_Line_draw_dc_cut_line")]
  public static extern void Draw_DC_Cut_Line_draw_dc_cut_line(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.IntPtr arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Edge_GetName")]
  public static extern string Draw_DC_Edge_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Edge_director_connect")]
  public static extern void Draw_DC_Edge_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Edge.SwigDelegateDraw_DC_Edge_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Edge_draw_dc_edge")]
  public static extern void Draw_DC_Edge_draw_dc_edge(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::HOOPS.HIC_DC_Point[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Face_GetName")]
  public static extern string Draw_DC_Face_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Face_director_connect")]
  public static extern void Draw_DC_Face_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Face.SwigDelegateDraw_DC_Face_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Face_draw_dc_face")]
  public static extern void Draw_DC_Face_draw_dc_face(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::HOOPS.HIC_DC_Point[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Face_draw_dc_faceSwigExplicitDraw_DC_Face")]
  public static extern void Draw_DC_Face_draw_dc_faceSwigExplicitDraw_DC_Face(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::HOOPS.HIC_DC_Point[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Gouraud_Line_GetName")]
  public static extern string Draw_DC_Gouraud_Line_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Gouraud_Line_director_connect")]
  public static extern void Draw_DC_Gouraud_Line_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Gouraud_Line.SwigDelegateDraw_DC_Gouraud_Line_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Gouraud_Line_draw_dc_gouraud_line")]
  public static extern void Draw_DC_Gouraud_Line_draw_dc_gouraud_line(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Gouraud_Line_draw_dc_gouraud_lineSwigExplicitDraw_DC_Gouraud_Line")]
  public static extern void Draw_DC_Gouraud_Line_draw_dc_gouraud_lineSwigExplicitDraw_DC_Gouraud_Line(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Gouraud_Polyline_GetName")]
  public static extern string Draw_DC_Gouraud_Polyline_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Gouraud_Polyline_director_connect")]
  public static extern void Draw_DC_Gouraud_Polyline_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Gouraud_Polyline.SwigDelegateDraw_DC_Gouraud_Polyline_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Gouraud_Polyline_draw_dc_gouraud_polyline")]
  public static extern void Draw_DC_Gouraud_Polyline_draw_dc_gouraud_polyline(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.IntPtr arg3, global::System.IntPtr arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Gouraud_Polyline_draw_dc_gouraud_polylineSwigExplicitDraw_DC_Gouraud_Polyline")]
  public static extern void Draw_DC_Gouraud_Polyline_draw_dc_gouraud_polylineSwigExplicitDraw_DC_Gouraud_Polyline(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.IntPtr arg3, global::System.IntPtr arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Gouraud_Polytriangle_GetName")]
  public static extern string Draw_DC_Gouraud_Polytriangle_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Gouraud_Polytriangle_director_connect")]
  public static extern void Draw_DC_Gouraud_Polytriangle_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Gouraud_Polytriangle.SwigDelegateDraw_DC_Gouraud_Polytriangle_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Gouraud_Polytriangle_draw_dc_gouraud_polytriangle")]
  public static extern void Draw_DC_Gouraud_Polytriangle_draw_dc_gouraud_polytriangle(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.IntPtr arg3, global::System.IntPtr arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Gouraud_Polytriangle_draw_dc_gouraud_polytriangleSwigExplicitDraw_DC_Gouraud_Polytriangle")]
  public static extern void Draw_DC_Gouraud_Polytriangle_draw_dc_gouraud_polytriangleSwigExplicitDraw_DC_Gouraud_Polytriangle(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.IntPtr arg3, global::System.IntPtr arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Gouraud_Triangle_GetName")]
  public static extern string Draw_DC_Gouraud_Triangle_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Gouraud_Triangle_director_connect")]
  public static extern void Draw_DC_Gouraud_Triangle_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Gouraud_Triangle.SwigDelegateDraw_DC_Gouraud_Triangle_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Gouraud_Triangle_draw_dc_gouraud_triangle")]
  public static extern void Draw_DC_Gouraud_Triangle_draw_dc_gouraud_triangle(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Gouraud_Triangle_draw_dc_gouraud_triangleSwigExplicitDraw_DC_Gouraud_Triangle")]
  public static extern void Draw_DC_Gouraud_Triangle_draw_dc_gouraud_triangleSwigExplicitDraw_DC_Gouraud_Triangle(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Line_GetName")]
  public static extern string Draw_DC_Line_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Line_director_connect")]
  public static extern void Draw_DC_Line_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Line.SwigDelegateDraw_DC_Line_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Line_draw_dc_line")]
  public static extern void Draw_DC_Line_draw_dc_line(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Line_draw_dc_lineSwigExplicitDraw_DC_Line")]
  public static extern void Draw_DC_Line_draw_dc_lineSwigExplicitDraw_DC_Line(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Marker_GetName")]
  public static extern string Draw_DC_Marker_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Marker_director_connect")]
  public static extern void Draw_DC_Marker_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Marker.SwigDelegateDraw_DC_Marker_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Marker_draw_dc_marker")]
  public static extern void Draw_DC_Marker_draw_dc_marker(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Marker_draw_dc_markerSwigExplicitDraw_DC_Marker")]
  public static extern void Draw_DC_Marker_draw_dc_markerSwigExplicitDraw_DC_Marker(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Phong_Polyline_GetName")]
  public static extern string Draw_DC_Phong_Polyline_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Phong_Polyline_director_connect")]
  public static extern void Draw_DC_Phong_Polyline_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Phong_Polyline.SwigDelegateDraw_DC_Phong_Polyline_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Phong_Polyline_draw_dc_phong_polyline")]
  public static extern void Draw_DC_Phong_Polyline_draw_dc_phong_polyline(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.IntPtr arg3, global::System.IntPtr arg4, global::System.IntPtr arg5, global::System.IntPtr arg6, global::System.IntPtr arg7, global::System.IntPtr arg8);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Phong_Polyline_draw_dc_phong_polylineSwigExplicitDraw_DC_Phong_Polyline")]
  public static extern void Draw_DC_Phong_Polyline_draw_dc_phong_polylineSwigExplicitDraw_DC_Phong_Polyline(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.IntPtr arg3, global::System.IntPtr arg4, global::System.IntPtr arg5, global::System.IntPtr arg6, global::System.IntPtr arg7, global::System.IntPtr arg8);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Phong_Polytriangle_GetName")]
  public static extern string Draw_DC_Phong_Polytriangle_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Phong_Polytriangle_director_connect")]
  public static extern void Draw_DC_Phong_Polytriangle_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Phong_Polytriangle.SwigDelegateDraw_DC_Phong_Polytriangle_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Phong_Polytriangle_draw_dc_phong_polytriangle")]
  public static extern void Draw_DC_Phong_Polytriangle_draw_dc_phong_polytriangle(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.IntPtr arg3, global::System.IntPtr arg4, global::System.IntPtr arg5, global::System.IntPtr arg6, global::System.IntPtr arg7, global::System.IntPtr arg8);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Phong_Polytriangle_draw_dc_phong_polytriangleSwigExplicitDraw_DC_Phong_Polytriangle")]
  public static extern void Draw_DC_Phong_Polytriangle_draw_dc_phong_polytriangleSwigExplicitDraw_DC_Phong_Polytriangle(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.IntPtr arg3, global::System.IntPtr arg4, global::System.IntPtr arg5, global::System.IntPtr arg6, global::System.IntPtr arg7, global::System.IntPtr arg8);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Polyline_GetName")]
  public static extern string Draw_DC_Polyline_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Polyline_director_connect")]
  public static extern void Draw_DC_Polyline_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Polyline.SwigDelegateDraw_DC_Polyline_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Polyline_draw_dc_polyline")]
  public static extern void Draw_DC_Polyline_draw_dc_polyline(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.IntPtr arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Polyline_draw_dc_polylineSwigExplicitDraw_DC_Polyline")]
  public static extern void Draw_DC_Polyline_draw_dc_polylineSwigExplicitDraw_DC_Polyline(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::System.IntPtr arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Polymarker_GetName")]
  public static extern string Draw_DC_Polymarker_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Polymarker_director_connect")]
  public static extern void Draw_DC_Polymarker_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Polymarker.SwigDelegateDraw_DC_Polymarker_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Polymarker_draw_dc_polymarker")]
  public static extern void Draw_DC_Polymarker_draw_dc_polymarker(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::HOOPS.HIC_DC_Point[] arg3, float[] arg4, float[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Polymarker_draw_dc_polymarkerSwigExplicitDraw_DC_Polymarker")]
  public static extern void Draw_DC_Polymarker_draw_dc_polymarkerSwigExplicitDraw_DC_Polymarker(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::HOOPS.HIC_DC_Point[] arg3, float[] arg4, float[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Polytriangle_GetName")]
  public static extern string Draw_DC_Polytriangle_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Polytriangle_director_connect")]
  public static extern void Draw_DC_Polytriangle_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Polytriangle.SwigDelegateDraw_DC_Polytriangle_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Polytriangle_draw_dc_polytriangle")]
  public static extern void Draw_DC_Polytriangle_draw_dc_polytriangle(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::HOOPS.HIC_DC_Point[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Polytriangle_draw_dc_polytriangleSwigExplicitDraw_DC_Polytriangle")]
  public static extern void Draw_DC_Polytriangle_draw_dc_polytriangleSwigExplicitDraw_DC_Polytriangle(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::HOOPS.HIC_DC_Point[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Reshaded_Line_GetName")]
  public static extern string Draw_DC_Reshaded_Line_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Reshaded_Line_director_connect")]
  public static extern void Draw_DC_Reshaded_Line_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Reshaded_Line.SwigDelegateDraw_DC_Reshaded_Line_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Reshaded_Line_draw_dc_reshaded_line")]
  public static extern void Draw_DC_Reshaded_Line_draw_dc_reshaded_line(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2, global::HOOPS.HIC_RGBA[] arg3, global::HOOPS.HIC_Plane[] arg4, global::System.IntPtr arg5, int arg6, int arg7);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Reshaded_Line_draw_dc_reshaded_lineSwigExplicitDraw_DC_Reshaded_Line")]
  public static extern void Draw_DC_Reshaded_Line_draw_dc_reshaded_lineSwigExplicitDraw_DC_Reshaded_Line(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2, global::HOOPS.HIC_RGBA[] arg3, global::HOOPS.HIC_Plane[] arg4, global::System.IntPtr arg5, int arg6, int arg7);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Reshaded_Triangle_GetName")]
  public static extern string Draw_DC_Reshaded_Triangle_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Reshaded_Triangle_director_connect")]
  public static extern void Draw_DC_Reshaded_Triangle_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Reshaded_Triangle.SwigDelegateDraw_DC_Reshaded_Triangle_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Reshaded_Triangle_draw_dc_reshaded_triangle")]
  public static extern void Draw_DC_Reshaded_Triangle_draw_dc_reshaded_triangle(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2, global::HOOPS.HIC_RGBA[] arg3, global::HOOPS.HIC_Plane[] arg4, nint arg5, int arg6, int arg7);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Reshaded_Triangle_draw_dc_reshaded_triangleSwigExplicitDraw_DC_Reshaded_Triangle")]
  public static extern void Draw_DC_Reshaded_Triangle_draw_dc_reshaded_triangleSwigExplicitDraw_DC_Reshaded_Triangle(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2, global::HOOPS.HIC_RGBA[] arg3, global::HOOPS.HIC_Plane[] arg4, nint arg5, int arg6, int arg7);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Textured_Polyline_GetName")]
  public static extern string Draw_DC_Textured_Polyline_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Textured_Polyline_director_connect")]
  public static extern void Draw_DC_Textured_Polyline_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Textured_Polyline.SwigDelegateDraw_DC_Textured_Polyline_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Textured_Polyline_draw_dc_textured_polyline")]
  public static extern void Draw_DC_Textured_Polyline_draw_dc_textured_polyline(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, int arg10, int arg11);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Textured_Polyline_draw_dc_textured_polylineSwigExplicitDraw_DC_Textured_Polyline")]
  public static extern void Draw_DC_Textured_Polyline_draw_dc_textured_polylineSwigExplicitDraw_DC_Textured_Polyline(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, int arg10, int arg11);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Textured_Polytriangle_GetName")]
  public static extern string Draw_DC_Textured_Polytriangle_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Textured_Polytriangle_director_connect")]
  public static extern void Draw_DC_Textured_Polytriangle_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Textured_Polytriangle.SwigDelegateDraw_DC_Textured_Polytriangle_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Textured_Polytriangle_draw_dc_textured_polytriangle")]
  public static extern void Draw_DC_Textured_Polytriangle_draw_dc_textured_polytriangle(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, int arg10, int arg11, nint arg12, int arg13, int arg14);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Textured_Polytriangle_draw_dc_textured_polytriangleSwigExplicitDraw_DC_Textured_Polytriangle")]
  public static extern void Draw_DC_Textured_Polytriangle_draw_dc_textured_polytriangleSwigExplicitDraw_DC_Textured_Polytriangle(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, nint arg3, nint arg4, nint arg5, nint arg6, nint arg7, nint arg8, nint arg9, int arg10, int arg11, nint arg12, int arg13, int arg14);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Triangle_GetName")]
  public static extern string Draw_DC_Triangle_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Triangle_director_connect")]
  public static extern void Draw_DC_Triangle_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_DC_Triangle.SwigDelegateDraw_DC_Triangle_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Triangle_draw_dc_triangle")]
  public static extern void Draw_DC_Triangle_draw_dc_triangle(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_DC_Triangle_draw_dc_triangleSwigExplicitDraw_DC_Triangle")]
  public static extern void Draw_DC_Triangle_draw_dc_triangleSwigExplicitDraw_DC_Triangle(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_Segment_GetName")]
  public static extern string Draw_Segment_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_Segment_Tree_GetName")]
  public static extern string Draw_Segment_Tree_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_Segment_Tree_director_connect")]
  public static extern void Draw_Segment_Tree_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_Segment_Tree.SwigDelegateDraw_Segment_Tree_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_Segment_Tree_draw_segment_tree")]
  public static extern void Draw_Segment_Tree_draw_segment_tree(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_Segment_director_connect")]
  public static extern void Draw_Segment_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_Segment.SwigDelegateDraw_Segment_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_Segment_draw_segment")]
  public static extern void Draw_Segment_draw_segment(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_Segment_draw_segmentSwigExplicitDraw_Segment")]
  public static extern void Draw_Segment_draw_segmentSwigExplicitDraw_Segment(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_Text_GetName")]
  public static extern string Draw_Text_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_Text_director_connect")]
  public static extern void Draw_Text_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_Text.SwigDelegateDraw_Text_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_Text_draw_text")]
  public static extern void Draw_Text_draw_text(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_Text_draw_textSwigExplicitDraw_Text")]
  public static extern void Draw_Text_draw_textSwigExplicitDraw_Text(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_Window_Frame_GetName")]
  public static extern string Draw_Window_Frame_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_Window_Frame_director_connect")]
  public static extern void Draw_Window_Frame_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_Window_Frame.SwigDelegateDraw_Window_Frame_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_Window_Frame_draw_window_frame")]
  public static extern void Draw_Window_Frame_draw_window_frame(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, bool arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_Window_Frame_draw_window_frameSwigExplicitDraw_Window_Frame")]
  public static extern void Draw_Window_Frame_draw_window_frameSwigExplicitDraw_Window_Frame(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, global::System.Runtime.InteropServices.HandleRef arg3, bool arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_Window_GetName")]
  public static extern string Draw_Window_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_Window_director_connect")]
  public static extern void Draw_Window_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Draw_Window.SwigDelegateDraw_Window_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_Window_draw_window")]
  public static extern void Draw_Window_draw_window(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Draw_Window_draw_windowSwigExplicitDraw_Window")]
  public static extern void Draw_Window_draw_windowSwigExplicitDraw_Window(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Exit_Update_GetName")]
  public static extern string Exit_Update_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Exit_Update_director_connect")]
  public static extern void Exit_Update_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Exit_Update.SwigDelegateExit_Update_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Exit_Update_exit_update")]
  public static extern void Exit_Update_exit_update(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Exit_Update_exit_updateSwigExplicitExit_Update")]
  public static extern void Exit_Update_exit_updateSwigExplicitExit_Update(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Finish_Picture_GetName")]
  public static extern string Finish_Picture_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Finish_Picture_director_connect")]
  public static extern void Finish_Picture_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::Finish_Picture.SwigDelegateFinish_Picture_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Finish_Picture_finish_picture")]
  public static extern void Finish_Picture_finish_picture(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, bool arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Finish_Picture_finish_pictureSwigExplicitFinish_Picture")]
  public static extern void Finish_Picture_finish_pictureSwigExplicitFinish_Picture(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, bool arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Abort_Selection")]
  public static extern void HIC_Abort_Selection(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Abort_Update")]
  public static extern void HIC_Abort_Update(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Add_Cutting_Plane")]
  public static extern void HIC_Add_Cutting_Plane(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_Plane[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Begin_Occlusion_Query")]
  public static extern int HIC_Begin_Occlusion_Query(global::System.Runtime.InteropServices.HandleRef arg0, bool arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Can_Save_And_Restore_Regions")]
  public static extern bool HIC_Can_Save_And_Restore_Regions(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Can_Snapshot")]
  public static extern bool HIC_Can_Snapshot(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Check_Current_Geometry_Interesting")]
  public static extern bool HIC_Check_Current_Geometry_Interesting(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Check_Geometry_Interesting")]
  public static extern bool HIC_Check_Geometry_Interesting(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Check_Segment_Interesting")]
  public static extern bool HIC_Check_Segment_Interesting(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Clear_Cutting_Planes")]
  public static extern void HIC_Clear_Cutting_Planes(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Clear_Z_Buffer")]
  public static extern void HIC_Clear_Z_Buffer(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Compute_Identity_Matrix")]
  public static extern void HIC_Compute_Identity_Matrix(global::System.Runtime.InteropServices.HandleRef arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Compute_Matrix_Inverse")]
  public static extern bool HIC_Compute_Matrix_Inverse(global::System.Runtime.InteropServices.HandleRef arg0, float[] arg1, float[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Compute_Matrix_Product")]
  public static extern void HIC_Compute_Matrix_Product(global::System.Runtime.InteropServices.HandleRef arg0, float[] arg1, float[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Compute_Scale_Matrix")]
  public static extern void HIC_Compute_Scale_Matrix(global::System.Runtime.InteropServices.HandleRef arg0, double arg1, double arg2, double arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Compute_Transform_By_Path")]
  public static extern bool HIC_Compute_Transform_By_Path(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int[] arg2, string arg3, string arg4, float[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Compute_Transformed_Points")]
  public static extern void HIC_Compute_Transformed_Points(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_Point[] arg2, float[] arg3, global::HOOPS.HIC_Point[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Compute_Transformed_Text_Position")]
  public static extern global::System.IntPtr HIC_Compute_Transformed_Text_Position(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::HOOPS.HIC_DC_Point[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Copy_Segment_Info")]
  public static extern global::System.IntPtr HIC_Copy_Segment_Info(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Create_Region")]
  public static extern void HIC_Create_Region(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, out global::System.IntPtr arg2, out global::System.IntPtr arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Delete_Occlusion_Query")]
  public static extern void HIC_Delete_Occlusion_Query(global::System.Runtime.InteropServices.HandleRef arg0, byte[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Destroy_Region")]
  public static extern void HIC_Destroy_Region(global::System.Runtime.InteropServices.HandleRef arg0, byte[] arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Disable_Shadows")]
  public static extern void HIC_Disable_Shadows(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_Cylinder")]
  public static extern void HIC_Draw_3D_Cylinder(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_Ellipse")]
  public static extern void HIC_Draw_3D_Ellipse(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_Elliptical_Arc")]
  public static extern void HIC_Draw_3D_Elliptical_Arc(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_Geometry")]
  public static extern void HIC_Draw_3D_Geometry(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_Grid")]
  public static extern void HIC_Draw_3D_Grid(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_Image")]
  public static extern void HIC_Draw_3D_Image(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_Infinite_Line")]
  public static extern void HIC_Draw_3D_Infinite_Line(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_Marker")]
  public static extern void HIC_Draw_3D_Marker(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_Mesh")]
  public static extern void HIC_Draw_3D_Mesh(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_NURBS_Curve")]
  public static extern void HIC_Draw_3D_NURBS_Curve(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_NURBS_Surface")]
  public static extern void HIC_Draw_3D_NURBS_Surface(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_PolyCylinder")]
  public static extern void HIC_Draw_3D_PolyCylinder(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_Polyedge")]
  public static extern void HIC_Draw_3D_Polyedge(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_Polyedge_From_Tristrip")]
  public static extern void HIC_Draw_3D_Polyedge_From_Tristrip(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_Polygon")]
  public static extern void HIC_Draw_3D_Polygon(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_Polyhedron")]
  public static extern void HIC_Draw_3D_Polyhedron(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_Polyline")]
  public static extern void HIC_Draw_3D_Polyline(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_Polymarker")]
  public static extern void HIC_Draw_3D_Polymarker(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_Shell")]
  public static extern void HIC_Draw_3D_Shell(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_Sphere")]
  public static extern void HIC_Draw_3D_Sphere(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_Stenciled_Quad")]
  public static extern void HIC_Draw_3D_Stenciled_Quad(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_Point[] arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_Text")]
  public static extern void HIC_Draw_3D_Text(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_3D_Tristrip")]
  public static extern void HIC_Draw_3D_Tristrip(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Bit_Rasters")]
  public static extern void HIC_Draw_DC_Bit_Rasters(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, global::HOOPS.HIC_DC_Point[] arg2, int arg3, byte[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Colorized_Face")]
  public static extern void HIC_Draw_DC_Colorized_Face(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_DC_Point[] arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Colorized_Line")]
  public static extern void HIC_Draw_DC_Colorized_Line(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Colorized_Marker")]
  public static extern void HIC_Draw_DC_Colorized_Marker(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Colorized_Polydot")]
  public static extern void HIC_Draw_DC_Colorized_Polydot(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_DC_Point[] arg2, int[] arg3, bool arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Colorized_Polyline")]
  public static extern void HIC_Draw_DC_Colorized_Polyline(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_DC_Point[] arg2, int[] arg3, bool arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Colorized_Polymarker")]
  public static extern void HIC_Draw_DC_Colorized_Polymarker(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_DC_Point[] arg2, int[] arg3, bool arg4, float[] arg5, float[] arg6);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Colorized_Polytriangle")]
  public static extern void HIC_Draw_DC_Colorized_Polytriangle(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_DC_Point[] arg2, int[] arg3, bool arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Colorized_Triangle")]
  public static extern void HIC_Draw_DC_Colorized_Triangle(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Dot")]
  public static extern void HIC_Draw_DC_Dot(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Ellipse")]
  public static extern void HIC_Draw_DC_Ellipse(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, global::HOOPS.HIC_DC_Point[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Elliptical_Arc")]
  public static extern void HIC_Draw_DC_Elliptical_Arc(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, global::HOOPS.HIC_DC_Point[] arg2, float arg3, float arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Face")]
  public static extern void HIC_Draw_DC_Face(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_DC_Point[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Gouraud_Line")]
  public static extern void HIC_Draw_DC_Gouraud_Line(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Gouraud_Polyline")]
  public static extern void HIC_Draw_DC_Gouraud_Polyline(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_DC_Point[] arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Gouraud_Polytriangle")]
  public static extern void HIC_Draw_DC_Gouraud_Polytriangle(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_DC_Point[] arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Gouraud_Triangle")]
  public static extern void HIC_Draw_DC_Gouraud_Triangle(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Gray8_Rasters")]
  public static extern void HIC_Draw_DC_Gray8_Rasters(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, global::HOOPS.HIC_DC_Point[] arg2, int arg3, byte[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Image")]
  public static extern void HIC_Draw_DC_Image(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, global::HOOPS.HIC_DC_Point[] arg2, int arg3, int arg4, int arg5, byte[][] arg6, int arg7, global::System.Runtime.InteropServices.HandleRef arg8, global::System.Runtime.InteropServices.HandleRef arg9);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Image_Block")]
  public static extern void HIC_Draw_DC_Image_Block(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, int arg2, int arg3, int arg4, int arg5, int arg6);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Image_Block_Z")]
  public static extern void HIC_Draw_DC_Image_Block_Z(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, int arg2, int arg3, int arg4, int arg5, int arg6, int arg7, int arg8, int arg9);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Line")]
  public static extern void HIC_Draw_DC_Line(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Mapped16_Rasters")]
  public static extern void HIC_Draw_DC_Mapped16_Rasters(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, global::HOOPS.HIC_DC_Point[] arg2, int arg3, ushort[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Mapped8_Rasters")]
  public static extern void HIC_Draw_DC_Mapped8_Rasters(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, global::HOOPS.HIC_DC_Point[] arg2, int arg3, byte[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Marker")]
  public static extern void HIC_Draw_DC_Marker(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Outline_Ellipse")]
  public static extern void HIC_Draw_DC_Outline_Ellipse(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, global::HOOPS.HIC_DC_Point[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Phong_Polyline")]
  public static extern void HIC_Draw_DC_Phong_Polyline(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_DC_Point[] arg2, global::HOOPS.HIC_RGBA[] arg3, global::HOOPS.HIC_Plane[] arg4, global::HOOPS.HIC_DPlane[] arg5, global::HOOPS.HIC_Point[] arg6, global::HOOPS.HIC_DPoint[] arg7);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Phong_Polytriangle")]
  public static extern void HIC_Draw_DC_Phong_Polytriangle(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_DC_Point[] arg2, global::HOOPS.HIC_RGBA[] arg3, global::HOOPS.HIC_Plane[] arg4, global::HOOPS.HIC_DPlane[] arg5, global::HOOPS.HIC_Point[] arg6, global::HOOPS.HIC_DPoint[] arg7);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Polydot")]
  public static extern void HIC_Draw_DC_Polydot(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_DC_Point[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Polygon")]
  public static extern void HIC_Draw_DC_Polygon(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_DC_Point[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Polyline")]
  public static extern void HIC_Draw_DC_Polyline(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_DC_Point[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Polymarker")]
  public static extern void HIC_Draw_DC_Polymarker(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_DC_Point[] arg2, float[] arg3, float[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Polytriangle")]
  public static extern void HIC_Draw_DC_Polytriangle(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_DC_Point[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_RGB32_Rasters")]
  public static extern void HIC_Draw_DC_RGB32_Rasters(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, global::HOOPS.HIC_DC_Point[] arg2, int arg3, int[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Rectangle")]
  public static extern void HIC_Draw_DC_Rectangle(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, int arg3, int arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Reshaded_Line")]
  public static extern void HIC_Draw_DC_Reshaded_Line(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, global::HOOPS.HIC_RGBA[] arg2, global::HOOPS.HIC_Plane[] arg3, float[] arg4, int arg5, int arg6);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Reshaded_Triangle")]
  public static extern void HIC_Draw_DC_Reshaded_Triangle(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, global::HOOPS.HIC_RGBA[] arg2, global::HOOPS.HIC_Plane[] arg3, float[] arg4, int arg5, int arg6);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Stenciled_Quad")]
  public static extern void HIC_Draw_DC_Stenciled_Quad(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Text")]
  public static extern void HIC_Draw_DC_Text(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, int arg2, ushort[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Textured_Polyline")]
  public static extern void HIC_Draw_DC_Textured_Polyline(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_DC_Point[] arg2, global::HOOPS.HIC_RGBA[] arg3, global::HOOPS.HIC_Plane[] arg4, global::HOOPS.HIC_DPlane[] arg5, global::HOOPS.HIC_Point[] arg6, global::HOOPS.HIC_DPoint[] arg7, float[] arg8, int arg9, int arg10);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Textured_Polytriangle")]
  public static extern void HIC_Draw_DC_Textured_Polytriangle(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_DC_Point[] arg2, global::HOOPS.HIC_RGBA[] arg3, global::HOOPS.HIC_Plane[] arg4, global::HOOPS.HIC_DPlane[] arg5, global::HOOPS.HIC_Point[] arg6, global::HOOPS.HIC_DPoint[] arg7, float[] arg8, int arg9, int arg10, float[] arg11, int arg12, int arg13);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_DC_Triangle")]
  public static extern void HIC_Draw_DC_Triangle(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_Segment")]
  public static extern void HIC_Draw_Segment(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_Simple_Text")]
  public static extern void HIC_Draw_Simple_Text(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_DC_Point[] arg1, string arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_Text")]
  public static extern void HIC_Draw_Text(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_Window")]
  public static extern void HIC_Draw_Window(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Draw_Window_Frame")]
  public static extern void HIC_Draw_Window_Frame(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2, bool arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_Bind_Image_As_Texture")]
  public static extern void HIC_Driver_Bind_Image_As_Texture(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_Draw_Clear_Window")]
  public static extern void HIC_Driver_Draw_Clear_Window(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_Draw_Textured_Background")]
  public static extern void HIC_Driver_Draw_Textured_Background(global::System.Runtime.InteropServices.HandleRef arg0, byte[] arg1, float[] arg2, global::System.Runtime.InteropServices.HandleRef arg3, int arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_ENSURE_ALPHA_TEST_OFF")]
  public static extern void HIC_Driver_ENSURE_ALPHA_TEST_OFF(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_ENSURE_ALPHA_TEST_ON")]
  public static extern void HIC_Driver_ENSURE_ALPHA_TEST_ON(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_ENSURE_TEXTURES_OFF")]
  public static extern void HIC_Driver_ENSURE_TEXTURES_OFF(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_ENSURE_TEXTURES_ON")]
  public static extern void HIC_Driver_ENSURE_TEXTURES_ON(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_FORCE_TEXTURE_GEN_OFF")]
  public static extern void HIC_Driver_FORCE_TEXTURE_GEN_OFF(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_Get_Graphics_Context")]
  public static extern int HIC_Driver_Get_Graphics_Context(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_Get_HDC")]
  public static extern int HIC_Driver_Get_HDC(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_Get_Surface")]
  public static extern int HIC_Driver_Get_Surface(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_Get_Window_Height")]
  public static extern int HIC_Driver_Get_Window_Height(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_Get_Window_Width")]
  public static extern int HIC_Driver_Get_Window_Width(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_Is_Double_Buffering")]
  public static extern bool HIC_Driver_Is_Double_Buffering(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_Set_Render_Surface")]
  public static extern void HIC_Driver_Set_Render_Surface(global::System.Runtime.InteropServices.HandleRef arg0, byte[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_Set_Stereo_Matrix")]
  public static extern void HIC_Driver_Set_Stereo_Matrix(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_Show_Projection_Matrix")]
  public static extern void HIC_Driver_Show_Projection_Matrix(global::System.Runtime.InteropServices.HandleRef arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_Snapshot_Depth_Texture")]
  public static extern int HIC_Driver_Snapshot_Depth_Texture(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_Snapshot_Texture")]
  public static extern int HIC_Driver_Snapshot_Texture(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_Tristrip_Has_Valid_DL")]
  public static extern bool HIC_Driver_Tristrip_Has_Valid_DL(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Driver_glActiveTextureARB")]
  public static extern void HIC_Driver_glActiveTextureARB(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Enable_Shadows")]
  public static extern void HIC_Enable_Shadows(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_End_Occlusion_Query")]
  public static extern void HIC_End_Occlusion_Query(global::System.Runtime.InteropServices.HandleRef arg0, byte[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Exit_Update")]
  public static extern void HIC_Exit_Update(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Face_Mat_Has_Diffuse_Txr")]
  public static extern bool HIC_Face_Mat_Has_Diffuse_Txr(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Face_Mat_Has_Enviro_Txr")]
  public static extern bool HIC_Face_Mat_Has_Enviro_Txr(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Face_Mat_Set_Diffuse_Txr_Tint")]
  public static extern void HIC_Face_Mat_Set_Diffuse_Txr_Tint(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Find_Relative_Segment")]
  public static extern int HIC_Find_Relative_Segment(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, string arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Finish_Picture")]
  public static extern void HIC_Finish_Picture(global::System.Runtime.InteropServices.HandleRef arg0, bool arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Free_Complex_Clip_Region")]
  public static extern void HIC_Free_Complex_Clip_Region(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Free_Convex_Clip_Region")]
  public static extern void HIC_Free_Convex_Clip_Region(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Free_Geometry")]
  public static extern void HIC_Free_Geometry(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Free_Polyedge")]
  public static extern void HIC_Free_Polyedge(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Free_Polygonal_Clip_Region")]
  public static extern void HIC_Free_Polygonal_Clip_Region(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Free_Polymarker")]
  public static extern void HIC_Free_Polymarker(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Free_Rendition")]
  public static extern void HIC_Free_Rendition(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Free_Segment_Info")]
  public static extern void HIC_Free_Segment_Info(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Free_Segment_Path")]
  public static extern void HIC_Free_Segment_Path(global::HOOPS.HIC_Segment_Path arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Free_Stencil_Bitmap")]
  public static extern void HIC_Free_Stencil_Bitmap(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Free_Text_Info")]
  public static extern void HIC_Free_Text_Info(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Free_Tristrip")]
  public static extern void HIC_Free_Tristrip(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Free_User_Face_Pattern")]
  public static extern void HIC_Free_User_Face_Pattern(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Free_User_Line_Pattern")]
  public static extern void HIC_Free_User_Line_Pattern(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Free_User_Shell")]
  public static extern void HIC_Free_User_Shell(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Get_Current_Segment_Extent")]
  public static extern float HIC_Get_Current_Segment_Extent(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Get_Geometry_Key")]
  public static extern int HIC_Get_Geometry_Key(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Get_Geometry_Owner")]
  public static extern global::System.IntPtr HIC_Get_Geometry_Owner(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Get_Image_Block")]
  public static extern int HIC_Get_Image_Block(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Get_Occlusion_Query")]
  public static extern int HIC_Get_Occlusion_Query(global::System.Runtime.InteropServices.HandleRef arg0, byte[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Get_Polyhedron_Face_Count")]
  public static extern int HIC_Get_Polyhedron_Face_Count(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Get_Polyhedron_Point_Count")]
  public static extern int HIC_Get_Polyhedron_Point_Count(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Get_Polyhedron_Points")]
  public static extern global::System.IntPtr HIC_Get_Polyhedron_Points(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Get_Polyhedron_Shell_Face_List")]
  public static extern global::System.IntPtr HIC_Get_Polyhedron_Shell_Face_List(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Get_Polyhedron_Shell_Face_List_Length")]
  public static extern int HIC_Get_Polyhedron_Shell_Face_List_Length(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Get_Update_Stat")]
  public static extern void HIC_Get_Update_Stat(global::System.Runtime.InteropServices.HandleRef arg0, string arg1, double[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Has_Face_Material")]
  public static extern bool HIC_Has_Face_Material(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Has_Text_Names_Ref")]
  public static extern bool HIC_Has_Text_Names_Ref(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Has_Text_Names_Ref_Names")]
  public static extern bool HIC_Has_Text_Names_Ref_Names(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Ignore_Proxy")]
  public static extern void HIC_Ignore_Proxy(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Init_Picture")]
  public static extern void HIC_Init_Picture(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Is_Selection")]
  public static extern bool HIC_Is_Selection(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Is_Text_GFN_Specified")]
  public static extern bool HIC_Is_Text_GFN_Specified(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Key_To_Geometry_Pointer")]
  public static extern global::System.IntPtr HIC_Key_To_Geometry_Pointer(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_LOD_Disable")]
  public static extern void HIC_LOD_Disable(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_LOD_Enable")]
  public static extern void HIC_LOD_Enable(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_New_Complex_Clip_Region")]
  public static extern global::System.IntPtr HIC_New_Complex_Clip_Region(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int[] arg2, global::HOOPS.HIC_DC_Point[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_New_Convex_Clip_Region")]
  public static extern global::System.IntPtr HIC_New_Convex_Clip_Region(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_DC_Point[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_New_Marker")]
  public static extern global::System.IntPtr HIC_New_Marker(global::HOOPS.HIC_Point[] arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_New_Polyedge")]
  public static extern global::System.IntPtr HIC_New_Polyedge(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_New_Polygon")]
  public static extern global::System.IntPtr HIC_New_Polygon(int arg0, global::HOOPS.HIC_Point[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_New_Polygonal_Clip_Region")]
  public static extern global::System.IntPtr HIC_New_Polygonal_Clip_Region(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_DC_Point[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_New_Polyline")]
  public static extern global::System.IntPtr HIC_New_Polyline(int arg0, global::HOOPS.HIC_Point[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_New_Polymarker")]
  public static extern global::System.IntPtr HIC_New_Polymarker(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_New_Rendition")]
  public static extern global::System.IntPtr HIC_New_Rendition(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_New_Stencil_Bitmap")]
  public static extern global::System.IntPtr HIC_New_Stencil_Bitmap(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, int arg3, int arg4, byte[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_New_Text_Info")]
  public static extern global::System.IntPtr HIC_New_Text_Info(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_New_Tristrip")]
  public static extern global::System.IntPtr HIC_New_Tristrip(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_New_User_Face_Pattern")]
  public static extern global::System.IntPtr HIC_New_User_Face_Pattern(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, byte[] arg3, int arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_New_User_Line_Pattern")]
  public static extern global::System.IntPtr HIC_New_User_Line_Pattern(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_New_User_Line_Pattern2")]
  public static extern global::System.IntPtr HIC_New_User_Line_Pattern2(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, byte[] arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_New_User_Shell")]
  public static extern global::System.IntPtr HIC_New_User_Shell(int arg0, global::HOOPS.HIC_Point[] arg1, global::HOOPS.HIC_Vector[] arg2, int arg3, int[] arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Occlusion_Query_Available")]
  public static extern bool HIC_Occlusion_Query_Available(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_PShow_One_Net_User_Data")]
  public static extern void HIC_PShow_One_Net_User_Data(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int[] arg2, int arg3, byte[] arg4, int arg5, int[] arg6);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_PShow_One_Net_User_Option")]
  public static extern bool HIC_PShow_One_Net_User_Option(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int[] arg2, string arg3, global::System.Text.StringBuilder arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Pack_RGBAS32")]
  public static extern int HIC_Pack_RGBAS32(int arg0, int arg1, int arg2, int arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Partial_Erasing")]
  public static extern bool HIC_Partial_Erasing(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Polyhedron_Assemble_Face_Normals")]
  public static extern void HIC_Polyhedron_Assemble_Face_Normals(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Polyhedron_Face_Normals_Valid")]
  public static extern bool HIC_Polyhedron_Face_Normals_Valid(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Polyhedron_Generate_Face_List")]
  public static extern void HIC_Polyhedron_Generate_Face_List(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Prune_Segment")]
  public static extern void HIC_Prune_Segment(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Record_Selection")]
  public static extern void HIC_Record_Selection(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2, int arg3, int arg4, int arg5);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Remove_Cutting_Planes")]
  public static extern void HIC_Remove_Cutting_Planes(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Restore_Region")]
  public static extern void HIC_Restore_Region(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, byte[] arg2, byte[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Restrict_Clipping")]
  public static extern void HIC_Restrict_Clipping(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, int arg3, int arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Save_Region")]
  public static extern void HIC_Save_Region(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, byte[] arg2, byte[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Select_Geometry")]
  public static extern void HIC_Select_Geometry(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Select_Segment")]
  public static extern void HIC_Select_Segment(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Select_Window")]
  public static extern void HIC_Select_Window(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_3D_Text_Position")]
  public static extern void HIC_Set_3D_Text_Position(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_Point[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Attribute_Locks")]
  public static extern void HIC_Set_Attribute_Locks(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Clipping")]
  public static extern void HIC_Set_Clipping(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, int arg3, int arg4);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Color_Back_Locks")]
  public static extern void HIC_Set_Color_Back_Locks(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Color_Cut_Edge_Locks")]
  public static extern void HIC_Set_Color_Cut_Edge_Locks(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Color_Cut_Face_Locks")]
  public static extern void HIC_Set_Color_Cut_Face_Locks(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Color_Edge_Contrast_Locks")]
  public static extern void HIC_Set_Color_Edge_Contrast_Locks(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Color_Edge_Locks")]
  public static extern void HIC_Set_Color_Edge_Locks(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Color_Face_Contrast_Locks")]
  public static extern void HIC_Set_Color_Face_Contrast_Locks(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Color_Front_Locks")]
  public static extern void HIC_Set_Color_Front_Locks(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Color_Line_Contrast_Locks")]
  public static extern void HIC_Set_Color_Line_Contrast_Locks(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Color_Line_Locks")]
  public static extern void HIC_Set_Color_Line_Locks(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Color_Locks")]
  public static extern void HIC_Set_Color_Locks(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Color_Map_Start")]
  public static extern void HIC_Set_Color_Map_Start(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Color_Marker_Contrast_Locks")]
  public static extern void HIC_Set_Color_Marker_Contrast_Locks(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Color_Marker_Locks")]
  public static extern void HIC_Set_Color_Marker_Locks(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Color_Text_Contrast_Locks")]
  public static extern void HIC_Set_Color_Text_Contrast_Locks(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Color_Text_Locks")]
  public static extern void HIC_Set_Color_Text_Locks(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Color_Vertex_Contrast_Locks")]
  public static extern void HIC_Set_Color_Vertex_Contrast_Locks(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Color_Vertex_Locks")]
  public static extern void HIC_Set_Color_Vertex_Locks(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Color_Window_Contrast_Locks")]
  public static extern void HIC_Set_Color_Window_Contrast_Locks(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Color_Window_Locks")]
  public static extern void HIC_Set_Color_Window_Locks(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Complex_Clip_Region")]
  public static extern void HIC_Set_Complex_Clip_Region(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Convex_Clip_Region")]
  public static extern void HIC_Set_Convex_Clip_Region(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Current_Geometry_Interesting")]
  public static extern void HIC_Set_Current_Geometry_Interesting(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Cut_Edge_Color")]
  public static extern void HIC_Set_Cut_Edge_Color(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Cut_Face_Color")]
  public static extern void HIC_Set_Cut_Face_Color(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Cylinder_Axis0")]
  public static extern void HIC_Set_Cylinder_Axis0(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_Point[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Cylinder_Axis1")]
  public static extern void HIC_Set_Cylinder_Axis1(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_Point[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Cylinder_Basis_Axis0")]
  public static extern void HIC_Set_Cylinder_Basis_Axis0(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_Vector[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Cylinder_Basis_Axis1")]
  public static extern void HIC_Set_Cylinder_Basis_Axis1(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_Vector[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Cylinder_Radius")]
  public static extern void HIC_Set_Cylinder_Radius(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Edge_Color")]
  public static extern void HIC_Set_Edge_Color(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Edge_Contrast_Color")]
  public static extern void HIC_Set_Edge_Contrast_Color(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Edge_Pattern")]
  public static extern void HIC_Set_Edge_Pattern(global::System.Runtime.InteropServices.HandleRef arg0, char arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Edge_Style")]
  public static extern void HIC_Set_Edge_Style(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Edge_Weight")]
  public static extern void HIC_Set_Edge_Weight(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Face_Back_Color")]
  public static extern void HIC_Set_Face_Back_Color(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Face_Color")]
  public static extern void HIC_Set_Face_Color(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Face_Contrast_Color")]
  public static extern void HIC_Set_Face_Contrast_Color(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Face_Displacement")]
  public static extern void HIC_Set_Face_Displacement(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Face_Mirror_Color")]
  public static extern void HIC_Set_Face_Mirror_Color(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Face_Pattern")]
  public static extern void HIC_Set_Face_Pattern(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Face_Transmission_Color")]
  public static extern void HIC_Set_Face_Transmission_Color(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_General_Displacement")]
  public static extern void HIC_Set_General_Displacement(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Geometry_Interesting")]
  public static extern void HIC_Set_Geometry_Interesting(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Internal_Edge_Color")]
  public static extern void HIC_Set_Internal_Edge_Color(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Internal_Face_Back_Color")]
  public static extern void HIC_Set_Internal_Face_Back_Color(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Internal_Face_Color")]
  public static extern void HIC_Set_Internal_Face_Color(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Internal_Face_Contrast_Color")]
  public static extern void HIC_Set_Internal_Face_Contrast_Color(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Internal_Line_Color")]
  public static extern void HIC_Set_Internal_Line_Color(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Internal_Marker_Color")]
  public static extern void HIC_Set_Internal_Marker_Color(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Internal_Text_Color")]
  public static extern void HIC_Set_Internal_Text_Color(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Internal_Vertex_Color")]
  public static extern void HIC_Set_Internal_Vertex_Color(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Internal_Window_Color")]
  public static extern void HIC_Set_Internal_Window_Color(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Internal_Window_Contrast_Color")]
  public static extern void HIC_Set_Internal_Window_Contrast_Color(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_KInfo_Flags")]
  public static extern void HIC_Set_KInfo_Flags(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_KInfo_Point")]
  public static extern void HIC_Set_KInfo_Point(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_Point[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_KInfo_Position")]
  public static extern void HIC_Set_KInfo_Position(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_Point[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_KInfo_Screen_Height")]
  public static extern void HIC_Set_KInfo_Screen_Height(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_KInfo_Screen_Width")]
  public static extern void HIC_Set_KInfo_Screen_Width(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_KInfo_Screen_X")]
  public static extern void HIC_Set_KInfo_Screen_X(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_KInfo_Screen_Y")]
  public static extern void HIC_Set_KInfo_Screen_Y(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_KInfo_String_Height")]
  public static extern void HIC_Set_KInfo_String_Height(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_KInfo_String_Width")]
  public static extern void HIC_Set_KInfo_String_Width(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_KInfo_String_X")]
  public static extern void HIC_Set_KInfo_String_X(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_KInfo_String_Y")]
  public static extern void HIC_Set_KInfo_String_Y(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_LOD_Clamp")]
  public static extern void HIC_Set_LOD_Clamp(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Line_Color")]
  public static extern void HIC_Set_Line_Color(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Line_Contrast_Color")]
  public static extern void HIC_Set_Line_Contrast_Color(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Line_Equal_Edge_Rendition")]
  public static extern void HIC_Set_Line_Equal_Edge_Rendition(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Line_Pattern")]
  public static extern void HIC_Set_Line_Pattern(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Line_Style")]
  public static extern void HIC_Set_Line_Style(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Line_Weight")]
  public static extern void HIC_Set_Line_Weight(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Marker_Color")]
  public static extern void HIC_Set_Marker_Color(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Marker_Contrast_Color")]
  public static extern void HIC_Set_Marker_Contrast_Color(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Marker_Name")]
  public static extern void HIC_Set_Marker_Name(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Marker_Size")]
  public static extern void HIC_Set_Marker_Size(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Marker_Symbol")]
  public static extern void HIC_Set_Marker_Symbol(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Modelling_Matrix")]
  public static extern void HIC_Set_Modelling_Matrix(global::System.Runtime.InteropServices.HandleRef arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Object_To_Screen_Matrix")]
  public static extern void HIC_Set_Object_To_Screen_Matrix(global::System.Runtime.InteropServices.HandleRef arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_PolyCylinder_Basis_Axis0")]
  public static extern void HIC_Set_PolyCylinder_Basis_Axis0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_Vector[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_PolyCylinder_Basis_Axis1")]
  public static extern void HIC_Set_PolyCylinder_Basis_Axis1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_Vector[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_PolyCylinder_Radii")]
  public static extern void HIC_Set_PolyCylinder_Radii(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_PolyCyliner_Points")]
  public static extern void HIC_Set_PolyCyliner_Points(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_Point[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polyedge_Edge_Colors")]
  public static extern void HIC_Set_Polyedge_Edge_Colors(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polyedge_Edge_Indices")]
  public static extern void HIC_Set_Polyedge_Edge_Indices(global::System.Runtime.InteropServices.HandleRef arg0, int[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polyedge_Edge_Normals")]
  public static extern void HIC_Set_Polyedge_Edge_Normals(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_Vector[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polyedge_Findex_Color_Interpolation")]
  public static extern void HIC_Set_Polyedge_Findex_Color_Interpolation(global::System.Runtime.InteropServices.HandleRef arg0, bool arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polyedge_Lengths")]
  public static extern void HIC_Set_Polyedge_Lengths(global::System.Runtime.InteropServices.HandleRef arg0, int[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polyedge_Points")]
  public static extern void HIC_Set_Polyedge_Points(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_Point[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polyedge_Strips")]
  public static extern void HIC_Set_Polyedge_Strips(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polyedge_Vertex_Colors")]
  public static extern void HIC_Set_Polyedge_Vertex_Colors(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polyedge_Vertex_Findices")]
  public static extern void HIC_Set_Polyedge_Vertex_Findices(global::System.Runtime.InteropServices.HandleRef arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polyedge_Vertex_Indices")]
  public static extern void HIC_Set_Polyedge_Vertex_Indices(global::System.Runtime.InteropServices.HandleRef arg0, int[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polyedge_Vertex_Normals")]
  public static extern void HIC_Set_Polyedge_Vertex_Normals(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_Vector[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polyedge_Vertex_Parameter_Width")]
  public static extern void HIC_Set_Polyedge_Vertex_Parameter_Width(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polyedge_Vertex_Parameters")]
  public static extern void HIC_Set_Polyedge_Vertex_Parameters(global::System.Runtime.InteropServices.HandleRef arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polygonal_Clip_Region")]
  public static extern void HIC_Set_Polygonal_Clip_Region(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polymarker_Findex_Color_Interpolation")]
  public static extern void HIC_Set_Polymarker_Findex_Color_Interpolation(global::System.Runtime.InteropServices.HandleRef arg0, bool arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polymarker_Length")]
  public static extern void HIC_Set_Polymarker_Length(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polymarker_Points")]
  public static extern void HIC_Set_Polymarker_Points(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_Point[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polymarker_Vertex_Colors")]
  public static extern void HIC_Set_Polymarker_Vertex_Colors(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polymarker_Vertex_Findices")]
  public static extern void HIC_Set_Polymarker_Vertex_Findices(global::System.Runtime.InteropServices.HandleRef arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polymarker_Vertex_Indices")]
  public static extern void HIC_Set_Polymarker_Vertex_Indices(global::System.Runtime.InteropServices.HandleRef arg0, int[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polymarker_Vertex_Normals")]
  public static extern void HIC_Set_Polymarker_Vertex_Normals(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_Vector[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polymarker_Vertex_Parameter_Width")]
  public static extern void HIC_Set_Polymarker_Vertex_Parameter_Width(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Polymarker_Vertex_Parameters")]
  public static extern void HIC_Set_Polymarker_Vertex_Parameters(global::System.Runtime.InteropServices.HandleRef arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Segment_Interesting")]
  public static extern void HIC_Set_Segment_Interesting(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Selectability")]
  public static extern void HIC_Set_Selectability(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Selectability_Even_Invisible")]
  public static extern void HIC_Set_Selectability_Even_Invisible(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Sphere_Radius")]
  public static extern void HIC_Set_Sphere_Radius(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Alignment")]
  public static extern void HIC_Set_Text_Alignment(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Color")]
  public static extern void HIC_Set_Text_Color(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Contrast_Color")]
  public static extern void HIC_Set_Text_Contrast_Color(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Extra_Space")]
  public static extern void HIC_Set_Text_Extra_Space(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Extra_Space_Units")]
  public static extern void HIC_Set_Text_Extra_Space_Units(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Font_Index")]
  public static extern void HIC_Set_Text_Font_Index(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_KIndex")]
  public static extern void HIC_Set_Text_KIndex(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_KInfo")]
  public static extern void HIC_Set_Text_KInfo(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Length")]
  public static extern void HIC_Set_Text_Length(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Line_Index")]
  public static extern void HIC_Set_Text_Line_Index(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Path")]
  public static extern void HIC_Set_Text_Path(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2, float arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Position")]
  public static extern void HIC_Set_Text_Position(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_Point[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Reference")]
  public static extern void HIC_Set_Text_Reference(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_Point[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Rotation")]
  public static extern void HIC_Set_Text_Rotation(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Rotation_Follow_Path")]
  public static extern void HIC_Set_Text_Rotation_Follow_Path(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Size")]
  public static extern void HIC_Set_Text_Size(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Size_Tolerance")]
  public static extern void HIC_Set_Text_Size_Tolerance(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Size_Tolerance_Units")]
  public static extern void HIC_Set_Text_Size_Tolerance_Units(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Size_Units")]
  public static extern void HIC_Set_Text_Size_Units(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Slant")]
  public static extern void HIC_Set_Text_Slant(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Spacing")]
  public static extern void HIC_Set_Text_Spacing(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_String")]
  public static extern void HIC_Set_Text_String(global::System.Runtime.InteropServices.HandleRef arg0, ushort[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Transform")]
  public static extern void HIC_Set_Text_Transform(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Text_Width_Scale")]
  public static extern void HIC_Set_Text_Width_Scale(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Tristrip_Face_Colors")]
  public static extern void HIC_Set_Tristrip_Face_Colors(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Tristrip_Face_Indices")]
  public static extern void HIC_Set_Tristrip_Face_Indices(global::System.Runtime.InteropServices.HandleRef arg0, int[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Tristrip_Face_Normals")]
  public static extern void HIC_Set_Tristrip_Face_Normals(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_Plane[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Tristrip_Findex_Color_Interpolation")]
  public static extern void HIC_Set_Tristrip_Findex_Color_Interpolation(global::System.Runtime.InteropServices.HandleRef arg0, bool arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Tristrip_Lengths")]
  public static extern void HIC_Set_Tristrip_Lengths(global::System.Runtime.InteropServices.HandleRef arg0, int[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Tristrip_Points")]
  public static extern void HIC_Set_Tristrip_Points(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_Point[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Tristrip_Strips")]
  public static extern void HIC_Set_Tristrip_Strips(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Tristrip_Vertex_Colors")]
  public static extern void HIC_Set_Tristrip_Vertex_Colors(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Tristrip_Vertex_Findices")]
  public static extern void HIC_Set_Tristrip_Vertex_Findices(global::System.Runtime.InteropServices.HandleRef arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Tristrip_Vertex_Indices")]
  public static extern void HIC_Set_Tristrip_Vertex_Indices(global::System.Runtime.InteropServices.HandleRef arg0, int[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Tristrip_Vertex_Normals")]
  public static extern void HIC_Set_Tristrip_Vertex_Normals(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_Vector[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Tristrip_Vertex_Parameter_Width")]
  public static extern void HIC_Set_Tristrip_Vertex_Parameter_Width(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Tristrip_Vertex_Parameters")]
  public static extern void HIC_Set_Tristrip_Vertex_Parameters(global::System.Runtime.InteropServices.HandleRef arg0, float[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_User_Edge_Pattern")]
  public static extern void HIC_Set_User_Edge_Pattern(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_User_Face_Pattern")]
  public static extern void HIC_Set_User_Face_Pattern(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_User_Index")]
  public static extern int HIC_Set_User_Index(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_User_Line_Pattern")]
  public static extern void HIC_Set_User_Line_Pattern(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_User_Option_By_Index")]
  public static extern int HIC_Set_User_Option_By_Index(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, string arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_User_Window_Pattern")]
  public static extern void HIC_Set_User_Window_Pattern(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Variable_Edge_Weight")]
  public static extern void HIC_Set_Variable_Edge_Weight(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Variable_Line_Weight")]
  public static extern void HIC_Set_Variable_Line_Weight(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Variable_Marker_Size")]
  public static extern void HIC_Set_Variable_Marker_Size(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Variable_Vertex_Size")]
  public static extern void HIC_Set_Variable_Vertex_Size(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, float arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Vertex_Color")]
  public static extern void HIC_Set_Vertex_Color(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Vertex_Contrast_Color")]
  public static extern void HIC_Set_Vertex_Contrast_Color(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Vertex_Name")]
  public static extern void HIC_Set_Vertex_Name(global::System.Runtime.InteropServices.HandleRef arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Vertex_Size")]
  public static extern void HIC_Set_Vertex_Size(global::System.Runtime.InteropServices.HandleRef arg0, float arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Vertex_Symbol")]
  public static extern void HIC_Set_Vertex_Symbol(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Visibility")]
  public static extern void HIC_Set_Visibility(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Visibility_Locks")]
  public static extern void HIC_Set_Visibility_Locks(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Window_Color")]
  public static extern void HIC_Set_Window_Color(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Window_Contrast_Color")]
  public static extern void HIC_Set_Window_Contrast_Color(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HIC_RGB[] arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Window_Pattern")]
  public static extern void HIC_Set_Window_Pattern(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Set_Z_Range")]
  public static extern void HIC_Set_Z_Range(global::System.Runtime.InteropServices.HandleRef arg0, float arg1, float arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_3D_Text_Position")]
  public static extern global::System.IntPtr HIC_Show_3D_Text_Position(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Actor_Name")]
  public static extern string HIC_Show_Actor_Name(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Attribute_Locks")]
  public static extern int HIC_Show_Attribute_Locks(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Bounding_Cuboid_By_Key")]
  public static extern bool HIC_Show_Bounding_Cuboid_By_Key(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_Point[] arg2, global::HOOPS.HIC_Point[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Bounding_Sphere_By_Key")]
  public static extern bool HIC_Show_Bounding_Sphere_By_Key(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_Point[] arg2, float[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Buffer_Size")]
  public static extern global::HOOPS.HIC_Int_Size HIC_Show_Buffer_Size(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Callback_Data")]
  public static extern int HIC_Show_Callback_Data(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Camera_Aspect")]
  public static extern float HIC_Show_Camera_Aspect(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Camera_By_Key")]
  public static extern bool HIC_Show_Camera_By_Key(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, global::HOOPS.HIC_Point[] arg2, global::HOOPS.HIC_Point[] arg3, global::HOOPS.HIC_Vector[] arg4, float[] arg5, float[] arg6, int[] arg7);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Camera_Eye_Distance")]
  public static extern float HIC_Show_Camera_Eye_Distance(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Camera_Field_Height")]
  public static extern float HIC_Show_Camera_Field_Height(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Camera_Field_Width")]
  public static extern float HIC_Show_Camera_Field_Width(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Camera_Near_Limit")]
  public static extern float HIC_Show_Camera_Near_Limit(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Camera_Oblique_X")]
  public static extern float HIC_Show_Camera_Oblique_X(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Camera_Oblique_Y")]
  public static extern float HIC_Show_Camera_Oblique_Y(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Camera_Position")]
  public static extern global::System.IntPtr HIC_Show_Camera_Position(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Camera_Positioning_Matrix")]
  public static extern global::System.IntPtr HIC_Show_Camera_Positioning_Matrix(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Camera_Projection")]
  public static extern int HIC_Show_Camera_Projection(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Camera_Projection_Matrix")]
  public static extern global::System.IntPtr HIC_Show_Camera_Projection_Matrix(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Camera_Target")]
  public static extern global::System.IntPtr HIC_Show_Camera_Target(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Camera_Up_Vector")]
  public static extern global::System.IntPtr HIC_Show_Camera_Up_Vector(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Clipping")]
  public static extern global::System.IntPtr HIC_Show_Clipping(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Color_Back_Locks")]
  public static extern int HIC_Show_Color_Back_Locks(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Color_Cut_Edge_Locks")]
  public static extern int HIC_Show_Color_Cut_Edge_Locks(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Color_Cut_Face_Locks")]
  public static extern int HIC_Show_Color_Cut_Face_Locks(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Color_Edge_Contrast_Locks")]
  public static extern int HIC_Show_Color_Edge_Contrast_Locks(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Color_Edge_Locks")]
  public static extern int HIC_Show_Color_Edge_Locks(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Color_Face_Contrast_Locks")]
  public static extern int HIC_Show_Color_Face_Contrast_Locks(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Color_Front_Locks")]
  public static extern int HIC_Show_Color_Front_Locks(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Color_Line_Contrast_Locks")]
  public static extern int HIC_Show_Color_Line_Contrast_Locks(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Color_Line_Locks")]
  public static extern int HIC_Show_Color_Line_Locks(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Color_Locks")]
  public static extern int HIC_Show_Color_Locks(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Color_Marker_Contrast_Locks")]
  public static extern int HIC_Show_Color_Marker_Contrast_Locks(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Color_Marker_Locks")]
  public static extern int HIC_Show_Color_Marker_Locks(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Color_Text_Contrast_Locks")]
  public static extern int HIC_Show_Color_Text_Contrast_Locks(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Color_Text_Locks")]
  public static extern int HIC_Show_Color_Text_Locks(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Color_Vertex_Contrast_Locks")]
  public static extern int HIC_Show_Color_Vertex_Contrast_Locks(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Color_Vertex_Locks")]
  public static extern int HIC_Show_Color_Vertex_Locks(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Color_Window_Contrast_Locks")]
  public static extern int HIC_Show_Color_Window_Contrast_Locks(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Color_Window_Locks")]
  public static extern int HIC_Show_Color_Window_Locks(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Current_Arc_End")]
  public static extern float HIC_Show_Current_Arc_End(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Current_Arc_Start")]
  public static extern float HIC_Show_Current_Arc_Start(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Current_Near_Limit")]
  public static extern float HIC_Show_Current_Near_Limit(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Current_Z_Max")]
  public static extern float HIC_Show_Current_Z_Max(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Cylinder_Axis0")]
  public static extern global::System.IntPtr HIC_Show_Cylinder_Axis0(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Cylinder_Axis1")]
  public static extern global::System.IntPtr HIC_Show_Cylinder_Axis1(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Cylinder_Basis_Axis0")]
  public static extern global::System.IntPtr HIC_Show_Cylinder_Basis_Axis0(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Cylinder_Basis_Axis1")]
  public static extern global::System.IntPtr HIC_Show_Cylinder_Basis_Axis1(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Cylinder_Radius")]
  public static extern float HIC_Show_Cylinder_Radius(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Colormap_ID")]
  public static extern int HIC_Show_Device_Colormap_ID(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Colors")]
  public static extern int HIC_Show_Device_Colors(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Driver")]
  public static extern string HIC_Show_Device_Driver(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Gouraud_Shading")]
  public static extern bool HIC_Show_Device_Gouraud_Shading(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Hardware_Lights")]
  public static extern bool HIC_Show_Device_Hardware_Lights(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Locater")]
  public static extern bool HIC_Show_Device_Locater(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Locater_Button_Count")]
  public static extern int HIC_Show_Device_Locater_Button_Count(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Locater_Type")]
  public static extern string HIC_Show_Device_Locater_Type(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Max_Colors")]
  public static extern int HIC_Show_Device_Max_Colors(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Max_Pixels_X")]
  public static extern int HIC_Show_Device_Max_Pixels_X(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Max_Pixels_Y")]
  public static extern int HIC_Show_Device_Max_Pixels_Y(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Max_Size_X")]
  public static extern float HIC_Show_Device_Max_Size_X(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Max_Size_Y")]
  public static extern float HIC_Show_Device_Max_Size_Y(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Phong_Shading")]
  public static extern bool HIC_Show_Device_Phong_Shading(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Pixel_Aspect_Ratio")]
  public static extern float HIC_Show_Device_Pixel_Aspect_Ratio(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Pixels_X")]
  public static extern int HIC_Show_Device_Pixels_X(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Pixels_Y")]
  public static extern int HIC_Show_Device_Pixels_Y(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Plane_Count")]
  public static extern int HIC_Show_Device_Plane_Count(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Resolution_X")]
  public static extern float HIC_Show_Device_Resolution_X(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Resolution_Y")]
  public static extern float HIC_Show_Device_Resolution_Y(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Size_X")]
  public static extern float HIC_Show_Device_Size_X(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Size_Y")]
  public static extern float HIC_Show_Device_Size_Y(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Type")]
  public static extern string HIC_Show_Device_Type(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Window_Aspect_Ratio")]
  public static extern float HIC_Show_Device_Window_Aspect_Ratio(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Window_ID")]
  public static extern int HIC_Show_Device_Window_ID(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Window_ID2")]
  public static extern int HIC_Show_Device_Window_ID2(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Windowing_System")]
  public static extern bool HIC_Show_Device_Windowing_System(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Device_Z_Buffer_Depth")]
  public static extern int HIC_Show_Device_Z_Buffer_Depth(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Diffuse_Texture_Source_Name_Length")]
  public static extern int HIC_Show_Diffuse_Texture_Source_Name_Length(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Diffuse_Texture_Source_Name_Text")]
  public static extern string HIC_Show_Diffuse_Texture_Source_Name_Text(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Diffuse_Textures_Name_Length")]
  public static extern int HIC_Show_Diffuse_Textures_Name_Length(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Diffuse_Textures_Name_Text")]
  public static extern string HIC_Show_Diffuse_Textures_Name_Text(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Driver_Segment_Key")]
  public static extern int HIC_Show_Driver_Segment_Key(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Edge_Color_Alpha")]
  public static extern float HIC_Show_Edge_Color_Alpha(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Edge_Color_Blue")]
  public static extern float HIC_Show_Edge_Color_Blue(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Edge_Color_Green")]
  public static extern float HIC_Show_Edge_Color_Green(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Edge_Color_Red")]
  public static extern float HIC_Show_Edge_Color_Red(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Edge_Contrast_Color_Blue")]
  public static extern float HIC_Show_Edge_Contrast_Color_Blue(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Edge_Contrast_Color_Green")]
  public static extern float HIC_Show_Edge_Contrast_Color_Green(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Edge_Contrast_Color_Red")]
  public static extern float HIC_Show_Edge_Contrast_Color_Red(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Edge_Pattern")]
  public static extern char HIC_Show_Edge_Pattern(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Edge_Style")]
  public static extern string HIC_Show_Edge_Style(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Edge_Weight")]
  public static extern int HIC_Show_Edge_Weight(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Effective_Thread_ID")]
  public static extern int HIC_Show_Effective_Thread_ID();

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Back_Color_Alpha")]
  public static extern float HIC_Show_Face_Back_Color_Alpha(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Back_Color_Blue")]
  public static extern float HIC_Show_Face_Back_Color_Blue(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Back_Color_Green")]
  public static extern float HIC_Show_Face_Back_Color_Green(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Back_Color_Red")]
  public static extern float HIC_Show_Face_Back_Color_Red(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Color_Alpha")]
  public static extern float HIC_Show_Face_Color_Alpha(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Color_Blue")]
  public static extern float HIC_Show_Face_Color_Blue(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Color_Green")]
  public static extern float HIC_Show_Face_Color_Green(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Color_Red")]
  public static extern float HIC_Show_Face_Color_Red(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Contrast_Color_Blue")]
  public static extern float HIC_Show_Face_Contrast_Color_Blue(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Contrast_Color_Green")]
  public static extern float HIC_Show_Face_Contrast_Color_Green(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Contrast_Color_Red")]
  public static extern float HIC_Show_Face_Contrast_Color_Red(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_DirectRGB_Alpha")]
  public static extern byte HIC_Show_Face_DirectRGB_Alpha(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_DirectRGB_Blue")]
  public static extern byte HIC_Show_Face_DirectRGB_Blue(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_DirectRGB_Green")]
  public static extern byte HIC_Show_Face_DirectRGB_Green(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_DirectRGB_Red")]
  public static extern byte HIC_Show_Face_DirectRGB_Red(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Displacement")]
  public static extern float HIC_Show_Face_Displacement(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Mat_Mirror_Txr_B")]
  public static extern float HIC_Show_Face_Mat_Mirror_Txr_B(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Mat_Mirror_Txr_G")]
  public static extern float HIC_Show_Face_Mat_Mirror_Txr_G(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Mat_Mirror_Txr_R")]
  public static extern float HIC_Show_Face_Mat_Mirror_Txr_R(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Mat_Opacity")]
  public static extern float HIC_Show_Face_Mat_Opacity(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Mat_Trans_B")]
  public static extern float HIC_Show_Face_Mat_Trans_B(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Mat_Trans_G")]
  public static extern float HIC_Show_Face_Mat_Trans_G(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Mat_Trans_R")]
  public static extern float HIC_Show_Face_Mat_Trans_R(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Material_Diffuse_Color")]
  public static extern global::System.IntPtr HIC_Show_Face_Material_Diffuse_Color(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Opacity")]
  public static extern float HIC_Show_Face_Opacity(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Face_Pattern")]
  public static extern char HIC_Show_Face_Pattern(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Full_Hard_Clip")]
  public static extern global::System.IntPtr HIC_Show_Full_Hard_Clip(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_General_Displacement")]
  public static extern float HIC_Show_General_Displacement(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Geometry")]
  public static extern global::System.IntPtr HIC_Show_Geometry(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Geometry_Key")]
  public static extern int HIC_Show_Geometry_Key(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Geometry_Owner")]
  public static extern int HIC_Show_Geometry_Owner(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Geometry_Type")]
  public static extern int HIC_Show_Geometry_Type(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Hidden_Surfaces")]
  public static extern bool HIC_Show_Hidden_Surfaces(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Image_Position")]
  public static extern global::System.IntPtr HIC_Show_Image_Position(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Internal_Edge_Color")]
  public static extern int HIC_Show_Internal_Edge_Color(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Internal_Edge_Contrast_Color")]
  public static extern int HIC_Show_Internal_Edge_Contrast_Color(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Internal_Face_Back_Color")]
  public static extern int HIC_Show_Internal_Face_Back_Color(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Internal_Face_Color")]
  public static extern int HIC_Show_Internal_Face_Color(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Internal_Face_Contrast_Color")]
  public static extern int HIC_Show_Internal_Face_Contrast_Color(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Internal_Line_Color")]
  public static extern int HIC_Show_Internal_Line_Color(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Internal_Line_Contrast_Color")]
  public static extern int HIC_Show_Internal_Line_Contrast_Color(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Internal_Marker_Color")]
  public static extern int HIC_Show_Internal_Marker_Color(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Internal_Marker_Contrast_Color")]
  public static extern int HIC_Show_Internal_Marker_Contrast_Color(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Internal_Text_Color")]
  public static extern int HIC_Show_Internal_Text_Color(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Internal_Vertex_Color")]
  public static extern int HIC_Show_Internal_Vertex_Color(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Internal_Vertex_Contrast_Color")]
  public static extern int HIC_Show_Internal_Vertex_Contrast_Color(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Internal_Window_Color")]
  public static extern int HIC_Show_Internal_Window_Color(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Internal_Window_Contrast_Color")]
  public static extern int HIC_Show_Internal_Window_Contrast_Color(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_KInfo_Height")]
  public static extern float HIC_Show_KInfo_Height(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_KInfo_Net_Rendition")]
  public static extern global::System.IntPtr HIC_Show_KInfo_Net_Rendition(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_KInfo_Point")]
  public static extern global::System.IntPtr HIC_Show_KInfo_Point(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_KInfo_Position")]
  public static extern global::System.IntPtr HIC_Show_KInfo_Position(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_KInfo_Width")]
  public static extern float HIC_Show_KInfo_Width(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_LOD_Clamp")]
  public static extern int HIC_Show_LOD_Clamp(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Line_Color_Alpha")]
  public static extern float HIC_Show_Line_Color_Alpha(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Line_Color_Blue")]
  public static extern float HIC_Show_Line_Color_Blue(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Line_Color_Green")]
  public static extern float HIC_Show_Line_Color_Green(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Line_Color_Red")]
  public static extern float HIC_Show_Line_Color_Red(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Line_Contrast_Color_Blue")]
  public static extern float HIC_Show_Line_Contrast_Color_Blue(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Line_Contrast_Color_Green")]
  public static extern float HIC_Show_Line_Contrast_Color_Green(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Line_Contrast_Color_Red")]
  public static extern float HIC_Show_Line_Contrast_Color_Red(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Line_Pattern")]
  public static extern char HIC_Show_Line_Pattern(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Line_Style")]
  public static extern string HIC_Show_Line_Style(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Line_Weight")]
  public static extern int HIC_Show_Line_Weight(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Marker_Color_Alpha")]
  public static extern float HIC_Show_Marker_Color_Alpha(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Marker_Color_Blue")]
  public static extern float HIC_Show_Marker_Color_Blue(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Marker_Color_Green")]
  public static extern float HIC_Show_Marker_Color_Green(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Marker_Color_Red")]
  public static extern float HIC_Show_Marker_Color_Red(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Marker_Contrast_Color_Blue")]
  public static extern float HIC_Show_Marker_Contrast_Color_Blue(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Marker_Contrast_Color_Green")]
  public static extern float HIC_Show_Marker_Contrast_Color_Green(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Marker_Contrast_Color_Red")]
  public static extern float HIC_Show_Marker_Contrast_Color_Red(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Marker_Name")]
  public static extern string HIC_Show_Marker_Name(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Marker_Position")]
  public static extern global::System.IntPtr HIC_Show_Marker_Position(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Marker_Size")]
  public static extern float HIC_Show_Marker_Size(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Marker_Symbol")]
  public static extern char HIC_Show_Marker_Symbol(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Marker_X_Size")]
  public static extern int HIC_Show_Marker_X_Size(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Marker_Y_Size")]
  public static extern int HIC_Show_Marker_Y_Size(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Mirroring")]
  public static extern bool HIC_Show_Mirroring(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Modelling_Matrix")]
  public static extern global::System.IntPtr HIC_Show_Modelling_Matrix(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Modelling_Matrix_Adjoint")]
  public static extern global::System.IntPtr HIC_Show_Modelling_Matrix_Adjoint(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Object_To_Screen_Adjoint")]
  public static extern global::System.IntPtr HIC_Show_Object_To_Screen_Adjoint(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Object_To_Screen_Matrix")]
  public static extern global::System.IntPtr HIC_Show_Object_To_Screen_Matrix(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_One_User_Data_By_Key")]
  public static extern void HIC_Show_One_User_Data_By_Key(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, byte[] arg3, int arg4, int[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_One_User_Option_By_Key")]
  public static extern bool HIC_Show_One_User_Option_By_Key(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, string arg2, global::System.Text.StringBuilder arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Original_Driver_Segment_Key")]
  public static extern int HIC_Show_Original_Driver_Segment_Key(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Original_Geometry_Key")]
  public static extern int HIC_Show_Original_Geometry_Key(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Original_Segment_Key")]
  public static extern int HIC_Show_Original_Segment_Key(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Owner_Key_By_Key")]
  public static extern int HIC_Show_Owner_Key_By_Key(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Owner_Original_Key_By_Key")]
  public static extern int HIC_Show_Owner_Original_Key_By_Key(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_PolyCylinder_Basis_Axis0")]
  public static extern global::System.IntPtr HIC_Show_PolyCylinder_Basis_Axis0(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_PolyCylinder_Basis_Axis1")]
  public static extern global::System.IntPtr HIC_Show_PolyCylinder_Basis_Axis1(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_PolyCylinder_Point_Count")]
  public static extern int HIC_Show_PolyCylinder_Point_Count(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_PolyCylinder_Points")]
  public static extern global::System.IntPtr HIC_Show_PolyCylinder_Points(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_PolyCylinder_Radii")]
  public static extern float HIC_Show_PolyCylinder_Radii(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polyedge_Edge_Colors")]
  public static extern global::System.IntPtr HIC_Show_Polyedge_Edge_Colors(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polyedge_Edge_Count")]
  public static extern int HIC_Show_Polyedge_Edge_Count(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polyedge_Edge_Indices")]
  public static extern global::System.IntPtr HIC_Show_Polyedge_Edge_Indices(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polyedge_Edge_Normals")]
  public static extern global::System.IntPtr HIC_Show_Polyedge_Edge_Normals(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polyedge_Findex_Color_Interpolation")]
  public static extern bool HIC_Show_Polyedge_Findex_Color_Interpolation(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polyedge_Isoline_Index")]
  public static extern int HIC_Show_Polyedge_Isoline_Index(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polyedge_Lengths")]
  public static extern global::System.IntPtr HIC_Show_Polyedge_Lengths(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polyedge_Point_Count")]
  public static extern int HIC_Show_Polyedge_Point_Count(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polyedge_Points")]
  public static extern global::System.IntPtr HIC_Show_Polyedge_Points(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polyedge_Strips")]
  public static extern int HIC_Show_Polyedge_Strips(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polyedge_Vertex_Colors")]
  public static extern global::System.IntPtr HIC_Show_Polyedge_Vertex_Colors(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polyedge_Vertex_Findices")]
  public static extern global::System.IntPtr HIC_Show_Polyedge_Vertex_Findices(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polyedge_Vertex_Indices")]
  public static extern global::System.IntPtr HIC_Show_Polyedge_Vertex_Indices(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polyedge_Vertex_Normals")]
  public static extern global::System.IntPtr HIC_Show_Polyedge_Vertex_Normals(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polyedge_Vertex_Parameter_Width")]
  public static extern int HIC_Show_Polyedge_Vertex_Parameter_Width(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polyedge_Vertex_Parameters")]
  public static extern global::System.IntPtr HIC_Show_Polyedge_Vertex_Parameters(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polygon_Count")]
  public static extern int HIC_Show_Polygon_Count(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polygon_Points")]
  public static extern global::System.IntPtr HIC_Show_Polygon_Points(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polygon_Visibility")]
  public static extern int HIC_Show_Polygon_Visibility(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polyline_Count")]
  public static extern int HIC_Show_Polyline_Count(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polyline_Points")]
  public static extern global::System.IntPtr HIC_Show_Polyline_Points(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polymarker_Findex_Color_Interpolation")]
  public static extern bool HIC_Show_Polymarker_Findex_Color_Interpolation(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polymarker_Length")]
  public static extern int HIC_Show_Polymarker_Length(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polymarker_Point_Count")]
  public static extern int HIC_Show_Polymarker_Point_Count(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polymarker_Points")]
  public static extern global::System.IntPtr HIC_Show_Polymarker_Points(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polymarker_Vertex_Colors")]
  public static extern global::System.IntPtr HIC_Show_Polymarker_Vertex_Colors(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polymarker_Vertex_Findices")]
  public static extern global::System.IntPtr HIC_Show_Polymarker_Vertex_Findices(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polymarker_Vertex_Indices")]
  public static extern global::System.IntPtr HIC_Show_Polymarker_Vertex_Indices(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polymarker_Vertex_Normals")]
  public static extern global::System.IntPtr HIC_Show_Polymarker_Vertex_Normals(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polymarker_Vertex_Parameter_Width")]
  public static extern int HIC_Show_Polymarker_Vertex_Parameter_Width(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Polymarker_Vertex_Parameters")]
  public static extern global::System.IntPtr HIC_Show_Polymarker_Vertex_Parameters(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Segment_Key")]
  public static extern int HIC_Show_Segment_Key(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Segment_Path")]
  public static extern global::HOOPS.HIC_Segment_Path HIC_Show_Segment_Path(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Selectability")]
  public static extern int HIC_Show_Selectability(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Selectability_Even_Invisible")]
  public static extern int HIC_Show_Selectability_Even_Invisible(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Selection_Action")]
  public static extern int HIC_Show_Selection_Action(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Selection_Point")]
  public static extern global::System.IntPtr HIC_Show_Selection_Point(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Selection_Proximity_Sq")]
  public static extern float HIC_Show_Selection_Proximity_Sq(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Selection_Status")]
  public static extern int HIC_Show_Selection_Status(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Selection_Volume")]
  public static extern global::System.IntPtr HIC_Show_Selection_Volume(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Shell")]
  public static extern void HIC_Show_Shell(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int[] arg2, global::HOOPS.HIC_Point[] arg3, int[] arg4, int[] arg5);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Shell_Size")]
  public static extern void HIC_Show_Shell_Size(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int[] arg2, int[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Sphere_Radius")]
  public static extern float HIC_Show_Sphere_Radius(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Alignment")]
  public static extern int HIC_Show_Text_Alignment(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Baseline")]
  public static extern global::System.IntPtr HIC_Show_Text_Baseline(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Char_Encoding")]
  public static extern int HIC_Show_Text_Char_Encoding(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Char_Horizontal")]
  public static extern global::System.IntPtr HIC_Show_Text_Char_Horizontal(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Char_Position")]
  public static extern global::System.IntPtr HIC_Show_Text_Char_Position(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Char_Vertical")]
  public static extern global::System.IntPtr HIC_Show_Text_Char_Vertical(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Char_Width")]
  public static extern float HIC_Show_Text_Char_Width(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Color_Alpha")]
  public static extern float HIC_Show_Text_Color_Alpha(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Color_Blue")]
  public static extern float HIC_Show_Text_Color_Blue(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Color_Green")]
  public static extern float HIC_Show_Text_Color_Green(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Color_Red")]
  public static extern float HIC_Show_Text_Color_Red(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Counts")]
  public static extern global::System.IntPtr HIC_Show_Text_Counts(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Final_Font_Size")]
  public static extern float HIC_Show_Text_Final_Font_Size(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Font_Extra_Space")]
  public static extern float HIC_Show_Text_Font_Extra_Space(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Font_Extra_Space_Units")]
  public static extern int HIC_Show_Text_Font_Extra_Space_Units(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Font_ID")]
  public static extern int HIC_Show_Text_Font_ID(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Font_Index")]
  public static extern int HIC_Show_Text_Font_Index(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Font_Name")]
  public static extern string HIC_Show_Text_Font_Name(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Font_Rotation")]
  public static extern float HIC_Show_Text_Font_Rotation(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Font_Size")]
  public static extern float HIC_Show_Text_Font_Size(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Font_Size_Tol_Units")]
  public static extern int HIC_Show_Text_Font_Size_Tol_Units(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Font_Size_Tolerance")]
  public static extern float HIC_Show_Text_Font_Size_Tolerance(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Font_Size_Units")]
  public static extern int HIC_Show_Text_Font_Size_Units(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Font_Slant")]
  public static extern float HIC_Show_Text_Font_Slant(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Font_Transform")]
  public static extern int HIC_Show_Text_Font_Transform(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Is_Outlined")]
  public static extern bool HIC_Show_Text_Is_Outlined(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_KIndex")]
  public static extern global::System.IntPtr HIC_Show_Text_KIndex(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_KInfo")]
  public static extern global::System.IntPtr HIC_Show_Text_KInfo(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_KInfo_At_Index")]
  public static extern global::System.IntPtr HIC_Show_Text_KInfo_At_Index(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Length")]
  public static extern int HIC_Show_Text_Length(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Line_Count")]
  public static extern int HIC_Show_Text_Line_Count(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Line_Index")]
  public static extern int HIC_Show_Text_Line_Index(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Longest_Baseline")]
  public static extern global::System.IntPtr HIC_Show_Text_Longest_Baseline(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Next_Line")]
  public static extern global::System.IntPtr HIC_Show_Text_Next_Line(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Path")]
  public static extern global::System.IntPtr HIC_Show_Text_Path(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Position")]
  public static extern global::System.IntPtr HIC_Show_Text_Position(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Reference")]
  public static extern global::System.IntPtr HIC_Show_Text_Reference(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Spacing")]
  public static extern float HIC_Show_Text_Spacing(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Specified_Text")]
  public static extern string HIC_Show_Text_Specified_Text(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_String")]
  public static extern global::System.IntPtr HIC_Show_Text_String(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Text_Width_Scale")]
  public static extern double HIC_Show_Text_Width_Scale(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Time")]
  public static extern void HIC_Show_Time(double[] arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Transform_Matrix")]
  public static extern global::System.IntPtr HIC_Show_Transform_Matrix(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Tristrip_Face_Colors")]
  public static extern global::System.IntPtr HIC_Show_Tristrip_Face_Colors(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Tristrip_Face_Count")]
  public static extern int HIC_Show_Tristrip_Face_Count(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Tristrip_Face_Indices")]
  public static extern global::System.IntPtr HIC_Show_Tristrip_Face_Indices(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Tristrip_Face_Normals")]
  public static extern global::System.IntPtr HIC_Show_Tristrip_Face_Normals(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Tristrip_Findex_Color_Interpolation")]
  public static extern bool HIC_Show_Tristrip_Findex_Color_Interpolation(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Tristrip_Lengths")]
  public static extern global::System.IntPtr HIC_Show_Tristrip_Lengths(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Tristrip_Point_Count")]
  public static extern int HIC_Show_Tristrip_Point_Count(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Tristrip_Points")]
  public static extern global::System.IntPtr HIC_Show_Tristrip_Points(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Tristrip_Strips")]
  public static extern int HIC_Show_Tristrip_Strips(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Tristrip_Vertex_Colors")]
  public static extern global::System.IntPtr HIC_Show_Tristrip_Vertex_Colors(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Tristrip_Vertex_Findices")]
  public static extern global::System.IntPtr HIC_Show_Tristrip_Vertex_Findices(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Tristrip_Vertex_Indices")]
  public static extern global::System.IntPtr HIC_Show_Tristrip_Vertex_Indices(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Tristrip_Vertex_Normals")]
  public static extern global::System.IntPtr HIC_Show_Tristrip_Vertex_Normals(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Tristrip_Vertex_Parameter_Width")]
  public static extern int HIC_Show_Tristrip_Vertex_Parameter_Width(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Tristrip_Vertex_Parameters")]
  public static extern global::System.IntPtr HIC_Show_Tristrip_Vertex_Parameters(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_User_Index")]
  public static extern int HIC_Show_User_Index(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_User_Option_By_Index")]
  public static extern int HIC_Show_User_Option_By_Index(global::System.Runtime.InteropServices.HandleRef arg0, int arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Vertex_Color_Alpha")]
  public static extern float HIC_Show_Vertex_Color_Alpha(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Vertex_Color_Blue")]
  public static extern float HIC_Show_Vertex_Color_Blue(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Vertex_Color_Green")]
  public static extern float HIC_Show_Vertex_Color_Green(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Vertex_Color_Red")]
  public static extern float HIC_Show_Vertex_Color_Red(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Vertex_Contrast_Color_Blue")]
  public static extern float HIC_Show_Vertex_Contrast_Color_Blue(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Vertex_Contrast_Color_Green")]
  public static extern float HIC_Show_Vertex_Contrast_Color_Green(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Vertex_Contrast_Color_Red")]
  public static extern float HIC_Show_Vertex_Contrast_Color_Red(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Visibility")]
  public static extern int HIC_Show_Visibility(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Visibility_Locks")]
  public static extern int HIC_Show_Visibility_Locks(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Window_Color_Blue")]
  public static extern float HIC_Show_Window_Color_Blue(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Window_Color_Green")]
  public static extern float HIC_Show_Window_Color_Green(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Window_Color_Red")]
  public static extern float HIC_Show_Window_Color_Red(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Window_Contrast_Color_Blue")]
  public static extern float HIC_Show_Window_Contrast_Color_Blue(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Window_Contrast_Color_Green")]
  public static extern float HIC_Show_Window_Contrast_Color_Green(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Window_Contrast_Color_Red")]
  public static extern float HIC_Show_Window_Contrast_Color_Red(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Window_Extent")]
  public static extern global::System.IntPtr HIC_Show_Window_Extent(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Window_Texture")]
  public static extern global::System.IntPtr HIC_Show_Window_Texture(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_World_To_Screen_Adjoint")]
  public static extern global::System.IntPtr HIC_Show_World_To_Screen_Adjoint(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_World_To_Screen_Matrix")]
  public static extern global::System.IntPtr HIC_Show_World_To_Screen_Matrix(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Show_Z_Buffering")]
  public static extern bool HIC_Show_Z_Buffering(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Snapshot")]
  public static extern bool HIC_Snapshot(global::System.Runtime.InteropServices.HandleRef arg0, int arg1, int arg2, byte[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Tristrip_Has_DL")]
  public static extern bool HIC_Tristrip_Has_DL(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Tristrip_Mark_Texture_Prebound")]
  public static extern void HIC_Tristrip_Mark_Texture_Prebound(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_UnSet_Clipping_Not_Needed")]
  public static extern void HIC_UnSet_Clipping_Not_Needed(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_UnSet_Current_Geometry_Interesting")]
  public static extern void HIC_UnSet_Current_Geometry_Interesting(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_UnSet_Geometry_Interesting")]
  public static extern void HIC_UnSet_Geometry_Interesting(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_UnSet_Segment_Interesting")]
  public static extern void HIC_UnSet_Segment_Interesting(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Unpack_RGBAS32_Alpha")]
  public static extern byte HIC_Unpack_RGBAS32_Alpha(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Unpack_RGBAS32_Blue")]
  public static extern byte HIC_Unpack_RGBAS32_Blue(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Unpack_RGBAS32_Green")]
  public static extern byte HIC_Unpack_RGBAS32_Green(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Unpack_RGBAS32_Red")]
  public static extern byte HIC_Unpack_RGBAS32_Red(int arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Unsafe_Threading")]
  public static extern void HIC_Unsafe_Threading(global::System.Runtime.InteropServices.HandleRef arg0, bool arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Using_Analytic_HSRA")]
  public static extern bool HIC_Using_Analytic_HSRA(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Using_Double_Buffer_Swap")]
  public static extern bool HIC_Using_Double_Buffer_Swap(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HIC_Using_Hidden_Line_HSRA")]
  public static extern bool HIC_Using_Hidden_Line_HSRA(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HLR_Hidden_Polyline_GetName")]
  public static extern string HLR_Hidden_Polyline_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HLR_Hidden_Polyline_director_connect")]
  public static extern void HLR_Hidden_Polyline_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HLR_Hidden_Polyline.SwigDelegateHLR_Hidden_Polyline_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HLR_Hidden_Polyline_hlr_hidden_polyline")]
  public static extern void HLR_Hidden_Polyline_hlr_hidden_polyline(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::HOOPS.HIC_DC_Point[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HLR_Polyline_GetName")]
  public static extern string HLR_Polyline_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HLR_Polyline_director_connect")]
  public static extern void HLR_Polyline_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.HLR_Polyline.SwigDelegateHLR_Polyline_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_HLR_Polyline_hlr_polyline")]
  public static extern void HLR_Polyline_hlr_polyline(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, int arg2, global::HOOPS.HIC_DC_Point[] arg3);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Init_Picture_GetName")]
  public static extern string Init_Picture_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Init_Picture_init_picture")]
  public static extern void Init_Picture_init_picture(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Select_Geometry_GetName")]
  public static extern string Select_Geometry_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Select_Geometry_director_connect")]
  public static extern void Select_Geometry_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.Select_Geometry.SwigDelegateSelect_Geometry_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Select_Geometry_select_geometry")]
  public static extern void Select_Geometry_select_geometry(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Select_Geometry_select_geometrySwigExplicitSelect_Geometry")]
  public static extern void Select_Geometry_select_geometrySwigExplicitSelect_Geometry(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Select_Segment_GetName")]
  public static extern string Select_Segment_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Select_Segment_director_connect")]
  public static extern void Select_Segment_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.Select_Segment.SwigDelegateSelect_Segment_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Select_Segment_select_segment")]
  public static extern void Select_Segment_select_segment(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Select_Segment_select_segmentSwigExplicitSelect_Segment")]
  public static extern void Select_Segment_select_segmentSwigExplicitSelect_Segment(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Select_Window_GetName")]
  public static extern string Select_Window_GetName(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Select_Window_director_connect")]
  public static extern void Select_Window_director_connect(global::System.Runtime.InteropServices.HandleRef arg0, global::HOOPS.Select_Window.SwigDelegateSelect_Window_0 arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Select_Window_select_window")]
  public static extern void Select_Window_select_window(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_Select_Window_select_windowSwigExplicitSelect_Window")]
  public static extern void Select_Window_select_windowSwigExplicitSelect_Window(global::System.Runtime.InteropServices.HandleRef arg0, global::System.Runtime.InteropServices.HandleRef arg1, global::System.Runtime.InteropServices.HandleRef arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Curve")]
  public static extern void delete_Draw_3D_Curve(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Cylinder")]
  public static extern void delete_Draw_3D_Cylinder(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Ellipse")]
  public static extern void delete_Draw_3D_Ellipse(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Elliptical_Arc")]
  public static extern void delete_Draw_3D_Elliptical_Arc(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Geometry")]
  public static extern void delete_Draw_3D_Geometry(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Grid")]
  public static extern void delete_Draw_3D_Grid(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Image")]
  public static extern void delete_Draw_3D_Image(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Infinite_Line")]
  public static extern void delete_Draw_3D_Infinite_Line(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Isoline")]
  public static extern void delete_Draw_3D_Isoline(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Marker")]
  public static extern void delete_Draw_3D_Marker(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Mesh")]
  public static extern void delete_Draw_3D_Mesh(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Nurbs_Curve")]
  public static extern void delete_Draw_3D_Nurbs_Curve(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Nurbs_Surface")]
  public static extern void delete_Draw_3D_Nurbs_Surface(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Polycylinder")]
  public static extern void delete_Draw_3D_Polycylinder(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Polyedge")]
  public static extern void delete_Draw_3D_Polyedge(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Polygon")]
  public static extern void delete_Draw_3D_Polygon(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Polyhedron")]
  public static extern void delete_Draw_3D_Polyhedron(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Polyline")]
  public static extern void delete_Draw_3D_Polyline(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Polymarkers")]
  public static extern void delete_Draw_3D_Polymarkers(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Shell")]
  public static extern void delete_Draw_3D_Shell(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Sphere")]
  public static extern void delete_Draw_3D_Sphere(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Surface")]
  public static extern void delete_Draw_3D_Surface(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Text")]
  public static extern void delete_Draw_3D_Text(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_3D_Tristrip")]
  public static extern void delete_Draw_3D_Tristrip(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Colorized_Face")]
  public static extern void delete_Draw_DC_Colorized_Face(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Colorized_Line")]
  public static extern void delete_Draw_DC_Colorized_Line(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Colorized_Marker")]
  public static extern void delete_Draw_DC_Colorized_Marker(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Colorized_Polyline")]
  public static extern void delete_Draw_DC_Colorized_Polyline(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Colorized_Polymarker")]
  public static extern void delete_Draw_DC_Colorized_Polymarker(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Colorized_Polytriangle")]
  public static extern void delete_Draw_DC_Colorized_Polytriangle(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Colorized_Triangle")]
  public static extern void delete_Draw_DC_Colorized_Triangle(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Cut_Line")]
  public static extern void delete_Draw_DC_Cut_Line(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Edge")]
  public static extern void delete_Draw_DC_Edge(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Face")]
  public static extern void delete_Draw_DC_Face(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Gouraud_Line")]
  public static extern void delete_Draw_DC_Gouraud_Line(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Gouraud_Polyline")]
  public static extern void delete_Draw_DC_Gouraud_Polyline(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Gouraud_Polytriangle")]
  public static extern void delete_Draw_DC_Gouraud_Polytriangle(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Gouraud_Triangle")]
  public static extern void delete_Draw_DC_Gouraud_Triangle(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Line")]
  public static extern void delete_Draw_DC_Line(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Marker")]
  public static extern void delete_Draw_DC_Marker(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Phong_Polyline")]
  public static extern void delete_Draw_DC_Phong_Polyline(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Phong_Polytriangle")]
  public static extern void delete_Draw_DC_Phong_Polytriangle(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Polyline")]
  public static extern void delete_Draw_DC_Polyline(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Polymarker")]
  public static extern void delete_Draw_DC_Polymarker(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Polytriangle")]
  public static extern void delete_Draw_DC_Polytriangle(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Reshaded_Line")]
  public static extern void delete_Draw_DC_Reshaded_Line(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Reshaded_Triangle")]
  public static extern void delete_Draw_DC_Reshaded_Triangle(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Textured_Polyline")]
  public static extern void delete_Draw_DC_Textured_Polyline(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Textured_Polytriangle")]
  public static extern void delete_Draw_DC_Textured_Polytriangle(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_DC_Triangle")]
  public static extern void delete_Draw_DC_Triangle(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_Segment")]
  public static extern void delete_Draw_Segment(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_Segment_Tree")]
  public static extern void delete_Draw_Segment_Tree(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_Text")]
  public static extern void delete_Draw_Text(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_Window")]
  public static extern void delete_Draw_Window(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Draw_Window_Frame")]
  public static extern void delete_Draw_Window_Frame(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Exit_Update")]
  public static extern void delete_Exit_Update(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Finish_Picture")]
  public static extern void delete_Finish_Picture(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_HLR_Hidden_Polyline")]
  public static extern void delete_HLR_Hidden_Polyline(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_HLR_Polyline")]
  public static extern void delete_HLR_Polyline(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Init_Picture")]
  public static extern void delete_Init_Picture(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Select_Geometry")]
  public static extern void delete_Select_Geometry(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Select_Segment")]
  public static extern void delete_Select_Segment(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_delete_Select_Window")]
  public static extern void delete_Select_Window(global::System.Runtime.InteropServices.HandleRef arg0);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Curve__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Curve__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Curve__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Curve__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Cylinder__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Cylinder__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Cylinder__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Cylinder__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Ellipse__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Ellipse__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Ellipse__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Ellipse__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Elliptical_Arc__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Elliptical_Arc__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Elliptical_Arc__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Elliptical_Arc__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Geometry__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Geometry__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Geometry__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Geometry__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Grid__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Grid__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Grid__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Grid__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Image__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Image__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Image__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Image__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Infinite_Line__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Infinite_Line__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Infinite_Line__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Infinite_Line__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Isoline__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Isoline__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Isoline__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Isoline__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Marker__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Marker__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Marker__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Marker__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Mesh__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Mesh__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Mesh__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Mesh__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Nurbs_Curve__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Nurbs_Curve__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Nurbs_Curve__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Nurbs_Curve__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Nurbs_Surface__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Nurbs_Surface__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Nurbs_Surface__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Nurbs_Surface__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Polycylinder__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Polycylinder__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Polycylinder__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Polycylinder__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Polyedge__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Polyedge__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Polyedge__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Polyedge__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Polygon__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Polygon__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Polygon__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Polygon__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Polyhedron__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Polyhedron__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Polyhedron__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Polyhedron__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Polyline__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Polyline__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Polyline__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Polyline__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Polymarkers__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Polymarkers__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Polymarkers__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Polymarkers__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Shell__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Shell__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Shell__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Shell__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Sphere__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Sphere__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Sphere__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Sphere__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Surface__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Surface__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Surface__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Surface__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Text__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Text__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Text__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Text__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Tristrip__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_3D_Tristrip__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_3D_Tristrip__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_3D_Tristrip__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Colorized_Face__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Colorized_Face__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Colorized_Face__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Colorized_Face__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Colorized_Line__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Colorized_Line__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Colorized_Line__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Colorized_Line__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Colorized_Marker__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Colorized_Marker__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Colorized_Marker__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Colorized_Marker__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Colorized_Polyline__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Colorized_Polyline__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Colorized_Polyline__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Colorized_Polyline__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Colorized_Polymarker__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Colorized_Polymarker__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Colorized_Polymarker__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Colorized_Polymarker__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Colorized_Polytriangle__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Colorized_Polytriangle__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Colorized_Polytriangle__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Colorized_Polytriangle__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Colorized_Triangle__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Colorized_Triangle__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Colorized_Triangle__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Colorized_Triangle__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Cut_Line__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Cut_Line__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Cut_Line__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Cut_Line__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Edge__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Edge__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Edge__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Edge__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Face__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Face__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Face__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Face__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Gouraud_Line__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Gouraud_Line__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Gouraud_Line__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Gouraud_Line__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Gouraud_Polyline__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Gouraud_Polyline__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Gouraud_Polyline__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Gouraud_Polyline__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Gouraud_Polytriangle__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Gouraud_Polytriangle__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Gouraud_Polytriangle__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Gouraud_Polytriangle__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Gouraud_Triangle__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Gouraud_Triangle__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Gouraud_Triangle__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Gouraud_Triangle__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Line__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Line__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Line__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Line__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Marker__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Marker__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Marker__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Marker__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Phong_Polyline__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Phong_Polyline__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Phong_Polyline__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Phong_Polyline__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Phong_Polytriangle__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Phong_Polytriangle__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Phong_Polytriangle__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Phong_Polytriangle__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Polyline__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Polyline__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Polyline__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Polyline__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Polymarker__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Polymarker__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Polymarker__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Polymarker__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Polytriangle__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Polytriangle__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Polytriangle__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Polytriangle__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Reshaded_Line__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_DC_Reshaded_Line__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Reshaded_Line__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_DC_Reshaded_Line__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Reshaded_Triangle__SWIG_0")]
  public static extern nint new_Draw_DC_Reshaded_Triangle__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Reshaded_Triangle__SWIG_1")]
  public static extern nint new_Draw_DC_Reshaded_Triangle__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Textured_Polyline__SWIG_0")]
  public static extern nint new_Draw_DC_Textured_Polyline__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Textured_Polyline__SWIG_1")]
  public static extern nint new_Draw_DC_Textured_Polyline__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Textured_Polytriangle__SWIG_0")]
  public static extern nint new_Draw_DC_Textured_Polytriangle__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Textured_Polytriangle__SWIG_1")]
  public static extern nint new_Draw_DC_Textured_Polytriangle__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Triangle__SWIG_0")]
  public static extern nint new_Draw_DC_Triangle__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_DC_Triangle__SWIG_1")]
  public static extern nint new_Draw_DC_Triangle__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_Segment_Tree__SWIG_0")]
  public static extern nint new_Draw_Segment_Tree__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_Segment_Tree__SWIG_1")]
  public static extern nint new_Draw_Segment_Tree__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_Segment__SWIG_0")]
  public static extern nint new_Draw_Segment__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_Segment__SWIG_1")]
  public static extern nint new_Draw_Segment__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_Text__SWIG_0")]
  public static extern nint new_Draw_Text__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_Text__SWIG_1")]
  public static extern nint new_Draw_Text__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_Window_Frame__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_Window_Frame__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_Window_Frame__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_Window_Frame__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_Window__SWIG_0")]
  public static extern global::System.IntPtr new_Draw_Window__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Draw_Window__SWIG_1")]
  public static extern global::System.IntPtr new_Draw_Window__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Exit_Update__SWIG_0")]
  public static extern global::System.IntPtr new_Exit_Update__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Exit_Update__SWIG_1")]
  public static extern global::System.IntPtr new_Exit_Update__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Finish_Picture__SWIG_0")]
  public static extern global::System.IntPtr new_Finish_Picture__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Finish_Picture__SWIG_1")]
  public static extern global::System.IntPtr new_Finish_Picture__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_HLR_Hidden_Polyline__SWIG_0")]
  public static extern global::System.IntPtr new_HLR_Hidden_Polyline__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_HLR_Hidden_Polyline__SWIG_1")]
  public static extern global::System.IntPtr new_HLR_Hidden_Polyline__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_HLR_Polyline__SWIG_0")]
  public static extern global::System.IntPtr new_HLR_Polyline__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_HLR_Polyline__SWIG_1")]
  public static extern global::System.IntPtr new_HLR_Polyline__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Init_Picture__SWIG_0")]
  public static extern global::System.IntPtr new_Init_Picture__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Init_Picture__SWIG_1")]
  public static extern global::System.IntPtr new_Init_Picture__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Select_Geometry__SWIG_0")]
  public static extern global::System.IntPtr new_Select_Geometry__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Select_Geometry__SWIG_1")]
  public static extern global::System.IntPtr new_Select_Geometry__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Select_Segment__SWIG_0")]
  public static extern global::System.IntPtr new_Select_Segment__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Select_Segment__SWIG_1")]
  public static extern global::System.IntPtr new_Select_Segment__SWIG_1(int arg0, string arg1);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Select_Window__SWIG_0")]
  public static extern global::System.IntPtr new_Select_Window__SWIG_0(int arg0, string arg1, byte[] arg2);

  [global::System.Runtime.InteropServices.DllImport("HICS", EntryPoint="CSharp_new_Select_Window__SWIG_1")]
  public static extern global::System.IntPtr new_Select_Window__SWIG_1(int arg0, string arg1);

}
