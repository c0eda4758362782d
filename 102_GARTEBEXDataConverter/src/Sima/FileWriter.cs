using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Point = Brimeto.Vce.Coordinates.Point;

namespace GARTEBEX.Data.Converter.Sima
{
	public class FileWriter
	{
		private enum SimaDataType
		{
			Station = 1, 
			Vertex
		}

		private class ReferenceStation : IComparable<ReferenceStation>
		{
			private double station;

			private Point3D pt;

			private double groundElev;

			public double Station
			{
				get
				{
					return station;
				}
				set
				{
					station = value;
				}
			}

			public Point3D Point
			{
				get
				{
					return pt;
				}
				set
				{
					pt = value;
				}
			}

			public double GroundElevation
			{
				get
				{
					return groundElev;
				}
				set
				{
					groundElev = value;
				}
			}

			public ReferenceStation(double station, Point3D pt, double groundElev)
			{
				Station = station;
				Point = pt;
				GroundElevation = groundElev;
			}

			public int CompareTo(ReferenceStation other)
			{
				if (this == other)
				{
					return 0;
				}
				if (Station < other.Station)
				{
					return -1;
				}
				if (Station > other.Station)
				{
					return 1;
				}
				return 0;
			}
		}

		private class StationCollector
		{
			private PolySeg horizontal;

			private PolySeg vertical;

			private PolySeg surface;

			private List<ReferenceStation> stations;

			private double startStation;

			private double endStation;

			internal StationCollector(PolySeg horizontal, PolySeg vertical, PolySeg surface, List<ReferenceStation> stations, double startStation, double endStation)
			{
				this.horizontal = horizontal;
				this.vertical = vertical;
				this.surface = surface;
				this.stations = stations;
				this.startStation = startStation;
				this.endStation = endStation;
			}

			internal double AddStation(double station, double distance, double state)
			{
				if (IsContained(startStation, endStation, station) && FindReferenceStationAtCurrentStation(stations, station) == null && horizontal.FindPointFromStation(station, out Point3D pt))
				{
					double groundElevation = double.NaN;
					if (vertical != null && vertical.ComputeVerticalSlopeAndGrade(station, out double elevation, out Vector3D _))
					{
						pt.Z = elevation;
					}
					if (surface != null && !surface.ComputeVerticalSlopeAndGrade(station, out groundElevation, out Vector3D _))
					{
						groundElevation = double.NaN;
					}
					stations.Add(new ReferenceStation(station, pt, groundElevation));
				}
				return state;
			}
		}

		public delegate void SetProgress(int percent);

		private SetProgress progress;

		private readonly Project project;

		private readonly ICollectionOfEntities collEntity;

		private readonly string fileName;

		private SortedList<uint, Point> points;

		private HorizontalAlignment alignment;

		private PolySeg polyseg;

		private SurfaceCrossSection surface;

		private double clOffset;

		private double maxDist;

		private double pointNamesStartStation;

		private double distToOffsetStations;

		private VerticalAlignment vertical;

		private bool exportHALChangingPoint;

		private bool exportVALChangingPoint;

		private bool exportUserStations;

		private double[] userStations;

		private bool insertIntermediatePoints;

		private double pointInsertionInterval;

		private ExportBuffer exportBuffer;

		private const double TicksPerWrite = 0.1;

		private int currentPointIndex;

		private int currentLineIndex;

		private List<ReferenceStation> refStations;

		private List<(SimaDataType, double)> stations;

		public Project Project => project;

		public SetProgress Progress
		{
			set
			{
				progress = value;
			}
		}

		public FileWriter(Project project, string fileName, ICollectionOfEntities collEntity)
		{
			this.project = project;
			this.collEntity = collEntity;
			this.fileName = fileName;
			points = new SortedList<uint, Point>();
			exportBuffer = new ExportBuffer();
			currentPointIndex = 1;
			currentLineIndex = 1;
			refStations = new List<ReferenceStation>();
			stations = new List<(SimaDataType, double)>();
		}

		public void Write()
		{
			WriteImmediately();
		}

		private void AddEntity(ISnapIn entity)
		{
			if (entity.GetType().Name == "PointCollection")
			{
				if (entity is PointCollection pointCollection)
				{
					foreach (Point item in pointCollection)
					{
						points.Add(item.SerialNumber, item);
					}
				}
			}
			else if (entity.GetType().Name == "Point" && entity is Point point)
			{
				points.Add(point.SerialNumber, point);
			}
		}

		private void WriteImmediately()
		{
			StreamWriter streamWriter = new StreamWriter(fileName, append: false, System.Text.Encoding.Default);
			try
			{
				exportBuffer.PhysicalWrite(streamWriter);
			}
			finally
			{
				if (streamWriter != null)
				{
					streamWriter.Dispose();
				}
			}
		}

		public void setHorizontalAlignment(HorizontalAlignment horizontalAlignment)
		{
			alignment = horizontalAlignment;
		}

		public void setVerticalAcrossData(SurfaceProfile surfaceProfile)
		{
			polyseg = null;
			PolySeg polySeg = surfaceProfile?.GetPolySeg();
			if (!(polySeg == null) && polySeg.ToPoint3DArray().Length >= 1)
			{
				polyseg = polySeg;
			}
		}

		public void setHorizontalAcrossData(SurfaceCrossSection surfaceCrossSection, double HALStationInterval, double CLOffset, double startStation, double maxDistance, bool exportHALChangingPoint, bool exportVALChangingPoint, VerticalAlignment verticalAlignment, bool exportUserStations, double[] userStations, bool insertMiddlePoints, double pointInsertionInterval)
		{
			surface = surfaceCrossSection;
			pointNamesStartStation = startStation;
			distToOffsetStations = HALStationInterval;
			clOffset = CLOffset;
			maxDist = maxDistance;
			this.exportHALChangingPoint = exportHALChangingPoint;
			this.exportVALChangingPoint = exportVALChangingPoint;
			vertical = verticalAlignment;
			this.exportUserStations = exportUserStations;
			this.userStations = userStations;
			insertIntermediatePoints = insertMiddlePoints;
			this.pointInsertionInterval = pointInsertionInterval;
		}

		public void CreatePointData()
		{
			if (collEntity == null || collEntity.Count == 0)
			{
				foreach (ISnapIn item in Project.GetMemberContainer(MandatoryContainers.Points))
				{
					AddEntity(item);
				}
			}
			else
			{
				foreach (ISnapIn item2 in collEntity)
				{
					AddEntity(item2);
				}
			}
			foreach (Point value in points.Values)
			{
				exportBuffer.Append_A01(currentPointIndex, value.Name, value.Position.Y, value.Position.X, value.Position.Z);
				currentPointIndex++;
			}
			currentPointIndex--;
		}

		public void CreateHorizontalData()
		{
			CollectReferenceStations();
			CollectStations();
			if (alignment != null)
			{
				FData fData = new FData();
				bool onOff = !double.IsNaN(alignment.ReferenceStation);
				fData.m_FData00 = new FData00(currentLineIndex.ToString(), ((AlignmentBase)alignment).Name, currentLineIndex.ToString(), new IntBuffer(false, 21));
				fData.m_FData03 = new FData03(new RealBuffer(onOff, alignment.ReferenceStation), new RealBuffer(true, 0.0), new RealBuffer(true, 0.0));
				Node previousNode = null;
				PolySeg polySeg = alignment.ComputePolySeg();
				fData.m_FDataM = new List<FDataM>();
				foreach (Node node in polySeg.Nodes())
				{
					if (previousNode == null)
					{
						previousNode = node;
					}
					FDataM fDataM = new FDataM();
					List<FDataM> list = new List<FDataM>();
					int pointNumber = FindPointNumber(node.Point, out string pointName);
					fDataM.m_IsElement = true;
					fDataM.m_BData01 = new BData01(pointNumber.ToString(), pointName);
					fDataM.m_BData03 = new BData03(new RealBuffer(!double.IsNaN(node.Station), node.Station));
					if (node is Arc)
					{
						Node nextNode = node.Next;
						Arc arc = node as Arc;
						int largeArc = (arc.ArcLength / arc.Radius > Math.PI / 8.0) ? 1 : 0;
						double radius = (arc.Side == Side.Right) ? arc.Radius : (-arc.Radius);
						fDataM.m_CData01 = new CData01(new IntBuffer(false, largeArc), new RealBuffer(!double.IsNaN(radius), radius));
						AddIntermediateStations(node, nextNode, list);
						if (list.Count > 0)
						{
							list[0].m_CData00 = true;
							list[list.Count - 1].m_CData99 = true;
						}
					}
					else if (node is Spiral)
					{
						Node nextNode = node.Next;
						Spiral spiral = node as Spiral;
						Point3D previousPoint = previousNode.Point;
						Point3D currentPoint = node.Point;
						Point3D nextPoint = nextNode.Point;
						Line2D.Distance2ToPoint(ref previousPoint, ref currentPoint, ref nextPoint, out double _, out Side side, 0.001);
						double parameter = 0.0;
						double beginRadius = 0.0;
						double endRadius = 0.0;
						if (!double.IsInfinity(spiral.BeginRadius))
						{
							beginRadius = (side == Side.Right) ? spiral.BeginRadius : (-spiral.BeginRadius);
							parameter = Math.Sqrt(spiral.BeginRadius * ((Node)spiral).Length);
						}
						if (!double.IsInfinity(spiral.EndRadius))
						{
							endRadius = (side == Side.Right) ? spiral.EndRadius : (-spiral.EndRadius);
							parameter = Math.Sqrt(spiral.EndRadius * ((Node)spiral).Length);
						}
						fDataM.m_CData02 = new CData02(new RealBuffer(!double.IsNaN(parameter), parameter), new RealBuffer(!double.IsNaN(beginRadius), beginRadius), new RealBuffer(!double.IsNaN(endRadius), endRadius));
						AddIntermediateStations(node, nextNode, list);
						if (list.Count > 0)
						{
							list[0].m_CData00 = true;
							list[list.Count - 1].m_CData99 = true;
						}
					}
					else if (!(node is Arc) && !(node is Spiral))
					{
						Node nextNode = node.Next;
						AddIntermediateStations(node, nextNode, list);
					}
					fData.m_FDataM.Add(fDataM);
					fData.m_FDataM.AddRange(list);
					previousNode = node;
				}
				exportBuffer.Append_F00(fData);
				currentLineIndex++;

				void AddIntermediateStations(Node startNode, Node endNode, List<FDataM> elements)
				{
					foreach (double station in refStations.Where((ReferenceStation x) => startNode.Station + 0.001 < x.Station && x.Station < endNode.Station - 0.001).Select((ReferenceStation x) => x.Station))
					{
						if (polySeg.FindPointFromStation(station, out Point3D pt))
						{
							int number = FindPointNumber(pt, out string name);
							FDataM element = new FDataM();
							element.m_BData01 = new BData01(number.ToString(), name);
							element.m_BData03 = new BData03(new RealBuffer(!double.IsNaN(station), station));
							elements.Add(element);
						}
					}
				}
			}

			int FindPointNumber(Point3D position, out string name)
			{
				int number = 1;
				name = string.Empty;
				foreach (Point value in points.Values)
				{
					Point3D location = value.Position;
					if (Point3D.IsDuplicate(ref position, ref location))
					{
						name = value.Name;
						return number;
					}
					number++;
				}
				currentPointIndex++;
				exportBuffer.Append_A01(currentPointIndex, string.Empty, position.Y, position.X, position.Z);
				return currentPointIndex;
			}
		}

		public void CreateGroundVerticalData()
		{
			if (alignment != null && polyseg != null)
			{
				List<(SimaDataType, double, double)> list = new List<(SimaDataType, double, double)>();
				foreach (var station in stations)
				{
					if (polyseg.ComputeVerticalSlopeAndGrade(station.Item2, out var grade, out var _))
					{
						list.Add((station.Item1, station.Item2, grade));
					}
				}
				foreach (Point3D item in polyseg.Point3Ds())
				{
					if (!list.Any(((SimaDataType, double, double) x) => Math.Abs(x.Item2 - item.X) < 0.001))
					{
						list.Add((SimaDataType.Vertex, item.X, item.Y));
					}
				}
				list.Sort(((SimaDataType, double, double) x, (SimaDataType, double, double) y) => (x.Item2 < y.Item2) ? (-1) : ((x.Item2 > y.Item2) ? 1 : 0));
				foreach (var (dataType, item4, grade2) in list)
				{
					exportBuffer.Append_H01(((AlignmentBase)alignment).Name, string.Empty, item4, grade2, (int)dataType);
				}
			}
		}

		public void CreateGroundCrossSectionData()
		{
			if (alignment == null || surface == null)
			{
				return;
			}
			foreach (var (_, station) in stations)
			{
				Point point = null;
				PolySeg alignmentPolySeg = alignment.ComputePolySeg();
				string pointName = string.Empty;
				if (alignmentPolySeg.FindPointFromStation(station, out var pt))
				{
					foreach (Point value in points.Values)
					{
						Point3D point3D = new Point3D(value.Position.X, value.Position.Y, value.Position.Z);
						if (Point3D.IsDuplicate(ref pt, ref point3D))
						{
							point = value;
							break;
						}
					}
					if (point != null)
					{
						pointName = point.Name;
					}
				}
				PolySeg groundProfile = surface.GetPolyseg(maxDist, new double[] { station });
				if (groundProfile == null)
				{
					continue;
				}
				Point3D nearestLeft = new Point3D(double.MinValue, 0.0);
				Point3D nearestRight = new Point3D(double.MaxValue, 0.0);
				IData01 crossSection = new IData01();
				bool hasLeftEdge = false;
				bool hasRightEdge = false;
				List<Point3D> list = new List<Point3D>(groundProfile.Point3Ds());
				if (insertIntermediatePoints && pointInsertionInterval > 0.0 && list.Count > 1)
				{
					Point3D previousPoint = list[0];
					for (int i = 1; i < list.Count; i++)
					{
						if (Math.Abs(list[i].X - previousPoint.X) > pointInsertionInterval)
						{
							double offset = previousPoint.X + pointInsertionInterval;
							if (groundProfile.ComputeVerticalSlopeAndGrade(offset, out var elevation, out var _))
							{
								list.Insert(i, new Point3D(offset, elevation));
								previousPoint = list[i];
								i--;
							}
						}
						else
						{
							previousPoint = list[i];
						}
					}
				}
				foreach (Point3D profilePoint in list)
				{
					if (profilePoint.X >= 0.0 - clOffset && profilePoint.X <= clOffset)
					{
						if (Math.Abs(profilePoint.X - (0.0 - clOffset)) < 0.001)
						{
							hasLeftEdge = true;
						}
						if (Math.Abs(profilePoint.X - clOffset) < 0.001)
						{
							hasRightEdge = true;
						}
						if (!hasLeftEdge)
						{
							Point3D leftEdge = ComputePoint3DFromStationOffset(groundProfile, 0.0 - clOffset);
							if (!leftEdge.Equals(Point3D.Undefined))
							{
								crossSection.Add_I02(new IData02(string.Empty, new RealBuffer(!double.IsNaN(leftEdge.X), leftEdge.X), new RealBuffer(!double.IsNaN(leftEdge.Y), leftEdge.Y)));
								hasLeftEdge = true;
							}
						}
						crossSection.Add_I02(new IData02(string.Empty, new RealBuffer(!double.IsNaN(profilePoint.X), profilePoint.X), new RealBuffer(!double.IsNaN(profilePoint.Y), profilePoint.Y)));
					}
					if (profilePoint.X <= 0.0 && profilePoint.X > nearestLeft.X)
					{
						nearestLeft = profilePoint;
					}
					if (profilePoint.X >= 0.0 && profilePoint.X < nearestRight.X)
					{
						nearestRight = profilePoint;
					}
				}
				if (!hasRightEdge)
				{
					Point3D rightEdge = ComputePoint3DFromStationOffset(groundProfile, clOffset);
					if (!rightEdge.Equals(Point3D.Undefined))
					{
						crossSection.Add_I02(new IData02(string.Empty, new RealBuffer(!double.IsNaN(rightEdge.X), rightEdge.X), new RealBuffer(!double.IsNaN(rightEdge.Y), rightEdge.Y)));
					}
				}
				Point3D center;
				if (nearestLeft.X == 0.0)
				{
					center = nearestLeft;
				}
				else if (nearestRight.X == 0.0)
				{
					center = nearestRight;
				}
				else
				{
					if (nearestLeft.X == double.MinValue || nearestRight.X == double.MaxValue)
					{
						continue;
					}
					center = new Point3D(0.0, (nearestLeft.Y * nearestRight.X + nearestRight.Y * -nearestLeft.X) / (0.0 - nearestLeft.X + nearestRight.X));
				}
				double centerElevation = center.Y;
				crossSection.PointName = pointName;
				crossSection.H = new RealBuffer(!double.IsNaN(centerElevation), centerElevation);
				crossSection.AddDistance = new RealBuffer(!double.IsNaN(station), station);
				exportBuffer.Append_I01(((AlignmentBase)alignment).Name, crossSection);
			}
		}

		private static bool IsContained(double leftStation, double rightStation, double p)
		{
			if (leftStation <= p)
			{
				return p <= rightStation;
			}
			return false;
		}

		private static ReferenceStation FindReferenceStationAtCurrentStation(List<ReferenceStation> refStations, double currentStation)
		{
			return FindReferenceStationAtCurrentStation(refStations, currentStation, 0.5);
		}

		private static ReferenceStation FindReferenceStationAtCurrentStation(List<ReferenceStation> refStations, double currentStation, double stationError)
		{
			foreach (ReferenceStation refStation in refStations)
			{
				if (Math.Abs(refStation.Station - currentStation) <= stationError)
				{
					return refStation;
				}
			}
			return null;
		}

		private ReferenceStation[] GetAllStations(ProfileView view, PolySeg polySeg, PolySeg vertPolyseg, PolySeg surfacePolyseg, double stationInterval)
		{
			List<ReferenceStation> list = new List<ReferenceStation>();
			double startSta = polySeg.FirstNode.Station;
			double endSta = polySeg.LastNode.Station;
			IStationEquationTable stationTable = view.StationTable;
			StationCollector collector = new StationCollector(polySeg, vertPolyseg, surfacePolyseg, list, startSta, endSta);
			if (stationTable != null && stationInterval > 0.001)
			{
				stationTable.DistanceToStation(startSta).DoActionsAtStations(stationTable, stationInterval, startSta, endSta, new StationAction(collector.AddStation), new StationAction(collector.AddStation), false);
			}
			list.Sort();
			return list.ToArray();
		}

		private void AddStation(SimaDataType dataType, double station)
		{
			if (!stations.Any(((SimaDataType, double) x) => Math.Abs(x.Item2 - station) < 0.001))
			{
				stations.Add((dataType, station));
			}
		}

		private void CollectReferenceStations()
		{
			refStations.Clear();
			if (alignment != null && distToOffsetStations > 0.0)
			{
				refStations.AddRange(GetAllStations(alignment.AssociatedView, alignment.ComputePolySeg(), null, polyseg, distToOffsetStations));
			}
		}

		private void CollectStations()
		{
			stations.Clear();
			if (alignment == null)
			{
				return;
			}
			Action<SimaDataType, double> action = AddStation;
			if (exportHALChangingPoint)
			{
				foreach (Node item in alignment.ComputePolySeg().Nodes())
				{
					action(SimaDataType.Station, item.Station);
				}
			}
			if (exportVALChangingPoint)
			{
				if (vertical != null)
				{
					Point3D undefined = Point3D.Undefined;
					foreach (VerticalSegment segment in vertical.Segments)
					{
						string text = ((object)segment).GetType().Name;
						if (text != nameof(VerticalPT) && vertical.Segments.IndexOf(segment) == vertical.Segments.Count - 1)
						{
							text = "FixedVerticalPoint";
						}
						switch (text)
						{
						case "FixedVerticalPoint":
						{
							VerticalPoint verticalPoint = (VerticalPoint)segment;
							undefined = new Point3D(verticalPoint.Distance, verticalPoint.VerticalPointElevation);
							break;
						}
						case "SymmetricalVerticalCurve":
						{
							SymmetricalVerticalCurve symmetricalVerticalCurve2 = (SymmetricalVerticalCurve)segment;
							if (symmetricalVerticalCurve2.HPT != null)
							{
								action(SimaDataType.Vertex, symmetricalVerticalCurve2.HPT.Distance);
							}
							if (symmetricalVerticalCurve2.LPT != null)
							{
								action(SimaDataType.Vertex, symmetricalVerticalCurve2.LPT.Distance);
							}
							undefined = (Point3D)symmetricalVerticalCurve2.PIVC;
							break;
						}
						case "AsymmetricalVerticalCurve":
						{
							AsymmetricalVerticalCurve asymmetricalVerticalCurve = (AsymmetricalVerticalCurve)segment;
							if (asymmetricalVerticalCurve.HPT != null)
							{
								action(SimaDataType.Vertex, asymmetricalVerticalCurve.HPT.Distance);
							}
							if (asymmetricalVerticalCurve.LPT != null)
							{
								action(SimaDataType.Vertex, asymmetricalVerticalCurve.LPT.Distance);
							}
							undefined = (Point3D)asymmetricalVerticalCurve.ApproachPIVC;
							break;
						}
						case "VerticalArc":
						{
							VerticalArc verticalArc = (VerticalArc)segment;
							if (verticalArc.HPT != null)
							{
								action(SimaDataType.Vertex, verticalArc.HPT.Distance);
							}
							if (verticalArc.LPT != null)
							{
								action(SimaDataType.Vertex, verticalArc.LPT.Distance);
							}
							undefined = new Point3D(verticalArc.Distance, verticalArc.VerticalPointElevation);
							break;
						}
						case nameof(VerticalPT):
							undefined = (Point3D)((VerticalPT)segment).PIVC;
							break;
						}
						if (!undefined.Equals(Point3D.Undefined))
						{
							action(SimaDataType.Vertex, undefined.X);
						}
					}
					foreach (Point3D item2 in vertical.ComputePolySeg().Point3Ds())
					{
						action(SimaDataType.Vertex, item2.X);
					}
				}
			}
			if (exportUserStations && userStations != null)
			{
				double[] array = userStations;
				foreach (double num in array)
				{
					action(SimaDataType.Vertex, num);
				}
			}
			foreach (ReferenceStation refStation in refStations)
			{
				action(SimaDataType.Station, refStation.Station);
			}
			stations.Sort(((SimaDataType, double) x, (SimaDataType, double) y) => (x.Item2 < y.Item2) ? (-1) : ((x.Item2 > y.Item2) ? 1 : 0));
		}

		private static Point3D ComputePoint3DFromStationOffset(PolySeg ground, double clOffset)
		{
			Point3D undefined = Point3D.Undefined;
			Point3D undefined2 = Point3D.Undefined;
			IOrderedEnumerable<Point3D> source = from x in ground.Point3Ds()
				where x.X <= clOffset
				orderby Math.Abs(x.X - clOffset)
				select x;
			if ((source.Count() == 0) ? true : false)
			{
				return undefined;
			}
			double num = source.Min((Point3D a) => Math.Abs(a.X - clOffset));
			undefined = source.First((Point3D a) => Math.Abs(a.X - clOffset) == num);
			source = from x in ground.Point3Ds()
				where x.X > clOffset
				orderby Math.Abs(x.X - clOffset)
				select x;
			if ((source.Count() == 0) ? true : false)
			{
				return Point3D.Undefined;
			}
			num = source.Min((Point3D a) => Math.Abs(a.X - clOffset));
			undefined2 = source.First((Point3D a) => Math.Abs(a.X - clOffset) == num);
			if (!undefined.Equals(Point3D.Undefined) && !undefined2.Equals(Point3D.Undefined))
			{
				return new Point3D(clOffset, undefined.Y + (undefined2.Y - undefined.Y) * (clOffset - undefined.X) / (0.0 - undefined.X + undefined2.X));
			}
			return Point3D.Undefined;
		}
	}
}
