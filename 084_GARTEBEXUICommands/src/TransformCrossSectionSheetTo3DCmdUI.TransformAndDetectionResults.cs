/*
 * Turns entities drawn on a 2D cross-section sheet into 3D entities and manages the auto-detection
 * result list in the dialog. ComputeSheetTransform builds one matrix from sheet space to world
 * space, and CreateCircleEntity and CreatePolylineEntity apply it through TransformPoint. Station
 * helpers use the selected profile view and the vertical alignment chosen in specifyLayerComboBox
 * to locate, snap, parse and format stations. ShowDetectionResults fills resultListView from
 * AutoDetectionResultDatas, ShowDetectionResult loads one entry into the edit controls, and
 * ApplyProjectionFlags writes the checkbox states back, sorts by station and rebuilds the rows.
 * suppressEvents is raised while the controls are changed from code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.Commands
{
	public partial class TransformCrossSectionSheetTo3DCmdUI
		: HighlightingCommandUI
	{
		/// <summary>
		/// Builds a 3D circle from a sheet circle. Because the sheet is scaled unevenly, the new
		/// radius is the length of the source radius at the given angle after scaling. Radius 2
		/// with horizontal scale 10 and vertical scale 1 gives 20 at angle 0 and 2 at angle π/2.
		/// </summary>
		ISnapIn CreateCircleEntity(
			Brimeto.Vce.ForeignCad.Circle circle,
			Matrix4D transform,
			Vector3D normal,
			IMemberManagement members,
			double angle)
		{
			double horizontal = circle.Radius * Math.Cos(angle) * this.AutoDetectionSettings.HorizontalScale;
			double vertical = circle.Radius * Math.Sin(angle) * this.AutoDetectionSettings.VerticalScale;
			double radius = Math.Sqrt(Math.Pow(horizontal, 2) + Math.Pow(vertical, 2));

			Brimeto.Vce.ForeignCad.Circle.CircleData data = new Brimeto.Vce.ForeignCad.Circle.CircleData();

			// In the first transform mode the entity goes to the layer picked in layerControl with
			// by-layer colour. Otherwise it keeps the source entity's layer and colour.
			if (this.transformModeRadioButton1.Checked)
			{
				data.m_Layer = this.layerControl.SelectedSerialNumber();
				data.m_Color = Brimeto.Vce.Graphics.ByLayer.Color;
			}
			else
			{
				data.m_Layer = circle.Layer;
				data.m_Color = circle.Color;
			}
			data.m_Visible = true;

			data.m_Weight = -1;
			data.m_LineStyle = circle.LineStyle;
			data.m_LineTypeScale = circle.LineTypeScale;

			// A NaN Z is replaced with 0 because NaN would spread through the matrix product into
			// every coordinate.
			Point3D center = circle.CenterPoint;
			Point3D sheetCenter = new Point3D(center.X, center.Y,
				double.IsNaN(center.Z) ? 0 : center.Z);

			data.m_CenterPoint = TransformPoint(transform, sheetCenter);
			data.m_Radius = radius;
			data.m_Normal = normal;
			data.m_EntityThickness = 0;

			return data.CreateEntity(members);
		}

		/// <summary>
		/// Builds an open 3D polyline with one vertex for each sheet point, in the order given. It
		/// uses the same layer and colour rule and the same NaN-Z handling as CreateCircleEntity.
		/// </summary>
		ISnapIn CreatePolylineEntity(LinearEntity source,
			List<Point3D> points,
			Matrix4D transform, IMemberManagement members)
		{
			Poly3D.ThreeDPolyData data = new Poly3D.ThreeDPolyData();

			if (this.transformModeRadioButton1.Checked)
			{
				data.m_Layer = this.layerControl.SelectedSerialNumber();
				data.m_Color = Brimeto.Vce.Graphics.ByLayer.Color;
			}
			else
			{
				data.m_Layer = source.Layer;
				data.m_Color = source.Color;
			}
			data.m_Visible = true;

			data.m_Closed = false;
			data.m_LineStyle = source.LineStyle;
			data.m_Type = default(Cad3DPolylineType);
			data.m_LineTypeScale = source.LineTypeScale;
			data.m_Weight = -1;

			foreach (Point3D point in points)
			{
				Point3D transformed = TransformPoint(transform, new Point3D(point.X, point.Y,
					double.IsNaN(point.Z) ? 0 : point.Z));
				data.m_Vertices.Add(transformed);
			}

			return data.CreateEntity(members);
		}

		/// <summary>
		/// Composes the steps in this order: move the sheet origin to zero, scale X and Y, make a
		/// quarter turn about X to stand the sheet plane upright, turn about Z by the rotation,
		/// then move to the world origin. Matrix products don't commute, so changing the nesting
		/// changes the placement. The rotation is given in degrees, so 90 becomes π/2 radians.
		/// </summary>
		static Matrix4D ComputeSheetTransform(Point3D sheetOrigin, Point3D worldOrigin, double rotationDegrees, double horizontalScale, double verticalScale)
		{
			Matrix4D toOrigin = new Matrix4D(new Vector3D(-sheetOrigin.X, -sheetOrigin.Y, -sheetOrigin.Z));
			Matrix4D scale = new Matrix4D(horizontalScale, verticalScale, 1);
			Matrix4D upright = new Matrix4D();
			upright.UnitRotationX(Math.PI / 2);
			Matrix4D rotation = new Matrix4D();
			rotation.UnitRotationZ((rotationDegrees * Math.PI) / 180);
			Matrix4D toWorld = new Matrix4D(new Vector3D(worldOrigin.X, worldOrigin.Y, worldOrigin.Z));

			return Matrix4D.Multiply(
				Matrix4D.Multiply(
					Matrix4D.Multiply(
						Matrix4D.Multiply(toOrigin,
						scale),
					upright),
				rotation),
			toWorld);
		}

		/// <summary>
		/// Wraps the ref-based library call so that callers can use a transform as an expression.
		/// </summary>
		static Point3D TransformPoint(Matrix4D transform, Point3D point)
		{
			Point3D result = point;
			Matrix4D.TransformPoint(transform, ref result);
			return result;
		}

		/// <summary>
		/// Finds the point and direction at a station along the polysegment of the profile view
		/// that is selected in sheetPicker.
		/// </summary>
		bool TryGetPointAtStation(double station, out Point3D point, out Vector3D direction)
		{
			Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment;
			double offset;

			return (this.sheetPicker.SelectedEntity() as
				ProfileView)
			.ComputePolySeg()
				.FindPointFromStation(station, out segment, out offset, out point, out direction);
		}

		/// <summary>
		/// Reads the elevation from the vertical alignment whose serial number is chosen in
		/// specifyLayerComboBox. The station is used as X and the located Y is the elevation, so
		/// station 120 found at (120, 35.2) gives 35.2. If there is no project or alignment, or the
		/// lookup fails, it returns false and leaves the elevation as NaN.
		/// </summary>
		bool TryGetElevationAtStation(double station, out double elevation)
		{
			elevation = double.NaN;
			Project project = this.GetCurrentProject();
			if (project == null)
			{
				return false;
			}

			Brimeto.Vce.Alignment.VerticalAlignment verticalAlignment =
				project.Concordance.Lookup((uint)this.specifyLayerComboBox.SelectedValue)
				as Brimeto.Vce.Alignment.VerticalAlignment;
			if (verticalAlignment == null)
			{
				return false;
			}

			Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment;
			Point3D located;
			bool onSegment;
			if (!verticalAlignment
					.ComputePolySeg()
					.LocateX(new Point3D(station, 0), out segment, out located, out onSegment))
			{
				return false;
			}

			elevation = located.Y;
			return true;
		}

		/// <summary>
		/// Drops Z and returns the plan vector from the line's begin point to its end point. Begin
		/// (0,0,5) and end (3,4,9) give (3,4,0).
		/// </summary>
		static Vector3D GetPlanVector(Brimeto.Vce.Geometry.PolySeg.Segment.Line line, out Point3D start)
		{
			start = new Point3D(0, 0, 0);
			Point3D end = new Point3D(0, 0, 0);

			start.X = line.BeginPoint.X;
			start.Y = line.BeginPoint.Y;
			end.X = line.EndPoint.X;
			end.Y = line.EndPoint.Y;

			return new Vector3D(start, end);
		}

		/// <summary>
		/// A station within 0.0001 of the profile's last node is moved exactly onto it. With the
		/// end at 250, 249.99995 becomes 250 while 249.999 is kept.
		/// </summary>
		double SnapToEndStation(double station)
		{
			ProfileView view = this.sheetPicker.SelectedEntity() as ProfileView;
			if (view != null)
			{
				Brimeto.Vce.Geometry.PolySeg.PolySeg polySeg = view.ComputePolySeg();
				if (polySeg != null && polySeg.LastNode != null)
				{
					double endStation = polySeg.LastNode.Station;
					if (Math.Abs(endStation - station) < 0.0001)
					{
						return endStation;
					}
				}
			}

			return station;
		}

		/// <summary>
		/// Rebuilds a distance as chains times the generated step interval plus the remainder.
		/// Three chains at an interval of 20 with a remainder of 5.5 gives 65.5. Text that can't be
		/// parsed gives NaN.
		/// </summary>
		double ParseStation(string text)
		{
			int chains;
			double remainder;
			string suffix;
			if (!this.TryParseStationText(text, out chains, out remainder, out suffix))
			{
				return double.NaN;
			}

			return chains * this.CalculateGeneratedStepInterval() + remainder;
		}

		string FormatStation(double station)
		{
			Project project = this.GetCurrentProject();
			if (project == null || project.Units == null)
			{
				return string.Empty;
			}

			return ((Brimeto.Vce.Units.Station)project.Units.Station).Format(station);
		}

		/// <summary>
		/// Formats with a copy of the project's station properties in which only StationFormat is
		/// reset to its default. The project's own settings are left unchanged.
		/// </summary>
		string FormatStationAlternate(double station)
		{
			Project project = this.GetCurrentProject();
			if (project == null || project.Units == null)
			{
				return string.Empty;
			}

			Brimeto.Vce.Units.Station stationUnit = (Brimeto.Vce.Units.Station)project.Units.Station;
			Brimeto.Vce.Units.StationFormatProperties properties =
				((Brimeto.Vce.Units.StationFormatProperties)stationUnit.Properties).Copy();
			properties.StationFormat = default(Brimeto.Vce.Interfaces.Units.StationFormat);
			return stationUnit.Format(station, properties);
		}

		/// <summary>
		/// Keeps its own list built from the results and restores the earlier suppressEvents value
		/// on both exits. An empty or null list clears the edit controls and sets
		/// selectedResultIndex to -1.
		/// </summary>
		void ShowDetectionResults(List<AutoDetectionResultData> results)
		{
			this.AutoDetectionResultDatas = results != null
				? results.ToList()
				: new List<AutoDetectionResultData>();

			bool previousUpdating = this.suppressEvents;
			this.suppressEvents = true;
			this.resultListView.BeginUpdate();
			this.resultListView.Items.Clear();
			this.sheetPicker.SelectedEntity();

			if (results == null || results.Count <= 0)
			{
				this.selectedResultIndex = -1;
				this.elevationEdit.Clear();
				this.alignmentEntity.Clear(InputMethod.SetProgrammatically);
				this.surfaceEntity.Clear(InputMethod.SetProgrammatically);
				this.stationEdit.Clear();
				this.resultListView.EndUpdate();
				this.suppressEvents = previousUpdating;
				return;
			}

			// Numbers rows from 1. The station column is blank for a NaN distance, otherwise it
			// shows StationText or, if that is empty, the formatted distance. The last column is
			// OK or NG.
			foreach (var entry in this.AutoDetectionResultDatas.Select((value, index) => new { value, index }))
			{
				int number = entry.index + 1;
				ListViewItem item = new ListViewItem(number.ToString());
				// SetDetection runs before Detection is read, so both the checkbox and the OK/NG
				// text use the refreshed value.
				entry.value.SetDetection();
				item.Checked = entry.value.Detection;

				if (double.IsNaN(entry.value.StationDistance))
				{
					item.SubItems.Add(string.Empty);
				}
				else if (!string.IsNullOrEmpty(entry.value.StationText))
				{
					item.SubItems.Add(entry.value.StationText);
				}
				else
				{
					item.SubItems.Add(this.FormatStation(entry.value.StationDistance));
				}
				item.SubItems.Add(this.FormatStationAlternate(entry.value.StationDistance));

				if (entry.value.Detection)
				{
					item.SubItems.Add(StrongTypedStringTable.AutoDetectionResult_OK);
				}
				else
				{
					item.SubItems.Add(StrongTypedStringTable.AutoDetectionResult_NG);
				}
				this.resultListView.Items.Add(item);
			}

			// The first row is selected once the list is filled.
			this.resultListView.Items[0].Selected = true;
			this.resultListView.Select();
			this.resultListView.EndUpdate();
			this.suppressEvents = previousUpdating;
		}

		/// <summary>
		/// Clearing goes through the empty-list path of ShowDetectionResults.
		/// </summary>
		void ClearDetectionResults()
		{
			this.ShowDetectionResults(new List<AutoDetectionResultData>());
		}

		/// <summary>
		/// Switches the active sheet view when the result belongs to another sheet, then selects
		/// the result's target objects and loads its alignment, surface, station and elevation into
		/// the controls. Indexes outside the list are ignored.
		/// </summary>
		void ShowDetectionResult(int index)
		{
			Project project = this.GetCurrentProject();
			if (project == null)
			{
				return;
			}
			if (this.AutoDetectionResultDatas == null || index < 0 || this.AutoDetectionResultDatas.Count <= index)
			{
				return;
			}
			this.selectedResultIndex = index;

			AutoDetectionResultData result = this.AutoDetectionResultDatas.ElementAt(index);
			ISnapIn currentSheet = this.GetActiveSheetContainer();

			if (currentSheet != null
				&& result.BasicSheet != null
				&& currentSheet.SerialNumber != result.BasicSheet.SerialNumber)
			{
				HoopsSheetView view =
					BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView
					as HoopsSheetView;
				if (view != null)
				{
					view.SuspendLayout();
					view.SetSheetSerial(result.BasicSheet.SerialNumber);
					view.ResumeLayout();
				}
			}

			GlobalSelection.Items(project).Set(result.TargetObjList.ToArray(), true);

			this.suppressEvents = true;
			this.alignmentEntity.SetEntity(result.DLSerialNumber, project);
			this.surfaceEntity.SetEntity(result.CLSerialNumber, project);
			this.stationEdit.StationProvider = this.sheetPicker.SelectedEntity() as ProfileView;
			this.stationEdit.SetStation(result.StationDistance, project);
			this.elevationEdit.SetElevation(result.DLElevation, project);
			this.SetStatusText(string.Empty);
			this.suppressEvents = false;
		}

		/// <summary>
		/// The rows must line up by index with AutoDetectionResultDatas, and selectedResultIndex
		/// must point to a valid entry. The current entry is saved before sorting so that it can be
		/// found again by Equals and reselected.
		/// </summary>
		void ApplyProjectionFlags()
		{
			for (int i = 0; i < this.AutoDetectionResultDatas.Count; ++i)
			{
				this.AutoDetectionResultDatas[i].SetIsProjection(this.resultListView.Items[i].Checked);
			}
			AutoDetectionResultData current = this.AutoDetectionResultDatas[this.selectedResultIndex];
			int selectedIndex = -1;

			this.AutoDetectionResultDatas.Sort(AutoDetectionUtil.CompareByStation);
			this.resultListView.BeginUpdate();
			this.resultListView.Items.Clear();

			foreach (var entry in this.AutoDetectionResultDatas.Select((value, index) => new { value, index }))
			{
				int number = entry.index + 1;
				ListViewItem item = new ListViewItem(number.ToString());
				// In the rebuilt rows the checkboxes show IsProjection instead of Detection.
				item.Checked = entry.value.IsProjection;

				if (double.IsNaN(entry.value.StationDistance))
				{
					item.SubItems.Add(string.Empty);
				}
				else if (!string.IsNullOrEmpty(entry.value.StationText))
				{
					item.SubItems.Add(entry.value.StationText);
				}
				else
				{
					item.SubItems.Add(this.FormatStation(entry.value.StationDistance));
				}
				item.SubItems.Add(this.FormatStationAlternate(entry.value.StationDistance));

				if (entry.value.Detection)
				{
					item.SubItems.Add(StrongTypedStringTable.AutoDetectionResult_OK);
				}
				else
				{
					item.SubItems.Add(StrongTypedStringTable.AutoDetectionResult_NG);
				}
				this.resultListView.Items.Add(item);

				if (entry.value.Equals(current))
				{
					selectedIndex = entry.index;
				}
			}

			if (selectedIndex >= 0)
			{
				this.resultListView.Items[selectedIndex].Selected = true;
				this.resultListView.Select();
			}
			this.resultListView.EndUpdate();
		}
	}
}
