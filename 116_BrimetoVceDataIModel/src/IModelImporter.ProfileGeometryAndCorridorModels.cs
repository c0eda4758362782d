/*
 * Builds Brimeto road data from iModel content. AppendGeometry turns 2D profile geometry into
 * vertical-alignment points and curves on a profile's last snap-in, reading x as station and y as
 * elevation. CreateCorridorModels creates top and bottom 3D models for a corridor and feeds them
 * the snap-ins of its boundary lines. Both report unsupported or unresolved input through
 * importInformation. AppendGeometry needs the profile to already hold a VerticalAlignment snap-in.
 */
namespace Brimeto.Vce.Data.IModel
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Bentley.Geometry;
	using Bentley.Geometry.Common;
	using Bentley.DesignSync;
	using Brimeto.Sdk;
	using Brimeto.Sdk.Core;
	using Brimeto.Sdk.Coordinates;
	using Brimeto.Sdk.Properties;
	using Brimeto.Sdk.UserInterfaces;
	using Brimeto.Vce.Constructs.BridgeOffset;
	using Brimeto.Vce.Gem;
	using Brimeto.Vce.Interfaces.Client;
	using Brimeto.Vce.Interfaces.RoadLibrary;
	using Brimeto.Vce.Interfaces.Selection;
	using Brimeto.Vce.Interfaces.SnapIn;
	using Brimeto.Vce.Runtime;
	using Brimeto.Vce.Surface;
	using Brimeto.Vce.Geometry;
	using Constants = Brimeto.Vce.Geometry.Constants;
	using SdkAlignment = Brimeto.Sdk.Alignment;
	using Core = Brimeto.Vce.Core.Components;
	using ISDKContainers = Brimeto.Vce.Interfaces.SDKContainers;
	using SdkSurface = Brimeto.Sdk.Surface;
	using Brimeto.Vce.Data.Interfaces;
	using Brimeto.Vce.Alignment;
	using Brimeto.Vce.Alignment.Parameters;
	using Brimeto.Vce.Core;
	using Brimeto.Vce.Core.Components;

	/// <summary>
	/// Imports an iModel document.
	/// </summary>
	public partial class IModelImporter : IImporter
	{
		#region Private Methods

		/// <summary>
		/// Appends one geometry piece to the profile's vertical alignment, shifting every station
		/// by stationOffset. Returns false when there is no usable alignment or the geometry can't
		/// be used.
		/// </summary>
		private bool AppendGeometry(IModelProfile profile, IGeometry geometry, double stationOffset)
		{
			if (profile.SnapIns.Count == 0)
			{
				return false;
			}
			// Only the most recent snap-in is extended; if it is not a VerticalAlignment, nothing
			// is appended.
			var snapIn = profile.SnapIns[profile.SnapIns.Count - 1] as VerticalAlignment;
			if (snapIn == null)
			{
				return false;
			}
			var curveChain = geometry as CurveChain;
			var lineString = geometry as LineString;
			var lineSegment = geometry as LineSegment;
			var bsplineCurve = geometry as BsplineCurve;
			var arc = geometry as CircularArc;
			// A chain is split into its curves, sorted by start x so stations increase, and each
			// curve is appended by recursion. The first failure returns false, and curves appended
			// before it stay on the alignment.
			if (curveChain != null)
			{
				var i = -1;
				foreach (var p in curveChain.Curves().OrderBy(x => x.StartPoint.x))
				{
					++i;
					if (AppendGeometry(profile, p, stationOffset))
					{
						continue;
					}
					return false;
				}
				return true;
			}
			if (lineString != null)
			{
				var first = true;
				foreach (var p in lineString.Points())
				{
					// The first point either starts an empty alignment by setting its beginning
					// station and elevation, or goes through AddVerticalAlignment when segments
					// already exist. That call takes snapIn by ref, so the later points may go to
					// a different alignment.
					if (first)
					{
						if (snapIn.Segments.Count == 0)
						{
							snapIn.BeginningStation = p.x + stationOffset;
							snapIn.BeginningElevation = new Elevation(p.y);
						}
						else
						{
							this.AddVerticalAlignment(new Point3D(p.x + stationOffset, p.y), profile, ref snapIn);
						}
						first = false;
						continue;
					}
					// Every later vertex becomes a plain VPI with no vertical curve.
					snapIn.AppendVPI(new HorizontalDistance(p.x + stationOffset), new Elevation(p.y));
				}
				return true;
			}
			if (lineSegment != null)
			{
				DPoint3d begin, end;
				lineSegment.GetLineSegment(out begin, out end);
				if (snapIn.Segments.Count == 0)
				{
					snapIn.BeginningStation = begin.x + stationOffset;
					snapIn.BeginningElevation = new Elevation(begin.y);
				}
				else
				{
					this.AddVerticalAlignment(new Point3D(begin.x + stationOffset, begin.y), profile, ref snapIn);
				}
				// A segment contributes its start as above and its end as a single VPI.
				snapIn.AppendVPI(new HorizontalDistance(end.x + stationOffset), new Elevation(end.y));
				return true;
			}
			if (bsplineCurve != null)
			{
				DPoint3d begin;
				DPoint3d middle;
				DPoint3d end;
				// Only a four-point control polygon is read as a vertical curve. Any other count
				// is logged, and its control points are appended as a polyline of VPIs, still
				// returning true.
				if (bsplineCurve.GetControlPointCount() != 4)
				{
					importInformation.AddMessage(LogReportMessageType.Error, string.Format(AssemblyContext.GetResourceString("IModelImporter.Messages.AlignmentImportIssue", true), snapIn.Name), snapIn.SerialNumber);
					var first = true;
					foreach (var p in bsplineCurve.ControlPoints())
					{
						if (first)
						{
							if (snapIn.Segments.Count == 0)
							{
								snapIn.BeginningStation = p.x + stationOffset;
								snapIn.BeginningElevation = new Elevation(p.y);
							}
							else
							{
								this.AddVerticalAlignment(new Point3D(p.x + stationOffset, p.y), profile, ref snapIn);
							}
							first = false;
							continue;
						}
						snapIn.AppendVPI(new HorizontalDistance(p.x + stationOffset), new Elevation(p.y));
					}
					return true;
				}
				// The first three control points serve as the curve's start, PI and end; if any
				// can't be read, nothing is appended.
				if (!bsplineCurve.TryGetControlPoint(0, out begin) || !bsplineCurve.TryGetControlPoint(1, out middle) || !bsplineCurve.TryGetControlPoint(2, out end))
				{
					return false;
				}
				if (snapIn.Segments.Count == 0)
				{
					snapIn.BeginningStation = begin.x + stationOffset;
					snapIn.BeginningElevation = new Elevation(begin.y);
				}
				else
				{
					this.AddVerticalAlignment(new Point3D(begin.x + stationOffset, begin.y), profile, ref snapIn);
				}
				// t1 and t2 are the horizontal tangent lengths on either side of the PI. With
				// begin.x 100, middle.x 150 and end.x 200, both are 50, giving a symmetric curve
				// of length 100. With middle.x 140 they are 40 and 60, and the curve is appended
				// as asymmetric.
				var t1 = middle.x - begin.x;
				var t2 = end.x - middle.x;
				if (System.Math.Abs(t1 - t2) < Constants.Precision)
				{
					snapIn.AppendPIVC(new HorizontalDistance(middle.x + stationOffset), new Elevation(middle.y), new HorizontalDistance(end.x - begin.x));
				}
				else
				{
					snapIn.AppendPIVC(new HorizontalDistance(middle.x + stationOffset), new Elevation(middle.y), new HorizontalDistance(t1), new HorizontalDistance(t2));
				}
				snapIn.AppendVPI(new HorizontalDistance(end.x + stationOffset), new Elevation(end.y));
				return true;
			}
			if (arc != null)
			{
				IPlacement placement = null;
				Angle pitch;
				Angle rotation;
				DPoint3d center;
				double radius;
				Angle sweep;
				// The arc yields its radius, start angle (pitch) and sweep; the center comes from
				// the placement's XY rotation.
				arc.GetCircularArc(out placement, out radius, out pitch, out sweep);
				placement.IsXYRotation(out center, out rotation);

				// The PI is where the tangents at both arc ends meet: on the bisecting ray at
				// pitch + sweep/2, at radius / cos(sweep/2) from the center. For radius 100 and
				// sweep 60 degrees, that distance is 100 / cos 30° ≈ 115.47.
				var pivaRay = new Vector3D();
				pivaRay.Length = radius / System.Math.Cos(sweep.Radians / 2.0);
				var pivaTs = pitch + sweep * 0.5;
				pivaRay.Angle = pivaTs.Radians;

				// The ray at pitch gives the arc start; the ray at pitch + sweep gives the arc
				// end, which closes the curve as a VPI.
				var vpcRay = new Vector3D();
				vpcRay.Length = radius;
				vpcRay.Angle = pitch.Radians;

				var vpiRay = new Vector3D();
				vpiRay.Length = radius;
				var vpiTs = pitch + sweep;
				vpiRay.Angle = vpiTs.Radians;

				var beginning = new Point3D(center.x + vpcRay.X + stationOffset, center.y + vpcRay.Y);
				if (snapIn.Segments.Count == 0)
				{
					snapIn.BeginningStation = beginning.X;
					snapIn.BeginningElevation = new Elevation(beginning.Y);
				}
				else
				{
					this.AddVerticalAlignment(beginning, profile, ref snapIn);
				}
				snapIn.AppendPIVA(new HorizontalDistance(center.x + pivaRay.X + stationOffset), new Elevation(center.y + pivaRay.Y), new Distance(radius));
				var ending = new Point3D(center.x + vpiRay.X + stationOffset, center.y + vpiRay.Y);
				snapIn.AppendVPI(new HorizontalDistance(ending.X), new Elevation(ending.Y));
				return true;
			}
			// Any other geometry type is logged with serial number 0 and rejected.
			importInformation.AddMessage(LogReportMessageType.Error, string.Format(AssemblyContext.GetResourceString("IModelImporter.Messages.AlignmentImportIssue", true), snapIn.Name), 0);
			return false;
		}

		/// <summary>
		/// Creates top and bottom models only for ref arguments that are null. Models passed in
		/// unchanged get no name, template or influences here. A newly created model that ends up
		/// with no influences is removed again, and its ref is set back to null.
		/// </summary>
		private void CreateCorridorModels(ref Model3D topModel, ref Model3D botModel, string modelBaseName, ISnapIn template, IEnumerable<IModelCorridorLine> boundary)
		{
			var mm = project.GetMemberContainer(MandatoryContainers.Models);
			Model3D top = null;
			Model3D bot = null;
			if (topModel == null)
			{
				top = (Model3D)mm.Add(typeof(Model3D));
				// Each new model's serial number is recorded in
				// m_componentSerialNumbers.RelatedObjects.
				m_componentSerialNumbers.RelatedObjects.Add(top.SerialNumber);
				topModel = top;
			}
			if (botModel == null)
			{
				bot = (Model3D)mm.Add(typeof(Model3D));
				m_componentSerialNumbers.RelatedObjects.Add(bot.SerialNumber);
				botModel = bot;
			}
			if (top != null)
			{
				top.Name = Model3D.GetUniqueName(String.Format(AssemblyContext.GetResourceString("IModelImporter.TopSuffix", true), modelBaseName), top, mm);
			}
			if (bot != null)
			{
				bot.Name = Model3D.GetUniqueName(String.Format(AssemblyContext.GetResourceString("IModelImporter.BottomSuffix", true), modelBaseName), top, mm);
			}
			// The template becomes a boundary of a new top model. A new bottom model gets it only
			// when BottomSurfaceExcludesTopLinesFlag is off.
			if (template != null)
			{
				if (top != null)
				{
					ModelBoundaries.GetModelBoundaries(project, top.SerialNumber, true).Add(template.SerialNumber);
				}
				if (!importSettings.BottomSurfaceExcludesTopLinesFlag())
				{
					if(bot != null)
					{
						ModelBoundaries.GetModelBoundaries(project, bot.SerialNumber, true).Add(template.SerialNumber);
					}
				}
			}

			var topInfluences = new List<ISnapIn>();
			var botInfluences = new List<ISnapIn>();
			var attributes = new List<uint>();
			// Boundary lines whose linear entity is unresolved are logged and skipped.
			foreach (var i in boundary)
			{
				if (i.LinearEntity == null)
				{
					importInformation.AddMessage(LogReportMessageType.Error, AssemblyContext.GetResourceString("IModelImporter.Messages.UnresolvedLinearEntityInCorridorModification", true), 0);
					continue;
				}
				var linearEntity = i.LinearEntity;
				// A redundant alignment is either replaced by its Original, or imported as is if
				// it has no snap-ins yet.
				if (linearEntity.Redundant)
				{
					if (importSettings.ReplaceRedundantAlignmentFlag())
					{
						linearEntity = linearEntity.Original;
					}
					else
					{
						if (linearEntity.SnapIns.Count == 0)
						{
							this.ImportAlignment(linearEntity);
						}
					}
				}
				// Lines that still have no snap-ins at this point are reported as too few
				// influences and skipped.
				if (linearEntity.SnapIns.Count == 0)
				{
					importInformation.AddMessage(LogReportMessageType.Error, string.Format(AssemblyContext.GetResourceString("IModelImporter.Messages.TooFewInfluences", true), modelBaseName), 0);
					continue;
				}
				if (i.LinearEntity.instance.ClassDefinition.Name != "Brimeto.Vce.Data.IModel.Corridor")
				{
					foreach (var entry in linearEntity.SnapIns)
					{
						attributes.Add(entry.SerialNumber);
					}
				}
				// The TopExclusionRegion and BottomExclusionRegion properties decide which model
				// receives the line's snap-ins; both casts expect boolean values.
				if ((bool)i.instance["TopExclusionRegion"].NativeValue)
				{
					foreach (var j in linearEntity.SnapIns)
					{
						topInfluences.Add(j);
					}
				}
				if ((bool)i.instance["BottomExclusionRegion"].NativeValue)
				{
					// With BottomSurfaceExcludesTopLinesFlag set, a line flagged for both regions
					// goes only to the top. With top false and bottom true, it goes to the bottom
					// in either setting.
					if (!importSettings.BottomSurfaceExcludesTopLinesFlag() || !((bool)i.instance["TopExclusionRegion"].NativeValue))
					{
						foreach (var j in linearEntity.SnapIns)
						{
							botInfluences.Add(j);
						}
					}

				}
			}
			// An empty new model is removed with a warning that refers to the template's serial
			// number, or to 0 without a template.
			if (top != null)
			{
				if (topInfluences.Count > 0)
				{
					var sc = new Brimeto.Vce.Core.SelectionCollection(topInfluences);
					top.AddInfluences(sc);
				}
				else
				{
					mm.Remove(top.SerialNumber);
					top = null;
					topModel = null;

					importInformation.AddMessage(LogReportMessageType.Warning, string.Format(AssemblyContext.GetResourceString("IModelImporter.Messages.TopEmpty", true), modelBaseName), (template != null) ? template.SerialNumber : 0U);
				}
			}
			if (bot != null)
			{
				if (botInfluences.Count > 0)
				{
					var sc = new Brimeto.Vce.Core.SelectionCollection(botInfluences);
					bot.AddInfluences(sc);
					return;
				}
				mm.Remove(bot.SerialNumber);
				bot = null;
				botModel = null;

				importInformation.AddMessage(LogReportMessageType.Warning, string.Format(AssemblyContext.GetResourceString("IModelImporter.Messages.BottomEmpty", true), modelBaseName), (template != null) ? template.SerialNumber : 0U);
			}
		}
		#endregion
	}
}
