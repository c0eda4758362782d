/*
 * Writes the earthwork result data of an accuracy verification test report into a report node
 * tree. The report holds a list of inspection points, each pairing an earthwork position with a
 * measured point. WriteOptionalData rounds both positions, stores their difference in millimetres
 * on each point and keeps the largest signed component across the list. It then sets the two
 * static text formatters on PointDataList and writes the points sorted by ID, and each point marks
 * a component red when its delta text matches the largest one. The formatters must be set before
 * any PointDataList.Write call, because Write invokes them without a null check.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Brimeto.Sdk;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.Project;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Interfaces.Workspace;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Utilities;
using GARTEBEX.ViewModel.Resources.Strings;

namespace GARTEBEX.UI.Reports.AccuracyVerificationTestReport
{
	[Report]
	[Guid("2A6BFFB9-3034-4F0E-B99D-410C4746A479")]
	public class AccuracyVerificationTestReportEarthworkResult : AccuracyVerificationTestReportBase
	{
		/// <summary>
		/// Holds one inspection point: its ID, the earthwork position, the measured position and
		/// their delta, which WriteOptionalData fills in.
		/// </summary>
		public class PointDataList
		{
			/// <summary>
			/// Static, so one formatter is shared by every instance; WriteOptionalData assigns it
			/// just before writing the points.
			/// </summary>
			private static Func<Brimeto.Vce.Geometry.Point3D, string[]> meterToTexts;

			private static Func<Brimeto.Vce.Geometry.Point3D, string[]> millimeterToTexts;

			private string id = string.Empty;

			private Brimeto.Vce.Geometry.Point3D editpoint = Brimeto.Vce.Geometry.Point3D.Undefined;

			private Brimeto.Vce.Geometry.Point3D tspoint = Brimeto.Vce.Geometry.Point3D.Undefined;

			private Brimeto.Vce.Geometry.Vector3D delta = Brimeto.Vce.Geometry.Vector3D.Invalid;

			public string ID
			{
				get
				{
					return id;
				}
				set
				{
					id = value;
				}
			}

			public Brimeto.Vce.Geometry.Point3D EWxyz
			{
				get
				{
					return editpoint;
				}
				set
				{
					editpoint = value;
				}
			}

			public Brimeto.Vce.Geometry.Point3D TSxyz
			{
				get
				{
					return tspoint;
				}
				set
				{
					tspoint = value;
				}
			}

			public Brimeto.Vce.Geometry.Vector3D Dxyz
			{
				get
				{
					return delta;
				}
				set
				{
					delta = value;
				}
			}

			public static Func<Brimeto.Vce.Geometry.Point3D,string[]> FuncMeterToTexts
			{
				get
				{
					return meterToTexts;
				}
				set
				{
					meterToTexts = value;
				}
			}

			public static Func<Brimeto.Vce.Geometry.Point3D,string[]> FuncMillimeterToTexts
			{
				get
				{
					return millimeterToTexts;
				}
				set
				{
					millimeterToTexts = value;
				}
			}

			/// <summary>
			/// Takes the ID and position from the measured point; Dxyz keeps Vector3D.Invalid until
			/// WriteOptionalData computes it.
			/// </summary>
			public PointDataList(Brimeto.Vce.Geometry.Point3D ewxyz, Brimeto.Vce.Coordinates.Point tsxyz)
			{
				ID = tsxyz.PointID;
				TSxyz = tsxyz.Position;
				EWxyz = ewxyz;
			}

			/// <summary>
			/// maxxyz is the text of the largest delta per component, in the same axis order that
			/// the formatters produce.
			/// </summary>
			internal void Write(IReportNode reportNode, string[] maxxyz)
			{
				IReportNode cnode = reportNode.CreateChildNode("InspectionPoint");
				cnode.Add("Id", ID);
				// The delta text is formatted once, before any Is3D check, and each node type
				// below compares against it.
				string[] deltaxyz = FuncMillimeterToTexts.Invoke(Dxyz.ToPoint3D());
				Action<string, Brimeto.Vce.Geometry.Point3D> action = delegate(string type, Brimeto.Vce.Geometry.Point3D p)
				{
					// A point that is not 3D gets no child node at all, so an undefined position
					// is left out of the report.
					if (p.Is3D)
					{
						IReportNode typeNode = cnode.CreateChildNode(type);
						// Only the Delta node is formatted in millimetres, while both positions
						// use coordinate formatting in metres.
						string[] array = ((!(type == "Delta")) ? FuncMeterToTexts(p) : FuncMillimeterToTexts(p));
						IReportNode reportNodeX = typeNode.Add("X", array[0]);
						IReportNode reportNodeY = typeNode.Add("Y", array[1]);
						IReportNode reportNodeZ = typeNode.Add("Z", array[2]);
						string text = "Red";
						// The comparison uses this point's delta text, not the node's own values,
						// so a matching point gets red X, Y or Z on all three of its nodes.
						// Because formatted strings are compared, every point whose delta rounds
						// to the same text as the maximum is marked.
						if (maxxyz[0] == deltaxyz[0])
						{
							reportNodeX.AddAttribute("Font", text);
						}
						if (maxxyz[1] == deltaxyz[1])
						{
							reportNodeY.AddAttribute("Font", text);
						}
						if (maxxyz[2] == deltaxyz[2])
						{
							reportNodeZ.AddAttribute("Font", text);
						}
					}
				};
				action.Invoke("EWPoint", EWxyz);
				action.Invoke("TSPoint", TSxyz);
				action.Invoke("Delta", Dxyz.ToPoint3D());
			}
		}

		/// <summary>
		/// Passes Save straight to the base class and adds no properties of its own.
		/// </summary>
		private class LocalProperties : LocalPropertiesBase
		{
			public LocalProperties(Brimeto.Vce.ReportEngine.ReportBase report)
				: base(report)
			{
			}

			protected override bool Save()
			{
				return base.Save();
			}
		}

		private string verificationDevice;

		private string deviceSerial = string.Empty;

		private double distanceToCoordinatePoint = 1.0;

		private string testField = string.Empty;

		public List<PointDataList> InspectionPoints;

		/// <summary>
		/// Writing waits until the caller has assigned the inspection point list; an empty list
		/// still counts as ready.
		/// </summary>
		protected override bool ReadyToWrite
		{
			get
			{
				return InspectionPoints != null;
			}
		}

		public string DeviceSerial
		{
			get
			{
				return deviceSerial;
			}
			set
			{
				deviceSerial = value;
			}
		}

		public string VerificationDevice
		{
			get
			{
				return verificationDevice;
			}
			set
			{
				verificationDevice = value;
			}
		}

		public double DistanceToCoordinatePoint
		{
			get
			{
				return distanceToCoordinatePoint;
			}
			set
			{
				distanceToCoordinatePoint = value;
			}
		}

		public string TestField
		{
			get
			{
				return testField;
			}
			set
			{
				testField = value;
			}
		}

		public override string Key => "AccuracyVerificationTestReportEarthworkResult";

		public AccuracyVerificationTestReportEarthworkResult(Brimeto.Vce.Core.Components.Project project)
			: base(project)
		{
			m_Name = StrongTypedStringTable.AccuracyVerificationTestReportEarthworkResult_Name;
			m_Description = StrongTypedStringTable.AccuracyVerificationTestReportEarthworkResult_Description;
		}

		/// <summary>
		/// The order of the Add calls sets the order of the pictures in the report.
		/// </summary>
		protected override void CreatePictureInfomations()
		{
			AccuracyVerificationTestReportBase.PictureInfomation item = default(AccuracyVerificationTestReportBase.PictureInfomation);
			m_PictureInfomations = new List<PictureInfomation>();
			item = new PictureInfomation(AccuracyVerificationTestReport1File.Tachemeter, StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_AccuracyEquipment);
			m_PictureInfomations.Add(item);
			item = new PictureInfomation(AccuracyVerificationTestReportFile.VerificationDevice, StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_VerificationEquipment);
			m_PictureInfomations.Add(item);
			item = new PictureInfomation(AccuracyVerificationTestReport2File.EW_3, StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_SurveyRecord);
			m_PictureInfomations.Add(item);
			item = new PictureInfomation(AccuracyVerificationTestReport1File.EW_1, StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_GetResultData1);
			m_PictureInfomations.Add(item);
			item = new PictureInfomation(AccuracyVerificationTestReport2File.EW_2, StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_GetResultData2);
			m_PictureInfomations.Add(item);
			item = new PictureInfomation(AccuracyVerificationTestReport2File.TS1_1, StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_CheckByTS1);
			m_PictureInfomations.Add(item);
			item = new PictureInfomation(AccuracyVerificationTestReport1File.TS1_2, StrongTypedStringTable.AccuracyVerificationTestReport_PictureCaption_CheckByTS2);
			m_PictureInfomations.Add(item);
		}

		protected override void WriteOptionalData(IReportNode reportNode)
		{
			reportNode.Add(AccuracyVerificationTestReport2File.Field_1, DeviceSerial);
			reportNode.Add(AccuracyVerificationTestReport2File.Field_3, VerificationDevice);
			// The tolerance is rounded here and written later in millimetres through
			// AddValueAsMillMeter.
			double tolerance = m_UnitConverter.RoundDistance(Tolerance, LinearType.Meter, 0);
			Brimeto.Vce.Geometry.Vector3D vector3D = new Brimeto.Vce.Geometry.Vector3D(0.0, 0.0, 0.0);
			reportNode.Add(AccuracyVerificationTestReport2File.Field_5, TrimLastZero(m_UnitConverter.ToLinearValue(DistanceToCoordinatePoint, LinearType.Meter, 0)));
			AddMeasurementRecord(reportNode);
			// Keeps, for each axis, the signed value with the largest magnitude. For example, a
			// max X of -3 against a value of 2 stays -3. Because the comparison is strict, a tie
			// keeps the earlier value.
			Func<Brimeto.Vce.Geometry.Vector3D, Brimeto.Vce.Geometry.Vector3D, Brimeto.Vce.Geometry.Vector3D> func = delegate(Brimeto.Vce.Geometry.Vector3D max, Brimeto.Vce.Geometry.Vector3D val)
			{
				if (Math.Abs(max.X) < Math.Abs(val.X))
				{
					max.X = val.X;
				}
				if (Math.Abs(max.Y) < Math.Abs(val.Y))
				{
					max.Y = val.Y;
				}
				if (Math.Abs(max.Z) < Math.Abs(val.Z))
				{
					max.Z = val.Z;
				}
				return max;
			};
			// The rounding writes back into the shared point objects, so InspectionPoints itself
			// holds rounded positions after this loop.
			foreach (PointDataList current in InspectionPoints)
			{
				current.EWxyz = m_UnitConverter.RoundCoordinate(current.EWxyz, 0);
				current.TSxyz = m_UnitConverter.RoundCoordinate(current.TSxyz, 0);
				// The positions are rounded before subtracting, so the delta matches the displayed
				// coordinates. For example, X values of 10.012 and 10.005 give a delta of 0.007
				// times 1000, which is 7.
				current.Dxyz = (current.EWxyz - current.TSxyz) * 1000.0;
				// The fold starts from a zero vector, so an empty list reports zero as the maximum
				// on every axis.
				vector3D = func(vector3D, current.Dxyz);
			}
			reportNode.Add(AccuracyVerificationTestReport2File.Field_2, TestField);
			// The maximum is formatted with the same method used for each point's delta text,
			// which the string comparison in Write relies on.
			string[] array = MillimeterToTexts(vector3D.ToPoint3D());
			reportNode.Add(AccuracyVerificationTestReport2File.Field_8, array[0]);
			reportNode.Add(AccuracyVerificationTestReport2File.Field_7, array[1]);
			reportNode.Add(AccuracyVerificationTestReport2File.Field_10, array[2]);
			AddValueAsMillMeter(reportNode, AccuracyVerificationTestReport2File.Field_4, tolerance, 0);
			IReportNode reportNode2 = reportNode.CreateChildNode(AccuracyVerificationTestReport2File.Field_11);
			// Sorting a copy leaves the order of InspectionPoints unchanged, while the report
			// lists the points in ID order.
			List<PointDataList> list = new List<PointDataList>(InspectionPoints);
			list.Sort((PointDataList a, PointDataList b) => Helpers.CompareId(a.ID, b.ID));
			// These must be assigned before the loop below, because Write calls both formatters.
			PointDataList.FuncMeterToTexts = MeterToTexts;
			PointDataList.FuncMillimeterToTexts = MillimeterToTexts;
			foreach (PointDataList point in list)
			{
				point.Write(reportNode2, array);
			}
		}

		public override void InitializeSettings(IReportDefinition definition)
		{
			base.InitializeSettings(definition);
		}

		public override PGObjectCollection GetProperties()
		{
			// The property collection is created on first request and reused after that.
			if (m_LocalProperties == null)
			{
				m_LocalProperties = new LocalProperties(this);
			}
			return m_LocalProperties;
		}

		private string[] MeterToTexts(Brimeto.Vce.Geometry.Point3D geometryPoint3D)
		{
			// When northing is the X axis, the northing taken from Y comes first, so the nodes
			// labelled X and Y hold northing and easting in that order.
			if (IsNorthingXAxis())
			{
				return new string[3]
				{
					m_UnitConverter.ToCoordinateValue(geometryPoint3D.Y, CoordinateType.Northing, 0),
					m_UnitConverter.ToCoordinateValue(geometryPoint3D.X, CoordinateType.Easting, 0),
					m_UnitConverter.ToCoordinateValue(geometryPoint3D.Z, CoordinateType.Height, 0)
				};
			}
			return new string[3]
			{
				m_UnitConverter.ToCoordinateValue(geometryPoint3D.X, CoordinateType.Easting, 0),
				m_UnitConverter.ToCoordinateValue(geometryPoint3D.Y, CoordinateType.Northing, 0),
				m_UnitConverter.ToCoordinateValue(geometryPoint3D.Z, CoordinateType.Height, 0)
			};
		}

		/// <summary>
		/// Follows the same axis order as MeterToTexts, which keeps delta and position columns
		/// aligned, but formats the values as millimetres.
		/// </summary>
		private string[] MillimeterToTexts(Brimeto.Vce.Geometry.Point3D geometryPoint3D)
		{
			if (IsNorthingXAxis())
			{
				return new string[3]
				{
					m_UnitConverter.ToCoordinateMillimeterValue(geometryPoint3D.Y, CoordinateType.Northing, 0),
					m_UnitConverter.ToCoordinateMillimeterValue(geometryPoint3D.X, CoordinateType.Easting, 0),
					m_UnitConverter.ToCoordinateMillimeterValue(geometryPoint3D.Z, CoordinateType.Height, 0)
				};
			}
			return new string[3]
			{
				m_UnitConverter.ToCoordinateMillimeterValue(geometryPoint3D.X, CoordinateType.Easting, 0),
				m_UnitConverter.ToCoordinateMillimeterValue(geometryPoint3D.Y, CoordinateType.Northing, 0),
				m_UnitConverter.ToCoordinateMillimeterValue(geometryPoint3D.Z, CoordinateType.Height, 0)
			};
		}
	}
}
