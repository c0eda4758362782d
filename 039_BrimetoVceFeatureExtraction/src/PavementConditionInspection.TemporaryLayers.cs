/*
 * Moves pavement-condition data between this class and the eCognition engine's temporary vector
 * layers, and cuts point clouds down to the road corridor. The read methods turn polygon layers
 * into condition objects and read their attributes by column index. The write methods create new
 * engine layers from condition geometry, the mobile mapping route and manhole points.
 * DiscardAnalysis drops the stored analysis result and clears the analysis and result graphics.
 * ComputeLaneCloud buffers each road line, filters the visible cloud from above with a fence made
 * by CreateCloudFilterByFence, and returns the non-empty parts as one cloud.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using static System.Math;
using static Brimeto.eCog.API.ECognitionApi;
using Brimeto.Vce.Application.Interfaces;
using Brimeto.Vce.Business.Interfaces.Messaging;
using Brimeto.Vce.Data.DataAccessLayer;
using Brimeto.Vce.Data.DataAccessLayer.MobileMapping;
using Brimeto.Vce.Data.JobManagement;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.FeatureExtraction.Api;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Utilities;
using Brimeto.Vce.Utilities.Interfaces;
using Brimeto.Vce.Utilities.IO;
using Brimeto.Vce.Business.Interfaces.Messaging.Dtos;
using Brimeto.Vce.FeatureExtraction.PCI;
using Brimeto.Vce.FeatureExtraction.Messaging.Dtos.PCI;
using Brimeto.Vce.FeatureExtraction.Messaging.Dtos;
using Brimeto.Vce.FeatureExtraction.Messaging;
using Brimeto.Vce.FeatureExtraction.Dtos;
using MobileOptionsV2 = Brimeto.Vce.Data.MobileMapping.MobileOptionsV2;
using Brimeto.Vce.Services.Scanning;
using Newtonsoft.Json.Linq;

using IWindow = Brimeto.Vce.Application.Interfaces.IWindow;
using Brimeto.eCog.API;
using Brimeto.Sde;
using Newtonsoft.Json;

namespace Brimeto.Vce.FeatureExtraction
{
	/// <summary>Runs the pavement condition feature extraction on a roadway.</summary>
	public partial class PavementConditionInspection : IDisposable
	{
		#region Private methods
		/// <summary>Read VCE temporary PCI AgCrack layer to a list of conditions</summary>
		/// <param name="cracklayer1"></param>
		private List<BaseTemporaryPciCondition> ReadTemporaryAgCracks(VectorLayer cracklayer1)
		{
			int vectorCount = cracklayer1.GetVectorCount();
			List<BaseTemporaryPciCondition> geoList = new List<BaseTemporaryPciCondition>(vectorCount);

			// An empty layer returns before the layer type is checked, so an empty layer of any
			// type gives an empty list without an exception.
			if (vectorCount == 0)
			{
				return geoList;
			}

			// The three attribute columns are looked up once by name, so each vector in the loop
			// reads its values by index.
			Dictionary<string, int> conditionTypeIndex = GetAttributeIndexes(cracklayer1, new[] { DefaultResourceFactory.AgCrackConditionTypeName,
				DefaultResourceFactory.AgCrackSeverityLevel, DefaultResourceFactory.AgCrackExtentLevelName });

			if (cracklayer1.LayerType != VectorType.POLYGON)
			{
				throw new ECognitionException(cracklayer1.LayerName + " is not a polygon temporary analysis layer");
			}
			for (int i = 0; i < vectorCount; i++)
			{
				VectorPolygon v = cracklayer1.GetVector(i) as VectorPolygon;
				// Z is kept here, unlike ReadTemporaryGeometry, which sets every Z to 0.
				var features = v.GetPoints().Select(p => new Point3D(p.X, p.Y, p.Z)).ToList();
				// The condition type stays a double, while severity and extent are cast to int and
				// so truncated: 2.7 becomes 2.
				double conditionTypeIndex1 = v.GetAttributeDouble(conditionTypeIndex[DefaultResourceFactory.AgCrackConditionTypeName]);
				int severityLevel = (int)v.GetAttributeDouble(conditionTypeIndex[DefaultResourceFactory.AgCrackSeverityLevel]);
				int extentLevel = (int)v.GetAttributeDouble(conditionTypeIndex[DefaultResourceFactory.AgCrackExtentLevelName]);
				geoList.Add(new TemporaryPciAgCrackCondition(extentLevel, severityLevel, conditionTypeIndex1, features));
			}
			return geoList;
		}

		private List<InitialPciGeometry> ReadTemporaryGeometry(VectorLayer fAnalysisLayer)
		{
			int numAttrs = fAnalysisLayer.GetAttributeCount();
			int vectorCount = fAnalysisLayer.GetVectorCount();

			List<InitialPciGeometry> geoList = new List<InitialPciGeometry>(vectorCount);

			if (vectorCount == 0)
			{
				return geoList;
			}

			if (fAnalysisLayer.LayerType != VectorType.POLYGON)
			{
				throw new ECognitionException(fAnalysisLayer.LayerName + " is not a 3D point feature vector layer");
			}

			for (int i = 0; i < vectorCount; i++)
			{
				VectorPolygon v = fAnalysisLayer.GetVector(i) as VectorPolygon;
				// Z is set to 0, so the resulting geometry is planar.
				var features = v.GetPoints().Select(p => new Point3D(p.X, p.Y, 0)).ToList();
				List<ECogAttribute> attrs = new List<ECogAttribute>(numAttrs);
				int? conditionIndex = null;
				// Every attribute is copied by position together with its declared type, and its
				// value is read as a double.
				for (int attrIdx = 0; attrIdx < numAttrs; attrIdx++)
				{
					ECogAttribute attr = new ECogAttribute();
					DblOrStrAttrVal val = new DblOrStrAttrVal();
					val.type = fAnalysisLayer.GetAttributeType(attrIdx);
					attr.Name = fAnalysisLayer.GetAttributeName(attrIdx);
					val.dblVal = v.GetAttributeDouble(attrIdx);
					attr.Value = val;
					if (attr.Name == DefaultResourceFactory.CO_ID)
					{
						// If more than one attribute carries the CO_ID name, the last one read
						// sets the index.
						conditionIndex = (int)attr.Value.dblVal;
					}

					attrs.Add(attr);
				}

				// A single polygon without a CO_ID attribute aborts the whole read.
				if (!conditionIndex.HasValue)
				{
					throw new ECognitionException("Invalid analysis result: missing condition index");
				}
				var seg = new PolySeg();
				seg.Add(features);
				InitialPciGeometry conditionGeometry = new InitialPciGeometry(seg, conditionIndex.Value, attrs);

				geoList.Add(conditionGeometry);
			}
			return geoList;
		}

		private void WriteConditionLayer(IEnumerable<InitialPciGeometry> segments, string condlayername)
		{
			VectorLayer fAnalysisLayer = Engine.CreateVectorLayer(condlayername, VectorType.POLYGON);
			// The layer schema comes from the first segment, and each segment's values are written
			// in that order, so all segments must share one attribute layout. An empty sequence
			// makes First throw.
			foreach (ECogAttribute attr in segments.First().Attributes)
			{
				fAnalysisLayer.AddAttributeDefinition(attr.Name, attr.Value.type);
			}

			foreach (InitialPciGeometry conditionGeometry in segments)
			{
				// Z is written as 0, matching the flattened geometry that ReadTemporaryGeometry
				// produces.
				var points = conditionGeometry.Polyseg.Point3Ds().Select(pt => new ECogPoint { X = pt.X, Y = pt.Y, Z = 0 }).ToArray();
				var attrvals = conditionGeometry.Attributes.Select(attr => attr.Value).ToArray();
				fAnalysisLayer.AddVector(points, null, attrvals);
			}
		}


		/// <summary>Save mobile mapping route line to a VCE temporary layer</summary>
		/// <param name="options"></param>
		private void WriteRoute(PavementConditionInspectionOptions options)
		{
			VectorLayer lineLayer = Engine.CreateVectorLayer(DefaultResourceFactory.TemporaryMobileMappingRouteLayerName, VectorType.LINE_3D);
			// A missing run or route yields an empty point array, so the route layer is still
			// created, holding an empty line.
			var points = options.MobileMappingRun?.ComputePolySeg()?.Point3Ds()
				.Select(pt => new ECogPoint { X = pt.X, Z = pt.Z, Y = pt.Y }) ?? Enumerable.Empty<ECogPoint>();
			lineLayer.AddVector(points.ToArray(), null, null);
		}

		private void WriteManholes(PavementConditionInspectionOptions options)
		{
			// The manhole layer is created only when at least one manhole point exists.
			if (options.ManholePoints.Any())
			{
				VectorLayer ptLayer = Engine.CreateVectorLayer(DefaultResourceFactory.TemporaryManholeLayerName, VectorType.POINT);
				foreach (Point3D pt in options.ManholePoints)
				{
					ECogPoint point;
					// Only X and Y are set, so Z keeps its default value.
					point = new ECogPoint() { X = pt.X, Y = pt.Y };
					ptLayer.AddVector(new[] { point }, null, null);
				}
			}
		}
		#endregion



		/// <summary>
		/// Discard current PCI analysis and clear temporary graphics.
		/// </summary>
		public void DiscardAnalysis()
		{
			analysisResult = null;
			ClearTemporaryGraphics(TemporaryGraphicsLayer.Analysis | TemporaryGraphicsLayer.Result, true);
		}

		/// <summary>Create a point cloud filter by fence from the polyline, seen from above</summary>
		/// <returns></returns>
		public FilterByFence CreateCloudFilterByFence(Brimeto.Vce.Geometry.PolySeg.PolySeg polyseg, double maxZ)
		{
			// Create filter based on camera frustum
			const double NBM = 1.0;
			var z = maxZ;
			var bb = polyseg.BoundingBox;
			var minx = bb.ptMin.X;
			var miny = bb.ptMin.Y;
			var w = bb.ptMax.X - minx;
			var h = bb.ptMax.Y - miny;
			var fence = new List<PointUV>();
			// The orthographic view is h high with aspect w/h, so it spans the bounding box
			// exactly. For example, a 20 by 10 box gives height 10 and aspect 2.
			var camera = new Camera { OrthographicRightHanded = new Camera.OrthographicProperty(h, w / h) };
			// The camera sits NBM above maxZ, centred on the box, and looks straight down with +Y
			// as screen up.
			camera.LookAtRightHanded(new System.Windows.Media.Media3D.Point3D(minx + w / 2, miny + h / 2, z + NBM),
				new System.Windows.Media.Media3D.Point3D(minx + w / 2, miny + h / 2, z), new System.Windows.Media.Media3D.Vector3D(0, 1, 0));
			bb = polyseg.BoundingBox;
			foreach (Point3D pt in polyseg.Point3Ds())
			{
				// The fence vertices are normalized to the box. The point (minx, maxY) maps to (0,
				// 0) and (maxX, miny) maps to (1, 1). v is flipped, so the top of the box is at v
				// = 0.
				double u = (pt.X - minx) / w;
				double v = 1d - (pt.Y - miny) / h;
				fence.Add(new PointUV(u, v));
			}
			// KeepInside keeps the points that fall inside the fence polygon.
			var filter = new FilterByFence(fence, camera) { KeepInside = true };
			return filter;
		}

		/// <summary>
		/// Extract the part of the visible cloud lying along each of the road lines
		/// </summary>
		/// <returns></returns>
		public Cloud ComputeLaneCloud(IEnumerable<Brimeto.Vce.Geometry.PolySeg.PolySeg> geometry, Cloud visibleCloud)
		{
			if (visibleCloud == null)
			{
				return null;
			}
			var clouds = new List<Cloud>();
			foreach (var roadLine in geometry)
			{
				// If any road line fails to buffer, the whole call returns null.
				if (!roadLine.Expand(DefaultMobileMapping.ROAD_BUFFER_IN_METERS, out var polyseg))
				{
					return null;
				}
				// The top of the visible cloud is used, so the camera is placed above every point.
				double zMax = visibleCloud.BoundingBox.Z + visibleCloud.BoundingBox.SizeZ;
				Cloud cloud;
				using (var filter = this.CreateCloudFilterByFence(polyseg, zMax))
				{
					cloud = new Cloud(visibleCloud, filter, default(SdePointSource), out Cloud outsideCloud, null, IntPtr.Zero);
					// Only the points inside the fence are used, so the outside part is disposed
					// straight away.
					outsideCloud.Dispose();
				}
				// Empty results are disposed and left out of the list.
				if (cloud.PointCount == 0)
				{
					cloud.Dispose();
				}
				else
				{
					clouds.Add(cloud);
				}
			}
			if (!clouds.Any())
			{
				return null;
			}
			if (clouds.Count > 1)
			{
				// Several parts are combined into a new cloud, and the parts are then disposed. A
				// single part is returned as is, and the caller owns it.
				var multiCloud = new Cloud(clouds, null, IntPtr.Zero);
				foreach (var item in clouds)
				{
					item.Dispose();
				}
				return multiCloud;
			}
			return clouds[0];
		}
	}
}
