/*
 * Converts points and polysegs between CAD grid coordinates and the pixel coordinates of a
 * georeferenced image found by serial number. SetImage must first load an image and its bitmap,
 * because every conversion uses m_Image and the bitmap's height. Pixel Y is flipped against the
 * bitmap's row count, so the two directions undo each other.
 */
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Persistency.Data;
using Brimeto.Vce.Interfaces.Persistency.Data.DTMXML;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistency.Formats.XML.VirtualGemXML;
using Brimeto.Vce.Widgets;

namespace Takeoff.Reports
{
	public class RasterTracer : RasterTracerBase
	{
		public RasterTracer(Project project)
		{
			m_Project = project;
		}

		public void SetImage(uint imageSerial)
		{
			ISnapIn snapIn = null;
			// A serial of 0, or a lookup that finds nothing, clears both the image and the bitmap.
			if (imageSerial != 0U)
			{
				snapIn = m_Project.Concordance.Lookup(imageSerial);
			}
			if (snapIn == null)
			{
				m_Bitmap = null;
				m_Image = null;
				return;
			}
			m_Image = (snapIn as Brimeto.Vce.Data.RawData.GeoReferencedImage);
			// The bitmap is loaded from the image's file path.
			m_Bitmap = new global::System.Drawing.Bitmap(((Brimeto.Vce.Data.RawData.RawDataBlock)m_Image).FileProperties.FullName);
		}

		public void CadToPixel(global::Brimeto.Vce.Geometry.Point3D cadPoint, out global::Brimeto.Vce.Geometry.Point3D pixelPoint)
		{
			pixelPoint = m_Image.TransformFromGridToPixel(cadPoint);
			// For a bitmap of height 100, a transformed Y of 0 becomes row 99.
			pixelPoint.Y = (double)(m_Bitmap.Height - 1) - pixelPoint.Y;
		}

		public void PixelToCad(global::Brimeto.Vce.Geometry.Point3D pixelPoint, out global::Brimeto.Vce.Geometry.Point3D cadPoint)
		{
			global::Brimeto.Vce.Geometry.Point3D point3D = default(global::Brimeto.Vce.Geometry.Point3D);
			point3D.X = pixelPoint.X;
			// The same flip runs before the inverse transform, mirroring CadToPixel.
			point3D.Y = (double)(m_Bitmap.Height - 1) - pixelPoint.Y;
			cadPoint = m_Image.TransformFromPixelToGrid(point3D);
		}

		public void PixelToCad(global::Brimeto.Vce.Geometry.PolySeg.PolySeg poly)
		{
			// Transforms every point of poly in place through the point overload.
			poly.Transform(new global::Brimeto.Vce.Geometry.PolySeg.Node.TransformPointDelegate(PixelToCad));
		}

		public void CadToPixel(global::Brimeto.Vce.Geometry.PolySeg.PolySeg poly)
		{
			poly.Transform(new global::Brimeto.Vce.Geometry.PolySeg.Node.TransformPointDelegate(CadToPixel));
		}

		private readonly Project m_Project;

		private global::Brimeto.Vce.Data.RawData.GeoReferencedImage m_Image;
	}
}
