/*
 * Holds a coordinate editor's per-field values in a dictionary keyed by coordinate kind, and turns
 * them into a point, compares them, copies them and refills them from solved results.
 * GetCoordinate picks a field layout from the first entry of the coordinate type array and reads
 * fields through GetCoordinateValue, which gives NaN for absent kinds. Northing and easting are
 * converted through the project, and the point can then be transformed or untransformed.
 * ProcessResults clears the dictionary and refills it from an array keyed by the definition's X, Y
 * and Z kinds, stores that definition and the view UCS, then defers to CompleteResults. Each Clone
 * overload copies the entries into a new dictionary and replaces one or two constructor arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Geodetic.Math;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Features;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.Snapins;
using Brimeto.Vce.Interfaces.Units;
using CoordinateKind = Brimeto.Vce.Interfaces.Units.CoordinateType;

namespace Brimeto.Sdk.UI
{
	public partial class CoordinateEditController : ICustomControl, ICoordinateEditControl, IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput, IUseVisualSnaps, IEmbeddableAutoTabControl, IAllowMouseInput, ISupportAnchorPointInput, ISupportCoordinateMouseInput, ISupportTextBoxInput, ISupportMouseInput, IEmbeddableControl, IValueChangedBySnapFeedbackEventHandler, ICoordinateEditControlInternal
	{
		public partial class CoordinateEditData : EmbeddableControlEditDataBase
		{
			/// <summary>
			/// Assigning a dictionary empties StatusMessage and InvalidText, so new values drop
			/// earlier validation feedback; the instance is stored as given.
			/// </summary>
			public CoordValuesHybridDictionary CoordValues
			{
				get
				{
					return m_CoordValues;
				}
				set
				{
					m_CoordValues = value;
					StatusMessage = string.Empty;
					InvalidText = string.Empty;
				}
			}

			public string TextValueInput
			{
				get
				{
					return m_TextValueInput;
				}
				set
				{
					m_TextValueInput = value;
				}
			}

			/// <summary>
			/// Because no transform is passed, the untransform flag has no effect and the point
			/// comes back as read.
			/// </summary>
			public Point3D GetCoordinate(IProject project)
			{
				return GetCoordinate(project, null, true);
			}

			public Point3D GetCoordinate(IProject project, Matrix4D transform, bool untransform)
			{
				// Stays null until a branch fills it; the fallbacks below test HasValue to decide
				// whether to try another layout.
				Point3D? value = null;
				if(m_CoordinateType[0] == CoordinateKind.XYZ)
				{
					value = new Point3D(GetCoordinateValue(CoordinateKind.X), GetCoordinateValue(CoordinateKind.Y), GetCoordinateValue(CoordinateKind.Z));
				}
				else if(m_CoordinateType[0] == CoordinateKind.ZYX)
				{
					// Reversed order: with Z=5, Y=2, X=1 stored, the result is (5, 2, 1).
					value = new Point3D(GetCoordinateValue(CoordinateKind.Z), GetCoordinateValue(CoordinateKind.Y), GetCoordinateValue(CoordinateKind.X));
				}
				else if(m_CoordinateType[0] == CoordinateKind.North || m_CoordinateType[0] == CoordinateKind.Easting)
				{
					// A map-system northing or easting cannot be converted here, so the result is
					// undefined even when a project is given.
					if(CoordinateSystem == CoordSystem.System_Map)
					{
						return Point3D.Undefined;
					}
					double coordinateValue = GetCoordinateValue(CoordinateKind.North);
					double coordinateValue2 = GetCoordinateValue(CoordinateKind.Easting);
					double coordinateValue3 = GetCoordinateValue(CoordinateKind.Elevation);
					if(project != null)
					{
						// If either field is missing (NaN), no conversion happens, value stays
						// null and the fallbacks below decide the result.
						if(!double.IsNaN(coordinateValue) && !double.IsNaN(coordinateValue2))
						{
							// Elevation may be NaN; every quality is set to invalid and the slot
							// between easting and elevation gets NaN.
							KeyedIn coordinate = new KeyedIn(CoordinateSystem, coordinateValue, coordinateValue2, CoordQuality.Invalid, double.NaN, CoordQuality.Invalid, coordinateValue3, CoordQuality.Invalid, EnabledStatus.FullyEnabled, DateTime.Now);
							// A null result from the grid conversion ends the call with an
							// undefined point.
							IResultCoordinate coordinate2 = ConvertCoordinate(coordinate, CoordType.GridNEE, project);
							if(coordinate2 == null)
							{
								return Point3D.Undefined;
							}
							value = ((ICoordinate)coordinate2).Position;
						}
					}
					else
					{
						return Point3D.Undefined;
					}
				}
				// Serves layouts that no branch above matched, using the X, Y and Z kinds of the
				// definition last stored by ProcessResults; while a definition is stored, the X
				// branch below is never reached.
				if(!value.HasValue && m_ResultCoordinateDefinition != null)
				{
					value = new Point3D(GetCoordinateValue(m_ResultCoordinateDefinition.X), GetCoordinateValue(m_ResultCoordinateDefinition.Y), GetCoordinateValue(m_ResultCoordinateDefinition.Z));
				}
				// Reached only without a stored definition; the point's Z comes from the Elevation
				// field, not the Z field.
				if(!value.HasValue && m_CoordinateType[0] == CoordinateKind.X)
				{
					value = new Point3D(GetCoordinateValue(CoordinateKind.X), GetCoordinateValue(CoordinateKind.Y), GetCoordinateValue(CoordinateKind.Elevation));
				}
				if(!value.HasValue)
				{
					value = Point3D.Undefined;
				}

				Point3D value2 = value.Value;
				// Undefined points skip any transform.
				if(!value2.IsUndefined && transform != null)
				{
					List<Point3D> list = new List<Point3D>();
					// True maps the point through the full inverse of the matrix; false applies
					// the matrix forward, first giving a 2D point a Z of 0.
					if(untransform)
					{
						list.Add(value2);
						list = Matrix4D.Inverse_Full(transform).TransformPoints(list).ToList();
					}
					else
					{
						if(value2.Is2D)
						{
							value2.Z = 0.0;
						}
						list.Add(value2);
						list = transform.TransformPoints(list).ToList();
					}
					// TransformPoints works on a sequence, so the point travels in a one-item list
					// and only the first result is read back.
					value2 = list[0];
				}

				return value2;
			}

			/// <summary>
			/// Null is ignored, so this property cannot clear a stored definition; ProcessResults
			/// writes the field directly.
			/// </summary>
			public ICoordinateSystemDefinition ResultCoordinateSystem
			{
				get
				{
					return m_ResultCoordinateDefinition;
				}
				set
				{
					if(value != null)
					{
						m_ResultCoordinateDefinition = value;
					}
				}
			}

			/// <summary>
			/// Both accessors go through Clone, so the caller never holds the stored instance
			/// itself.
			/// </summary>
			public Matrix4D ResultUCS
			{
				get
				{
					Matrix4D resultUCS = m_ResultUCS;
					if(resultUCS != null)
					{
						return resultUCS.Clone();
					}
					return null;
				}
				set
				{
					m_ResultUCS = ((value != null) ? value.Clone() : null);
				}
			}

			public CoordSystem CoordinateSystem
			{
				get
				{
					return m_CoordinateSystem;
				}
				set
				{
					m_CoordinateSystem = value;
				}
			}

			/// <summary>
			/// An empty array is ignored, keeping index 0 present for GetCoordinate and IsEqualTo;
			/// a null array throws when Length is read.
			/// </summary>
			public CoordinateType[] CoordinateType
			{
				get
				{
					return m_CoordinateType;
				}
				set
				{
					if(value.Length > 0)
					{
						m_CoordinateType = value;
					}
				}
			}

			/// <summary>
			/// Entries go into a new dictionary, while the type array and definitions are passed as
			/// the same references; only this overload carries IsReadOnly across.
			/// </summary>
			public override object Clone()
			{
				CoordValuesHybridDictionary coordValuesHybridDictionary = new CoordValuesHybridDictionary();
				foreach(object item in CoordValues.Keys)
				{
					coordValuesHybridDictionary.Add(item, CoordValues[item]);
				}
				return new CoordinateEditData(coordValuesHybridDictionary, ResultCoordinateSystem, CoordinateSystem, CoordinateType, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet)
				{
					PointSerialNumber = PointSerialNumber,
					TotalStationSerialNumber = TotalStationSerialNumber,
					Project = Project,
					CoordinateSystemDefinition = CoordinateSystemDefinition,
					IsReadOnly = IsReadOnly
				};
			}

			/// <summary>
			/// The parameter hides the property, so the copy takes its entries from the argument;
			/// IsReadOnly is not carried over.
			/// </summary>
			public virtual object Clone(CoordValuesHybridDictionary CoordValues)
			{
				CoordValuesHybridDictionary coordValuesHybridDictionary = new CoordValuesHybridDictionary();
				foreach(object item in CoordValues.Keys)
				{
					coordValuesHybridDictionary.Add(item, CoordValues[item]);
				}
				return new CoordinateEditData(coordValuesHybridDictionary, ResultCoordinateSystem, CoordinateSystem, CoordinateType, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet)
				{
					PointSerialNumber = PointSerialNumber,
					TotalStationSerialNumber = TotalStationSerialNumber,
					Project = Project,
					CoordinateSystemDefinition = CoordinateSystemDefinition
				};
			}

			/// <summary>
			/// Entries and ShowAlternativeText come from the arguments; IsReadOnly is not carried
			/// over.
			/// </summary>
			public virtual object Clone(CoordValuesHybridDictionary CoordValues, bool ShowAlternativeText)
			{
				CoordValuesHybridDictionary coordValuesHybridDictionary = new CoordValuesHybridDictionary();
				foreach(object item in CoordValues.Keys)
				{
					coordValuesHybridDictionary.Add(item, CoordValues[item]);
				}
				return new CoordinateEditData(coordValuesHybridDictionary, ResultCoordinateSystem, CoordinateSystem, CoordinateType, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet)
				{
					PointSerialNumber = PointSerialNumber,
					TotalStationSerialNumber = TotalStationSerialNumber,
					Project = Project,
					CoordinateSystemDefinition = CoordinateSystemDefinition
				};
			}

			/// <summary>
			/// Keeps this instance's entries and takes both alternative text settings from the
			/// arguments.
			/// </summary>
			public virtual object Clone(string AlternativeText, bool ShowAlternativeText)
			{
				CoordValuesHybridDictionary coordValuesHybridDictionary = new CoordValuesHybridDictionary();
				foreach(object item in CoordValues.Keys)
				{
					coordValuesHybridDictionary.Add(item, CoordValues[item]);
				}
				return new CoordinateEditData(coordValuesHybridDictionary, ResultCoordinateSystem, CoordinateSystem, CoordinateType, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet)
				{
					PointSerialNumber = PointSerialNumber,
					TotalStationSerialNumber = TotalStationSerialNumber,
					Project = Project,
					CoordinateSystemDefinition = CoordinateSystemDefinition
				};
			}

			/// <summary>
			/// Takes IsUnusedEditor from the argument; the extra ResultCoordinateSystem assignment
			/// has no effect when the definition is null, because the setter ignores null.
			/// </summary>
			public virtual object Clone(bool IsUnusedEditor)
			{
				CoordValuesHybridDictionary coordValuesHybridDictionary = new CoordValuesHybridDictionary();
				foreach(object item in CoordValues.Keys)
				{
					coordValuesHybridDictionary.Add(item, CoordValues[item]);
				}
				return new CoordinateEditData(coordValuesHybridDictionary, ResultCoordinateSystem, CoordinateSystem, CoordinateType, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet)
				{
					PointSerialNumber = PointSerialNumber,
					TotalStationSerialNumber = TotalStationSerialNumber,
					ResultCoordinateSystem = ResultCoordinateSystem,
					Project = Project,
					CoordinateSystemDefinition = CoordinateSystemDefinition
				};
			}

			/// <summary>
			/// Joins the stored values in the order Enum.GetValues returns the kinds, each followed
			/// by a semicolon; an empty dictionary gives an empty string.
			/// </summary>
			public override string ToString()
			{
				string text = string.Empty;
				foreach(CoordinateKind coordinateType in Enum.GetValues(typeof(CoordinateKind)))
				{
					if(m_CoordValues.Contains(coordinateType))
					{
						text = text + m_CoordValues[coordinateType] + ";";
					}
				}
				return text;
			}

			/// <summary>
			/// Compares one value per side: the other data's field for its own first kind against
			/// this data's field for this data's first kind. Data of any other type is never equal.
			/// </summary>
			public override bool IsEqualTo(IEmbeddableControlEditData EditData)
			{
				if(!(EditData is CoordinateEditData coordinateEditData))
				{
					return false;
				}
				double coordinateValue = coordinateEditData.GetCoordinateValue(coordinateEditData.CoordinateType[0]);
				// This side's kind picks the tolerance: millimetre for distances and angles,
				// default for scale factors and serials, experimental for northing, easting and
				// unlisted kinds.
				switch(CoordinateType[0])
				{
				case CoordinateKind.North:
				case CoordinateKind.Easting:
					// A map-system northing or easting never compares equal, whatever the values.
					if(CoordinateSystem == CoordSystem.System_Map)
					{
						return false;
					}
					return DoubleComparer.Equals(GetCoordinateValue(CoordinateType[0]), coordinateValue, DoubleComparer.Precision.Experimental);
				default:
				{
					double coordinateValue2 = GetCoordinateValue(CoordinateType[0]);
					return DoubleComparer.Equals(coordinateValue2, coordinateValue, DoubleComparer.Precision.Experimental);
				}
				case CoordinateKind.X:
				case CoordinateKind.Y:
				case CoordinateKind.Z:
				case CoordinateKind.Elevation:
				case CoordinateKind.Azimuth:
				case CoordinateKind.Station:
				case CoordinateKind.Offset:
				case CoordinateKind.Radius:
				case CoordinateKind.Angle:
				case CoordinateKind.AlignmentStation:
				case CoordinateKind.WorkingHorizontal:
				case CoordinateKind.RelativeAngle:
					return DoubleComparer.Equals(GetCoordinateValue(CoordinateType[0]), coordinateValue, DoubleComparer.Precision.Millimeter);
				case CoordinateKind.Curvature:
				case CoordinateKind.PercentGrade:
				case CoordinateKind.HorizontalScaleFactor:
				case CoordinateKind.VerticalScaleFactor:
				case CoordinateKind.ScaleFactor:
				case CoordinateKind.CombinedScaleFactorAboveOrigin:
				case CoordinateKind.GridCombinedScaleFactor:
				case CoordinateKind.GridScaleFactor:
				case CoordinateKind.GridDistance:
				case CoordinateKind.RadiusOfSphere:
				case CoordinateKind.PointSerial:
				case CoordinateKind.TotalStationSerial:
					return DoubleComparer.Equals(GetCoordinateValue(CoordinateType[0]), coordinateValue, DoubleComparer.Precision.Default);
				// Composite kinds always count as equal, because no single field is compared.
				case CoordinateKind.XYZ:
				case CoordinateKind.ZYX:
				case CoordinateKind.AzimuthRadius:
				case CoordinateKind.StationOffsetElevation:
				case CoordinateKind.SpiralPercentGradeAlignmentStation:
				case CoordinateKind.SpiralPercentGrade:
					return true;
				}
			}

			/// <summary>
			/// The stored object is unboxed as a double, so a value of any other type throws
			/// InvalidCastException.
			/// </summary>
			public double GetCoordinateValue(CoordinateType CoordType)
			{
				if(m_CoordValues.Contains(CoordType))
				{
					return (double)m_CoordValues[CoordType];
				}
				return double.NaN;
			}

			public bool ProcessResults(ICoordinate coordinate, ICoordinateSystemDefinition csd, IProject prj)
			{
				return ProcessResults(coordinate, csd, prj, null, null);
			}

			/// <summary>
			/// With no view UCS, ResultUCS is cleared when the results are stored.
			/// </summary>
			public bool ProcessResults(double[] results, ICoordinateSystemDefinition csd, IProject prj)
			{
				return ProcessResults(results, csd, prj, null, null);
			}

			public bool ProcessResults(double[] results, ICoordinateSystemDefinition csd, IProject prj, Matrix4D viewUCS, Func<Point3D, Point3D> transformFunc)
			{
				// These checks return false before any state changes, leaving the old values in
				// place.
				if(results == null || results.Length <= 0)
				{
					return false;
				}
				if(prj == null)
				{
					return false;
				}
				if(csd == null)
				{
					return false;
				}
				// The first three values, or fewer if the array is shorter, pass through the
				// function as a point, and the caller's array is overwritten with the output.
				// Missing components enter as 0 and are not written back.
				if(transformFunc != null)
				{
					Point3D src = default(Point3D);
					if(results.Length > 0)
					{
						src.X = results[0];
					}
					if(results.Length > 1)
					{
						src.Y = results[1];
					}
					if(results.Length > 2)
					{
						src.Z = results[2];
					}
					src = transformFunc(src);
					if(results.Length > 0)
					{
						results[0] = src.X;
					}
					if(results.Length > 1)
					{
						results[1] = src.Y;
					}
					if(results.Length > 2)
					{
						results[2] = src.Z;
					}
				}
				// Both serial numbers are reset before the refill, so values from an earlier point
				// do not carry over.
				m_PointSerial = 0u;
				// At most three values are stored, keyed by the definition's kinds; with results
				// {10, 20} and a definition whose X is North and Y is Easting, only North=10 and
				// Easting=20 are added.
				CoordinateType[] comparisonArray = new CoordinateType[3] { csd.X, csd.Y, csd.Z };
				int valueCount = System.Math.Min(results.Length, comparisonArray.Length);
				m_CoordValues.Clear();
				int i = 0;
				// Goes through the setter, so a null view UCS clears the stored matrix.
				ResultUCS = viewUCS;
				m_TotalStationSerial = 0u;
				m_ResultCoordinateDefinition = csd;
				for(; i < valueCount; i++)
				{
					m_CoordValues.Add(comparisonArray[i], results[i]);
				}
				// The return value is whatever CompleteResults reports for the project.
				return CompleteResults(prj);
			}

			public bool ProcessResults(IPointLocation point, ICoordinateSystemDefinition csd, IProject prj)
			{
				return ProcessResults(point, csd, prj, null);
			}
		}
	}
}
