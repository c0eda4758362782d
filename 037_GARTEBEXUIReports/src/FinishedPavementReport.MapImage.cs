/*
 * Renders a plan-view map of report grid cells to an image file and places it in an Excel report.
 * GenerateMapImage finds the cells' extent, optionally in a frame turned to view_direction. It
 * captures a plan view through a temporary view filter, builds a world-to-pixel matrix from the
 * captured size, and hands it to CompleteImage. CompleteImage repaints the capture with every cell
 * filled in its colour, adds outlines, and saves over the same file. The fields form,
 * view_direction, show_linear_types, gridsize, donot_show_grid and first_picture_scale carry state
 * across calls; first_picture_scale ties each later image's size to the first one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.GraphicsEngineHoops;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.HoopsControls;
using GARTEBEX.Data.Business;

namespace GARTEBEX.UI.Reports;

public partial class FinishedPavementReport : ReportBase
{
	private bool GenerateMapImage(List<GridData> gridArea, string imagePath)
	{
		Project project = (Project)base.Project;
		// gridArea must hold at least one cell, because LINQ Max and Min throw on an empty
		// sequence. Maximum X comes from BottomRight and maximum Y from UpperLeft, so upper-left
		// is taken as the high-Y corner.
		double maxX = gridArea.Max((GridData y) => y.BottomRight.X);
		double maxY = gridArea.Max((GridData y) => y.UpperLeft.Y);
		double minX = gridArea.Min((GridData y) => y.UpperLeft.X);
		double minY = gridArea.Min((GridData y) => y.BottomRight.Y);
		Brimeto.Vce.Geometry.Matrix4D transformMatrix = default(Brimeto.Vce.Geometry.Matrix4D);
		// Under IsViewDirectionChanged() the cells are turned about the centre of their extent, and the bounds are
		// measured again in that turned frame so the camera window fits the rotated area.
		if (IsViewDirectionChanged())
		{
			Point3D point = default(Point3D);
			point.X = (minX + maxX) * 0.5;
			point.Y = (minY + maxY) * 0.5;
			point.Z = 0.0;
			// The turn is -(Angle - π/2), so an Angle of π/2 gives no turn and an Angle of 0 turns
			// the cells by +π/2.
			transformMatrix = Brimeto.Vce.Geometry.Matrix4D.BuildTransformMatrix(point, point, 0.0 - (view_direction.Angle - Math.PI / 2.0), 1.0, 1.0, 1.0);
			// NaN seeds the search: a comparison with NaN is false, so minX < p.X picks p.X on the
			// first corner, and each bound then takes the first real value.
			maxX = maxY = minX = minY = double.NaN;
			foreach (GridData current in gridArea)
			{
				Point3D[] array = new Point3D[4] { current.UpperLeft, current.UpperRight, current.BottomRight, current.BottomLeft };
				Brimeto.Vce.Geometry.Matrix4D.TransformPoints(transformMatrix, ref array);
				Point3D[] array2 = array;
				foreach (Point3D obj in array2)
				{
					Point3D point2 = obj;
					minX = ((minX < point2.X) ? minX : point2.X);
					maxY = ((maxY > point2.Y) ? maxY : point2.Y);
					minY = ((minY < point2.Y) ? minY : point2.Y);
					maxX = ((maxX > point2.X) ? maxX : point2.X);
				}
			}
		}
		Limits3D limits3D = new Limits3D();
		limits3D.Initialize();
		if (!double.IsNaN(maxX) && !double.IsNaN(maxY))
		{
			// Z is NaN, so only X and Y are given to the limits.
			Point3D pt = new Point3D(maxX, maxY, double.NaN);
			limits3D.ExpandToPoint(pt);
		}
		if (!double.IsNaN(minX) && !double.IsNaN(minY))
		{
			Point3D pt2 = new Point3D(minX, minY, double.NaN);
			limits3D.ExpandToPoint(pt2);
		}
		// These extents are divided into the captured pixel size further down to get the scale.
		double extentWidth = limits3D.ptMax.X - limits3D.ptMin.X;
		double extentHeight = limits3D.ptMax.Y - limits3D.ptMin.Y;
		IMemberManagement memberManagement = project.GetMemberContainer(MandatoryContainers.Layers);
		// The host form is created once and kept in the field, so later images reuse it.
		if (form == null)
		{
			form = new Form();
		}
		using (HoopsPlanView hoopsView = new HoopsPlanView(form))
		{
			ViewFilterCollection viewFilterCollection = (ViewFilterCollection)project.GetMemberContainer(MandatoryContainers.ViewFilters);
			hoopsView.AttachProject(project, GraphicCacheType.Map, memberManagement);
			hoopsView.BackColor = Color.White;
			IRenderingFilterProvider renderingFilterProvider = viewFilterCollection.Lookup(viewFilterCollection.DefaultViewFilterSerial) as IRenderingFilterProvider;
			if (renderingFilterProvider == null)
			{
				return false;
			}
			// The filter from CreateCopyOfViewFilter() is edited below and removed from the collection on every exit
			// path after capture, so the default filter is left unchanged.
			IViewFilter viewFilter = CreateCopyOfViewFilter((IViewFilter)renderingFilterProvider);
			if (viewFilter == null)
			{
				return false;
			}
			// Serials are gathered from the copy's own overrides and then from the filter with
			// serial 3, without duplicates, so both sets get an explicit visibility below.
			List<uint> list = new List<uint>();
			IEnumerator enumerator2 = ((IEnumerable)viewFilter.ImitationTypeOverrides).GetEnumerator();
			try
			{
				while (enumerator2.MoveNext())
				{
					ITypeBasedRendering typeBasedRendering = (ITypeBasedRendering)enumerator2.Current;
					list.Add(typeBasedRendering.ImitationTypeSerial);
				}
			}
			finally
			{
				if (enumerator2 is IDisposable disposable)
				{
					disposable.Dispose();
				}
			}
			ComputedViewFilter computedViewFilter = viewFilterCollection.Lookup((uint)3) as ComputedViewFilter;
			if (computedViewFilter != null)
			{
				enumerator2 = ((IEnumerable)computedViewFilter.ImitationTypeOverrides).GetEnumerator();
				try
				{
					while (enumerator2.MoveNext())
					{
						ITypeBasedRendering typeBasedRendering2 = (ITypeBasedRendering)enumerator2.Current;
						if (!list.Contains(typeBasedRendering2.ImitationTypeSerial))
						{
							list.Add(typeBasedRendering2.ImitationTypeSerial);
						}
					}
				}
				finally
				{
					if (enumerator2 is IDisposable disposable2)
					{
						disposable2.Dispose();
					}
				}
			}
			foreach (uint item in list)
			{
				// An override is added when missing, so the Visible assignments below always have
				// an entry to set.
				if (viewFilter.ImitationTypeOverrides[item] == null)
				{
					viewFilter.ImitationTypeOverrides.Add(item);
				}
				ImitationEntityType imitationEntityType = project.Concordance.Lookup(item) as ImitationEntityType;
				if (imitationEntityType != null)
				{
					// Linear types are hidden unless show_linear_types is set. Every other known
					// type is shown, and serials not found in the concordance are hidden.
					if (imitationEntityType.TypeHandle == ImitationTypeAdministrator.LinearTypeHandle && !show_linear_types)
					{
						viewFilter.ImitationTypeOverrides[item].Visible = false;
					}
					else
					{
						viewFilter.ImitationTypeOverrides[item].Visible = true;
					}
				}
				else
				{
					viewFilter.ImitationTypeOverrides[item].Visible = false;
				}
			}
			hoopsView.ViewFilter = viewFilter.SerialNumber;
			// The camera window is the bounds found above; when turned, the up vector below makes
			// the view match that turned frame.
			hoopsView.SetTransformationMatrix(limits3D.ptMin.X, limits3D.ptMin.Y, limits3D.ptMax.X, limits3D.ptMax.Y);
			hoopsView.SetCameraToArea(limits3D.ptMin.X, limits3D.ptMin.Y, limits3D.ptMax.X, limits3D.ptMax.Y);
			if (IsViewDirectionChanged())
			{
				hoopsView.SetCameraUpVector(view_direction);
			}
			using (ViewCaptureClass viewCaptureUtility = hoopsView.GetViewCaptureUtility())
			{
				try
				{
					LineDisplayType lineDisplayType = LineDisplayType.Off;
					ScaleDisplayType scaleDisplayType = ScaleDisplayType.None;
					GridLines gridLines = null;
					// The grid line and scale bar settings are saved here, switched off for the
					// capture, and put back in the finally block even if capture throws.
					if (hoopsView.ProjectViewContainer != null && hoopsView.ProjectViewContainer is WorldView)
					{
						gridLines = ((WorldView)hoopsView.ProjectViewContainer).GridLines;
					}
					if (gridLines != null)
					{
						lineDisplayType = gridLines.LineDisplayType;
						scaleDisplayType = gridLines.ScaleBarType;
					}
					try
					{
						if (gridLines != null)
						{
							gridLines.LineDisplayType = LineDisplayType.Off;
							gridLines.ScaleBarType = ScaleDisplayType.None;
						}
						Size size = viewCaptureUtility.ViewCapture(imagePath, hoopsView.BackColor, 555u, true);
						// A width of 0 is treated as a failed capture: the temporary filter is
						// removed and an error is shown.
						if (size.Width == 0)
						{
							viewFilterCollection.Remove(viewFilter.SerialNumber);
							VceMessageBox.ShowError(StrongTypedStringTable.FinishedSurfaceReport_Error_FailedToCaptureView);
							return false;
						}
						double scaleX = (double)size.Width / extentWidth;
						double scaleY = (double)size.Height / extentHeight;
						// The smaller ratio is used so the whole extent fits. Example: 1000×500 px
						// over a 200×50 extent gives 5 and 10, so 5 px per unit.
						double pixelsPerUnit = ((scaleX > scaleY) ? scaleY : scaleX);
						Point3D point2 = default(Point3D);
						point2.X = (minX + maxX) * 0.5;
						point2.Y = (minY + maxY) * 0.5;
						point2.Z = 0.0;
						Point3D point3 = default(Point3D);
						point3.X = (double)size.Width * 0.5;
						point3.Y = (double)size.Height * 0.5;
						point3.Z = 0.0;
						Brimeto.Vce.Geometry.Matrix4D transformMatrix2;
						if (IsViewDirectionChanged())
						{
							// The bounds' centre maps to the image centre. The negative Y scale
							// flips world Y, which grows upward, into image rows, which grow
							// downward. The angle is the same turn used for the bounds.
							transformMatrix2 = Brimeto.Vce.Geometry.Matrix4D.BuildTransformMatrix(point2, point3, Math.PI / 2.0 - view_direction.Angle, pixelsPerUnit, 0.0 - pixelsPerUnit, 1.0);
						}
						else
						{
							Point3D pos = default(Point3D);
							pos.X = point2.X;
							pos.Y = point2.Y;
							pos.Z = 0.0;
							transformMatrix2 = Brimeto.Vce.Geometry.Matrix4D.BuildTransformMatrix(pos, point3, 0.0, pixelsPerUnit, 0.0 - pixelsPerUnit, 1.0);
						}
						// CompleteImage rewrites the file just captured, so imagePath ends up
						// holding the coloured cells.
						CompleteImage(imagePath, gridArea, transformMatrix2);
					}
					finally
					{
						if (gridLines != null)
						{
							gridLines.LineDisplayType = lineDisplayType;
							gridLines.ScaleBarType = scaleDisplayType;
						}
					}
				}
				catch (OutOfMemoryException)
				{
					// After this call control leaves the catch, the temporary filter is removed
					// below, and the method returns true.
					hoopsView.HoopsOutOfMemoryException();
				}
				catch (Win32Exception ex)
				{
					viewFilterCollection.Remove(viewFilter.SerialNumber);
					VceMessageBox.ShowError(ex.Message);
					return false;
				}
				catch (Exception ex2)
				{
					viewFilterCollection.Remove(viewFilter.SerialNumber);
					VceMessageBox.ShowError(ex2.Message);
					return false;
				}
			}
			viewFilterCollection.Remove(viewFilter.SerialNumber);
		}
		return true;
	}

	private void CompleteImage(string image, List<GridData> gridArea, Brimeto.Vce.Geometry.Matrix4D transformMatrix)
	{
		// A missing capture file makes the method return without drawing.
		if (!File.Exists(image))
		{
			return;
		}
		Image image2 = Image.FromFile(image);
		// The canvas is one pixel larger each way so that edges drawn on the last row or column
		// still fit.
		Bitmap bitmap = new Bitmap(image2.Width + 1, image2.Height + 1);
		Graphics graphics = Graphics.FromImage(bitmap);
		Rectangle destRect = new Rectangle(0, 0, image2.Width, image2.Height);
		ImageAttributes imageAttr = new ImageAttributes();
		// A threshold of 0.1 pushes each colour channel of the capture to either off or full
		// intensity as it is copied.
		imageAttr.SetThreshold(0.1f, ColorAdjustType.Bitmap);
		graphics.DrawImage(image2, destRect, 0, 0, image2.Width, image2.Height, GraphicsUnit.Pixel, imageAttr);
		// The source is disposed here because Image.FromFile keeps the file open, and the file is
		// overwritten at the save below.
		image2.Dispose();
		double cellSize;
		double outlineWidth;
		Point3D[] pointArray = new Point3D[2]
		{
			new Point3D(0.0, 0.0, 0.0),
			new Point3D(1.0, 0.0, 0.0)
		};
		// Transforming a unit vector measures pixels per world unit including the scale but not
		// the turn, since only its length is used.
		Brimeto.Vce.Geometry.Matrix4D.TransformPoints(transformMatrix, ref pointArray);
		// This is the pixel length of one world unit, scaled by gridsize. The outline width is 3.5 times
		// that value, and never less than 1 px.
		cellSize = Point3D.Distance2D(ref pointArray[0], ref pointArray[1]) * gridsize;
		outlineWidth = Point3D.Distance2D(ref pointArray[0], ref pointArray[1]) * gridsize * 3.5;
		if (outlineWidth < 1.0)
		{
			outlineWidth = 1.0;
		}
		// Outlines are dropped when a cell would be narrower than 14 px, or when donot_show_grid is set. This
		// keeps small cells from turning solid grey.
		if (cellSize < 14.0 || donot_show_grid)
		{
			// Example: 5 px per unit and a gridsize of 2 give cellSize 10, so outlines are dropped
			// even though outlineWidth would be 35.
			outlineWidth = 0.0;
		}
		foreach (GridData item in gridArea)
		{
			Point3D[] array = new Point3D[4] { item.UpperLeft, item.UpperRight, item.BottomRight, item.BottomLeft };
			Brimeto.Vce.Geometry.Matrix4D.TransformPoints(transformMatrix, ref array);
			Brush brush = new SolidBrush(item.Color);
			// Each cell is filled in its own colour after being mapped to pixels, on top of the
			// thresholded capture.
			graphics.FillPolygon(brush, array.Select((Point3D x) => new PointF((float)x.X, (float)x.Y)).ToArray());
		}
		// This test is true only when the cell size and donot_show_grid allowed outlines.
		if (outlineWidth >= 1.0)
		{
			using Pen pen = new Pen(Color.DimGray, (float)outlineWidth);
			foreach (GridData item2 in gridArea)
			{
				Point3D[] points = new Point3D[4] { item2.UpperLeft, item2.UpperRight, item2.BottomRight, item2.BottomLeft };
				Brimeto.Vce.Geometry.Matrix4D.TransformPoints(transformMatrix, ref points);
				graphics.DrawPolygon(pen, points.Select((Point3D x) => new PointF((float)x.X, (float)x.Y)).ToArray());
			}
		}
		bitmap.Save(image);
		// The first image records its cell size. Later images whose cells come out larger are
		// shrunk so their cells match that first size.
		if (double.IsNaN(first_picture_scale))
		{
			first_picture_scale = cellSize;
		}
		else
		{
			// Example: a first size of 20 and a current size of 40 give a ratio of 0.5; on a 1001
			// px wide bitmap the drawn width is 500 px, starting at 250.
			double shrinkRatio = first_picture_scale / cellSize;
			if (shrinkRatio < 1.0)
			{
				Bitmap bitmap2 = new Bitmap(bitmap.Width, bitmap.Height);
				imageAttr.ClearThreshold();
				graphics = Graphics.FromImage(bitmap2);
				int left = (int)(((double)bitmap2.Width - (double)bitmap2.Width * shrinkRatio) / 2.0);
				int top = (int)(((double)bitmap2.Height - (double)bitmap2.Height * shrinkRatio) / 2.0);
				destRect = new Rectangle(left, top, (int)((double)bitmap2.Width * shrinkRatio), (int)((double)bitmap2.Height * shrinkRatio));
				// The source rectangle covers the whole of bitmap, because bitmap2 has the same
				// size, and the result is drawn centred in destRect.
				graphics.DrawImage(bitmap, destRect, 0, 0, bitmap2.Width, bitmap2.Height, GraphicsUnit.Pixel);
				bitmap2.Save(image);
			}
		}
		graphics.Dispose();
		image2.Dispose();
	}

	private void WritingPictureOnExcelRpt(ExcelReportWriter rpt, string picture)
	{
		// The picture file is handed to the report under the name "Pavement".
		rpt.SetSingleImage("Pavement", picture);
	}
}
