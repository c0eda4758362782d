// Stand-in for Brimeto.Vce.GraphicsEngine.OverlayBag of the host application's SDK: a plain version with only the members the parts call.
namespace Brimeto.Vce.GraphicsEngine
{
    /// <summary>Temporary graphics a command draws over the view.</summary>
    public class OverlayBag
    {
        public OverlayBag()
        {
        }

        /// <summary>A bag the views know under that id (the id it is removed by).</summary>
        public OverlayBag(System.Guid id)
        {
            Id = id;
        }

        public System.Guid Id { get; }

        /// <summary>The polylines (points, colour, thickness) and markers the bag holds, drawn over the views.</summary>
        public System.Collections.Generic.List<(Brimeto.Vce.Geometry.Point3D[] Points, int Argb, double Thickness)> Polylines { get; } = new System.Collections.Generic.List<(Brimeto.Vce.Geometry.Point3D[], int, double)>();
        public System.Collections.Generic.List<(Brimeto.Vce.Geometry.Point3D Position, Brimeto.Vce.Graphics.GraphicMarkerTypes Marker, string Label)> Markers { get; } = new System.Collections.Generic.List<(Brimeto.Vce.Geometry.Point3D, Brimeto.Vce.Graphics.GraphicMarkerTypes, string)>();

        public void AddPolyline(Brimeto.Vce.Geometry.Point3D[] points, int argb, double thickness) => Polylines.Add((points, argb, thickness));

        public void AddMarker(Brimeto.Vce.Geometry.Point3D position, Brimeto.Vce.Graphics.GraphicMarkerTypes marker, int argb, string label, int labelArgb, int size, int fontSize)
            => Markers.Add((position, marker, label));
            /// <summary>The grid volumes the bag draws: colours, rendering, edges, grid frame, cell size, size and cell heights.</summary>
        public System.Collections.Generic.List<(Brimeto.Vce.Graphics.GridVolumeColorMap ColorMap, Brimeto.Vce.Graphics.GridVolumeRenderingType Rendering, bool Edges, Brimeto.Vce.Geometry.Point3D Origin, Brimeto.Vce.Geometry.Vector3D XAxis, Brimeto.Vce.Geometry.Vector3D YAxis, Brimeto.Vce.Geometry.Vector3D ZAxis, double GridSize, int Width, int Height, double[] Values)> GridVolumes { get; }
            = new System.Collections.Generic.List<(Brimeto.Vce.Graphics.GridVolumeColorMap, Brimeto.Vce.Graphics.GridVolumeRenderingType, bool, Brimeto.Vce.Geometry.Point3D, Brimeto.Vce.Geometry.Vector3D, Brimeto.Vce.Geometry.Vector3D, Brimeto.Vce.Geometry.Vector3D, double, int, int, double[])>();

        public void AddGridVolume(Brimeto.Vce.Graphics.GridVolumeColorMap colorMap, Brimeto.Vce.Graphics.GridVolumeRenderingType rendering, bool edges, Brimeto.Vce.Geometry.Point3D origin, Brimeto.Vce.Geometry.Vector3D xAxis, Brimeto.Vce.Geometry.Vector3D yAxis, Brimeto.Vce.Geometry.Vector3D zAxis, double gridSize, int width, int height, double[] values)
            => GridVolumes.Add((colorMap, rendering, edges, origin, xAxis, yAxis, zAxis, gridSize, width, height, values));
    
        /// <summary>The lines drawn (from, to, colour, thickness).</summary>
        public System.Collections.Generic.List<(Brimeto.Vce.Geometry.Point3D From, Brimeto.Vce.Geometry.Point3D To, int Argb, double Thickness)> Lines { get; } = new System.Collections.Generic.List<(Brimeto.Vce.Geometry.Point3D, Brimeto.Vce.Geometry.Point3D, int, double)>();

        public void AddLine(Brimeto.Vce.Geometry.Point3D from, Brimeto.Vce.Geometry.Point3D to, int argb, double thickness) => Lines.Add((from, to, argb, thickness));

        /// <summary>A marker sized and lettered in points (the sizes are rounded to whole points).</summary>
        public void AddMarker(Brimeto.Vce.Geometry.Point3D position, Brimeto.Vce.Graphics.GraphicMarkerTypes marker, int argb, string label, int labelArgb, double size, double fontSize)
            => AddMarker(position, marker, argb, label, labelArgb, (int)System.Math.Round(size), (int)System.Math.Round(fontSize));

        /// <summary>The filled polygons drawn (fill, edge and fill colours, corners, transparency).</summary>
        public System.Collections.Generic.List<(Brimeto.Vce.Graphics.FillStyle Fill, int EdgeArgb, int FillArgb, Brimeto.Vce.Geometry.Point3D[] Points, byte Alpha)> Polygons { get; }
            = new System.Collections.Generic.List<(Brimeto.Vce.Graphics.FillStyle, int, int, Brimeto.Vce.Geometry.Point3D[], byte)>();

        /// <summary>A polygon of the first count corners.</summary>
        public void AddPolygon(Brimeto.Vce.Graphics.FillStyle fill, int edgeArgb, int fillArgb, Brimeto.Vce.Geometry.Point3D[] points, int count, byte alpha)
            => Polygons.Add((fill, edgeArgb, fillArgb, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(points, count)), alpha));

        /// <summary>A polyline of the default thickness (1).</summary>
        public void AddPolyline(Brimeto.Vce.Geometry.Point3D[] points, int argb) => AddPolyline(points, argb, 1.0);
}
}
