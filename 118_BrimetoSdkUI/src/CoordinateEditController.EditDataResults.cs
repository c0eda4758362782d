/*
 * Turns a picked point location into a table of coordinate values keyed by coordinate type, fills
 * in the matching grid or geodetic values, and reports whether the values the edit data needs are
 * present. ProcessResults resets shared state (m_CoordValues, the result definition, the UCS and
 * the serials) and fills the table in one of two ways: from a Point's stored positions, or from a
 * location's raw position mapped through the csd axis types. It then calls CompleteResults.
 * CompleteResults picks one of three coordinate pairs, converts it through ConvertCoordinate, and
 * writes the results back through SetGridValues or SetGeodeticValues, which overwrite existing
 * entries. A HybridDictionary subclass adds a Northing accessor that reads 0 when the entry is
 * absent.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Drawing;
using Brimeto.Vce.Interfaces.EmbeddableControl;
using Brimeto.Vce.Interfaces.EmbeddableControl.DrawingAdapter;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Sdk.Interfaces;
using GeoMatrix4D = Brimeto.Vce.Geometry.Matrix4D;
using Point = Brimeto.Vce.Coordinates.Point;
using ICoordinate = Brimeto.Vce.Coordinates.ICoordinate;
using IComponent = Brimeto.Vce.Coordinates.IComponent;
using UnitsCoordinateType = Brimeto.Vce.Interfaces.Units.CoordinateType;

namespace Brimeto.Sdk.UI
{
    public partial class CoordinateEditController : ICustomControl, ICoordinateEditControl, IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput, IUseVisualSnaps, IEmbeddableAutoTabControl, IAllowMouseInput, ISupportAnchorPointInput, ISupportCoordinateMouseInput, ISupportTextBoxInput, ISupportMouseInput, IEmbeddableControl, IValueChangedBySnapFeedbackEventHandler, ICoordinateEditControlInternal
    {
        public partial class CoordinateEditData : EmbeddableControlEditDataBase
        {
            /// <summary>
            /// Has the same parameters and return as ConvertCoordinate, so an instance held in
            /// m_ConvertCoordinate can take over every conversion this class makes.
            /// </summary>
            public delegate IResultCoordinate ConvertCoordinateDelegate(ICoordinate source, CoordType outType, IProject prj);

            #region Methods

            /// <summary>
            /// Rebuilds m_CoordValues for a new location and returns true only when CompleteResults
            /// finds the required coordinate types filled. A false result can mean a null project,
            /// a location with no usable position, or values that do not cover the required types.
            /// </summary>
            public bool ProcessResults(IPointLocation point, ICoordinateSystemDefinition csd, IProject prj, GeoMatrix4D ucs)
            {
                // A null project returns before any state is touched, so the previous results and
                // serials stay as they were.
                if (prj == null)
                {
                    return false;
                }
                // The table is cleared before the no-position check below, so a location whose
                // coordinates are all NaN leaves the table empty rather than holding the previous
                // point's values.
                m_CoordValues.Clear();
                m_ResultCoordinateDefinition = csd;
                ResultUCS = ucs;
                // Both serials are zeroed here, so only a location implementing IName gets a point
                // serial, and the total station serial stays 0 on every path through this method.
                m_PointSerial = 0;
                m_TotalStationSerial = 0;

                // Point instances skip the NaN check and the csd axis mapping. Their stored
                // positions are read directly, and ucs is handed on for the per-component
                // transform.
                if (point is Point)
                {
                    this.LoadPointCoordinates((Point)point, prj, ucs);
                    return this.CompleteResults(prj);
                }

                IName name = point as IName;

                if (name != null)
                {
                    m_PointSerial = ((ISnapIn)point).SerialNumber;
                }
                // In case there is no coordinates 

                if ((double.IsNaN(point.Position.X) &&
                    double.IsNaN(point.Position.Y) &&
                    double.IsNaN(point.Position.Z)))
                {
                    // Fails only when all three components are NaN. A position with one or two NaN
                    // components goes on, and the loop below skips just those axes.
                    return false;
                }

                Point3D position = new Point3D(point.Position.X, point.Position.Y, point.Position.Z);

                if (m_ResultUCS != null)
                {
                    // TransformPoints works on a sequence, so the single position is wrapped in a
                    // list and the first transformed point is taken back.
                    List<Point3D> points = new List<Point3D> { position };
                    points = m_ResultUCS.TransformPoints(points).ToList();
                    position = points[0];
                }

                UnitsCoordinateType[] types = new UnitsCoordinateType[]
                {
                    csd.X, csd.Y, csd.Z
                };
                // types always holds three entries here, so the loop visits the csd X, Y and Z
                // definitions once each.
                int ct = Math.Min(3, types.Length);

                for (int j = 0; j < ct; ++j)
                {
                    // Each type is placed by its category, not by its slot in csd:
                    // Station/Easting-like types take position.X, Offset/Northing-like take
                    // position.Y, height-like take position.Z. For example, csd X=Station,
                    // Y=Offset, Z=Elevation with position (1200, -3.5, 45) gives {Station:1200,
                    // Offset:-3.5, Elevation:45}. With csd X=Northing, the Northing entry still
                    // takes position.Y. Types outside these cases, such as Unknown, add nothing.
                    switch (types[j])
                    {
                        case UnitsCoordinateType.Station:
                        case UnitsCoordinateType.Easting:
                        case UnitsCoordinateType.GeodeticLongitude:
                        case UnitsCoordinateType.LocalLongitude:
                        case UnitsCoordinateType.LocalEasting:
                            if (double.IsNaN(position.X))
                            {
                                // Inside a switch, continue moves to the next axis, so a NaN
                                // component leaves no entry for its type instead of storing NaN.
                                continue;
                            }
                            // HybridDictionary.Add throws ArgumentException on an existing key, so
                            // two csd slots naming the same type would fail on the second Add.
                            m_CoordValues.Add(types[j], position.X);
                            break;
                        case UnitsCoordinateType.Offset:
                        case UnitsCoordinateType.Northing:
                        case UnitsCoordinateType.GeodeticLatitude:
                        case UnitsCoordinateType.LocalLatitude:
                        case UnitsCoordinateType.LocalNorthing:
                        case UnitsCoordinateType.Distance:
                            if (double.IsNaN(position.Y))
                            {
                                continue;
                            }
                            m_CoordValues.Add(types[j], position.Y);
                            break;
                        case UnitsCoordinateType.Elevation:
                        case UnitsCoordinateType.GeodeticEllipsoidalHeight:
                        case UnitsCoordinateType.LocalEllipsoidalHeight:
                        case UnitsCoordinateType.LocalElevation:
                        case UnitsCoordinateType.VerticalOffset:
                            if (double.IsNaN(position.Z))
                            {
                                continue;
                            }
                            m_CoordValues.Add(types[j], position.Z);
                            break;
                    }
                }

                return this.CompleteResults(prj);
            }
            
            /// <summary>
            /// Derives the missing representation from whichever pair was entered, then checks the
            /// table against the required types. The pairs are tried in a fixed order:
            /// easting/northing first, then station/offset, then latitude/longitude. Only the first
            /// pair found is converted.
            /// </summary>
            private bool CompleteResults(IProject project)
            {
                // With zero or one value there is no horizontal pair to convert, so the method
                // goes straight to the completeness check.
                if (m_CoordValues.Count > 1)
                {
                    if (m_CoordValues.Contains(UnitsCoordinateType.Easting) && m_CoordValues.Contains(UnitsCoordinateType.Northing))
                    {
                        // local or global
                        double elevation = 0.0;
                        // A missing elevation or ellipsoidal height is passed to the conversion as
                        // 0.0 rather than left out.
                        if (m_CoordValues.Contains(UnitsCoordinateType.Elevation))
                        {
                            elevation = (double)m_CoordValues[UnitsCoordinateType.Elevation];
                        }
                        double ellipsoidalHeight = 0.0;
                        if (m_CoordValues.Contains(UnitsCoordinateType.GeodeticEllipsoidalHeight))
                        {
                            ellipsoidalHeight = (double)m_CoordValues[UnitsCoordinateType.GeodeticEllipsoidalHeight];
                        }
                        // KeyedIn takes northing before easting. The point is tagged as Grid with
                        // maximum quality on every component.
                        var keyedIn = new KeyedIn(CoordSystem.Grid, (double)m_CoordValues[UnitsCoordinateType.Northing], (double)m_CoordValues[UnitsCoordinateType.Easting], CoordQuality.Maximum, elevation, CoordQuality.Maximum, ellipsoidalHeight, CoordQuality.Maximum, EnabledStatus.Disabled, DateTime.Now);
                        // The geodetic result is global only when the edit data's system is
                        // Global. Any other system converts to local latitude/longitude/height.
                        CoordType type = (m_CoordinateSystem == CoordSystem.Global) ? CoordType.LLHGlobal : CoordType.LLHLocal;
                        this.SetGeodeticValues(this.ConvertCoordinate(keyedIn, type, project));
                    }
                    else if (m_CoordValues.Contains(UnitsCoordinateType.Station) && m_CoordValues.Contains(UnitsCoordinateType.Offset))
                    {
                        double elevation = 0.0;
                        if (m_CoordValues.Contains(UnitsCoordinateType.Elevation))
                        {
                            elevation = (double)m_CoordValues[UnitsCoordinateType.Elevation];
                        }
                        double[] stationOffsetElevation = new double[]
                        {
                            (double)m_CoordValues[UnitsCoordinateType.Station], (double)m_CoordValues[UnitsCoordinateType.Offset], elevation
                        };
                        // Station, offset and elevation are resolved against the project into a
                        // full coordinate. A null result adds nothing, and the completeness check
                        // then decides on the station/offset entries alone.
                        IResultCoordinate resultCoordinate = CoordinateEditController.ResolveResultCoordinate(stationOffsetElevation, project);
                        if (resultCoordinate != null)
                        {
                            this.SetGridValues(this.ConvertCoordinate(resultCoordinate, CoordType.GridNEE, project));
                            // When the system is Global, the resolved coordinate is used as it
                            // stands for the geodetic values. Otherwise it is first converted to
                            // local latitude/longitude.
                            if (m_CoordinateSystem != CoordSystem.Global)
                            {
                                resultCoordinate = this.ConvertCoordinate(resultCoordinate, CoordType.LLLocal, project);
                            }
                            this.SetGeodeticValues(resultCoordinate);
                        }
                    }
                    else if (m_CoordValues.Contains(UnitsCoordinateType.GeodeticLatitude) && m_CoordValues.Contains(UnitsCoordinateType.GeodeticLongitude) && m_CoordinateSystem != CoordSystem.Grid)
                    {
                        // This branch runs only when the system is not Grid, so a Grid-system edit
                        // with only latitude/longitude entered gets no derived grid values.
                        double elevation = 0.0;
                        if (m_CoordValues.Contains(UnitsCoordinateType.Elevation))
                        {
                            elevation = (double)m_CoordValues[UnitsCoordinateType.Elevation];
                        }
                        double ellipsoidalHeight = 0.0;
                        if (m_CoordValues.Contains(UnitsCoordinateType.GeodeticEllipsoidalHeight))
                        {
                            ellipsoidalHeight = (double)m_CoordValues[UnitsCoordinateType.GeodeticEllipsoidalHeight];
                        }
                        var keyedIn = new KeyedIn(this.m_CoordinateSystem, (double)m_CoordValues[UnitsCoordinateType.GeodeticLatitude], (double)m_CoordValues[UnitsCoordinateType.GeodeticLongitude], CoordQuality.Maximum, elevation, CoordQuality.Maximum, ellipsoidalHeight, CoordQuality.Maximum, EnabledStatus.Disabled, DateTime.Now);
                        this.ConvertCoordinate(keyedIn, CoordType.GridNEEHlocal, project);
                        // The keyed-in latitude/longitude is converted to local grid
                        // northing/easting/elevation/height, which overwrites any grid entries
                        // already in the table.
                        this.SetGridValues(this.ConvertCoordinate(keyedIn, CoordType.GridNEEHlocal, project));
                    }
                }

                UnitsCoordinateType[] coordinateType;
                // An Unknown first required type means "use the result definition": its X and Y
                // types become the required pair.
                if (this.m_CoordinateType[0] == UnitsCoordinateType.Unknown)
                {
                    // Elevation-only input counts as complete. For example, with definition
                    // Z=Elevation and a table of just {Elevation:45}, the method returns true
                    // without needing X or Y.
                    if (m_CoordValues.Count == 1 && m_CoordValues.Contains(this.m_ResultCoordinateDefinition.Z))
                    {
                        return true;
                    }
                    coordinateType = new UnitsCoordinateType[]
                    {
                        this.m_ResultCoordinateDefinition.X, this.m_ResultCoordinateDefinition.Y
                    };
                }
                else
                {
                    // The required types are copied, so the checks below never alias
                    // m_CoordinateType. Reading index 0 above already means the array has at least
                    // one entry.
                    coordinateType = new UnitsCoordinateType[m_CoordinateType.Length];
                    System.Array.Copy(m_CoordinateType, coordinateType, coordinateType.Length);
                }
                
                // A single required type needs only its own entry. With two or more, only the
                // first two are checked and any later entries are ignored.
                if (coordinateType.Length == 1)
                {
                    if (m_CoordValues.Contains(coordinateType[0]))
                    {
                        return true;
                    }
                }
                else if (coordinateType.Length >= 2 && m_CoordValues.Contains(coordinateType[0]) && m_CoordValues.Contains(coordinateType[1]))
                {
                    return true;
                }
                return false;
            }
            
            /// <summary>
            /// Copies a grid coordinate into the table: horizontal component 0 becomes Northing and
            /// component 1 becomes Easting. The vertical and ellipsoidal components go to Elevation
            /// and GeodeticEllipsoidalHeight. Components the coordinate lacks leave their entries
            /// untouched, and a null coordinate, such as a failed conversion, changes nothing.
            /// </summary>
            private void SetGridValues(ICoordinate coordinate)
            {
                if (coordinate == null)
                {
                    return;
                }
                if (coordinate.HasComponent(CoordComponentType.Horizontal))
                {
                    IComponent component = coordinate.GetComponent(CoordComponentType.Horizontal);
                    // Each existing key is removed before Add, because Add would throw on a
                    // duplicate. The effect is an overwrite of the value set by ProcessResults.
                    if (m_CoordValues.Contains(UnitsCoordinateType.Northing))
                    {
                        m_CoordValues.Remove(UnitsCoordinateType.Northing);
                    }
                    m_CoordValues.Add(UnitsCoordinateType.Northing, component[0]);
                    if (m_CoordValues.Contains(UnitsCoordinateType.Easting))
                    {
                        m_CoordValues.Remove(UnitsCoordinateType.Easting);
                    }
                    m_CoordValues.Add(UnitsCoordinateType.Easting, component[1]);
                }
                if (coordinate.HasComponent(CoordComponentType.Vertical))
                {
                    IComponent component2 = coordinate.GetComponent(CoordComponentType.Vertical);
                    if (m_CoordValues.Contains(UnitsCoordinateType.Elevation))
                    {
                        m_CoordValues.Remove(UnitsCoordinateType.Elevation);
                    }
                    m_CoordValues.Add(UnitsCoordinateType.Elevation, component2[0]);
                }
                if (coordinate.HasComponent(CoordComponentType.Ellipsoidal))
                {
                    IComponent component3 = coordinate.GetComponent(CoordComponentType.Ellipsoidal);
                    if (m_CoordValues.Contains(UnitsCoordinateType.GeodeticEllipsoidalHeight))
                    {
                        m_CoordValues.Remove(UnitsCoordinateType.GeodeticEllipsoidalHeight);
                    }
                    m_CoordValues.Add(UnitsCoordinateType.GeodeticEllipsoidalHeight, component3[0]);
                }
            }
            
            /// <summary>
            /// Geodetic counterpart of SetGridValues: horizontal component 0 becomes
            /// GeodeticLatitude and component 1 becomes GeodeticLongitude. Vertical and ellipsoidal
            /// heights are written the same way, each existing entry replaced and a null coordinate
            /// ignored.
            /// </summary>
            private void SetGeodeticValues(ICoordinate coordinate)
            {
                if (coordinate == null)
                {
                    return;
                }
                if (coordinate.HasComponent(CoordComponentType.Horizontal))
                {
                    IComponent component = coordinate.GetComponent(CoordComponentType.Horizontal);
                    if (m_CoordValues.Contains(UnitsCoordinateType.GeodeticLatitude))
                    {
                        m_CoordValues.Remove(UnitsCoordinateType.GeodeticLatitude);
                    }
                    m_CoordValues.Add(UnitsCoordinateType.GeodeticLatitude, component[0]);
                    if (m_CoordValues.Contains(UnitsCoordinateType.GeodeticLongitude))
                    {
                        m_CoordValues.Remove(UnitsCoordinateType.GeodeticLongitude);
                    }
                    m_CoordValues.Add(UnitsCoordinateType.GeodeticLongitude, component[1]);
                }
                if (coordinate.HasComponent(CoordComponentType.Vertical))
                {
                    IComponent component2 = coordinate.GetComponent(CoordComponentType.Vertical);
                    if (m_CoordValues.Contains(UnitsCoordinateType.Elevation))
                    {
                        m_CoordValues.Remove(UnitsCoordinateType.Elevation);
                    }
                    m_CoordValues.Add(UnitsCoordinateType.Elevation, component2[0]);
                }
                if (coordinate.HasComponent(CoordComponentType.Ellipsoidal))
                {
                    IComponent component3 = coordinate.GetComponent(CoordComponentType.Ellipsoidal);
                    if (m_CoordValues.Contains(UnitsCoordinateType.GeodeticEllipsoidalHeight))
                    {
                        m_CoordValues.Remove(UnitsCoordinateType.GeodeticEllipsoidalHeight);
                    }
                    m_CoordValues.Add(UnitsCoordinateType.GeodeticEllipsoidalHeight, component3[0]);
                }
            }

            /// <summary>
            /// Loads the point's stored positions with no UCS, so the values are taken as stored.
            /// </summary>
            private void LoadPointCoordinates(Point point, IProject project)
            {
                this.LoadPointCoordinates(point, project, null);
            }

            /// <summary>
            /// Passes null project and ucs, so the values are added without any inverse UCS
            /// transform.
            /// </summary>
            private bool AddPositionValues(Point point, CoordType coordType)
            {
                return this.AddPositionValues(point, coordType, null, null);
            }

            /// <summary>
            /// Reads one stored position of the point and adds its components to the table. It
            /// returns true if the position had any horizontal or height component. Only GridNEE
            /// and the two LLH types are handled; any other type adds nothing and returns false.
            /// </summary>
            private bool AddPositionValues(Point point, CoordType coordType, IProject project, GeoMatrix4D ucs)
            {
                bool valuesAdded = false;
                if (coordType == CoordType.GridNEE)
                {
                    ICoordinate position = point.GetPosition(coordType);
                    if (position != null)
                    {
                        // Components are packed into a Point3D (X=easting, Y=northing,
                        // Z=elevation) so the inverse UCS can move all three together. An absent
                        // component stays 0.0 during the transform but is never written to the
                        // table.
                        Point3D n = new Point3D(0.0, 0.0, 0.0);
                        if (position.HasElevation)
                        {
                            IComponent vertical = position.GetComponent(CoordComponentType.Vertical);
                            n.Z = vertical[0];
                            valuesAdded = true;
                        }
                        if (position.HasHorizontal)
                        {
                            IComponent horizontal = position.GetComponent(CoordComponentType.Horizontal);
                            // Horizontal component 0 is northing and component 1 is easting, which
                            // is why Y and X are filled in this order.
                            n.X = horizontal[1];
                            n.Y = horizontal[0];
                            valuesAdded = true;
                        }
                        // The position is mapped through the inverse of ucs, which undoes the
                        // transform that ProcessResults applies forward to raw location positions.
                        if (ucs != null)
                        {
                            n = GeoMatrix4D.Inverse(ucs).TransformPoint(n);
                        }
                        if (position.HasElevation)
                        {
                            // Add throws if the key already exists, so this expects a table
                            // without these entries, such as the one ProcessResults has just
                            // cleared.
                            m_CoordValues.Add(UnitsCoordinateType.Elevation, n.Z);
                        }
                        if (position.HasHorizontal)
                        {
                            m_CoordValues.Add(UnitsCoordinateType.Northing, n.Y);
                            m_CoordValues.Add(UnitsCoordinateType.Easting, n.X);
                        }
                    }
                }
                else if (coordType == CoordType.LLHLocal || coordType == CoordType.LLHGlobal)
                {
                    ICoordinate geodeticPosition = point.GetPosition(coordType);
                    if (geodeticPosition != null)
                    {
                        Point3D n = new Point3D(0.0, 0.0, 0.0);
                        // Geodetic layout: X holds longitude, Y holds latitude and Z holds
                        // ellipsoidal height. The same inverse UCS is then applied to these
                        // values.
                        if (geodeticPosition.HasEllipsHeight)
                        {
                            IComponent ellipsoidal = geodeticPosition.GetComponent(CoordComponentType.Ellipsoidal);
                            n.Z = ellipsoidal[0];
                            valuesAdded = true;
                        }
                        if (geodeticPosition.HasHorizontal)
                        {
                            IComponent geodeticHorizontal = geodeticPosition.GetComponent(CoordComponentType.Horizontal);
                            n.Y = geodeticHorizontal[0];
                            n.X = geodeticHorizontal[1];
                            valuesAdded = true;
                        }
                        if (ucs != null)
                        {
                            n = GeoMatrix4D.Inverse(ucs).TransformPoint(n);
                        }
                        if (geodeticPosition.HasEllipsHeight)
                        {
                            m_CoordValues.Add(UnitsCoordinateType.GeodeticEllipsoidalHeight, n.Z);
                        }
                        if (geodeticPosition.HasHorizontal)
                        {
                            m_CoordValues.Add(UnitsCoordinateType.GeodeticLatitude, n.Y);
                            m_CoordValues.Add(UnitsCoordinateType.GeodeticLongitude, n.X);
                        }
                    }
                }
                // true means at least one component was present, even if that was only a height.
                return valuesAdded;
            }

            /// <summary>
            /// A conversion delegate held in m_ConvertCoordinate, when set, replaces the built-in static conversion.
            /// </summary>
            private IResultCoordinate ConvertCoordinate(ICoordinate coordinate, CoordType coordType, IProject project)
            {
                // Callers pass the result straight to SetGridValues or SetGeodeticValues, which
                // ignore a null result, so a conversion that returns null just adds no values.
                if (m_ConvertCoordinate == null)
                {
                    return CoordinateEditController.Convert_Coordinate(coordinate, coordType, project);
                }
                return m_ConvertCoordinate(coordinate, coordType, project);
            }
            #endregion Methods

        }

        /// <summary>
        /// Class used for storing the result coordinate.
        /// </summary>
        public partial class CoordValuesHybridDictionary : HybridDictionary
        {
            #region Constructors

            public CoordValuesHybridDictionary() { }

            #endregion Constructors

            #region Overrides

            /// <summary>
            /// Hashing defers to the base implementation, so equal hashes follow HybridDictionary's
            /// own rules.
            /// </summary>
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            #endregion Overrides

            #region Properties

            /// <summary>
            /// Reads the Northing entry as a boxed double. An absent entry reads as 0.0, so a real
            /// zero northing and no northing look the same to callers.
            /// </summary>
            public double Northing
            {
                get
                {
                    if (Contains(UnitsCoordinateType.Northing))
                        return (double)base[UnitsCoordinateType.Northing];
                    else
                        return 0.0;
                }
            }

            #endregion
        }
    }
}
