/*
 * Supplies the helpers that the finished surface report command uses to group model triangles and
 * order its standard settings. Two comparers place non-slope settings before slope settings and
 * otherwise keep the order of the shared standardSettings list. Triangles keep their vertex
 * indices sorted, and LineKey keeps its two indices sorted, so an edge looks the same from either
 * triangle that touches it and TrianglesMap can key triangle lists by that edge. TriangleDataList
 * turns an ordered run of vertex indices into a PolySeg through the model's vertex points. A
 * nested combo-box picker listens to model events for as long as it is alive.
 */
using GARTEBEX.ViewModel.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;

namespace GARTEBEX.UI.Commands
{
    public partial class FinishedSurfaceReportCmdUI : HighlightingCommandUI
    {
        #region Voids

        /// <summary>
        /// Comparison for List.Sort. Example with standardSettings = [A, B, C], where only A is a
        /// slope setting: (A, B) gives 1 because B is not a slope setting, and (B, C) gives -1
        /// because index 1 &lt; 2.
        /// </summary>
        private int SortStandardSettings(StandardSetting x, StandardSetting y)
        {
            StandardSetting x2 = x;
            StandardSetting y2 = y;
            // Non-slope settings always sort before slope settings; within the same group the
            // position in standardSettings decides.
            if (!x2.IsSlope && y2.IsSlope)
            {
                return -1;
            }
            if (x2.IsSlope && !y2.IsSlope)
            {
                return 1;
            }
            // FindIndex returns -1 for a setting not in standardSettings, so such settings sort before every
            // listed setting of their group.
            var index1 = standardSettings.FindIndex(current => x2 == current);
            var index2 = standardSettings.FindIndex(current => y2 == current);
            // Both indices are equal only for the same setting, or for two settings that are both
            // missing from the list, so 0 means equal rank.
            if (index1 < index2)
            {
                return -1;
            }

            return index1 > index2
                ? 1
                : 0;
        }

        /// <summary>
        /// Yields the same order as SortStandardSettings, with the IsSlope test and the index test
        /// checked in reverse order.
        /// </summary>
        private int SortStandardSettings_LengthSortSlopeTringlesfirst(
            StandardSetting x,
            StandardSetting y)
        {
            StandardSetting x2 = x;
            StandardSetting y2 = y;
            // Same ordering as SortStandardSettings: the standardSettings position is compared only when both
            // settings share the IsSlope value, and otherwise the non-slope one comes first.
            if (x2.IsSlope == y2.IsSlope)
            {
                var index1 = standardSettings.FindIndex(current => x2 == current);
                var index2 = standardSettings.FindIndex(current => y2 == current);
                if (index1 < index2)
                {
                    return -1;
                }

                return index1 > index2
                    ? 1
                    : 0;
            }

            // The IsSlope values differ here, so whichever setting is not a slope setting sorts
            // first.
            if (!x2.IsSlope)
            {
                return -1;
            }

            return 1;
        }

        #endregion

        #region Structures

        /// <summary>
        /// Pairs two int indices by value. The fields are public and mutable, and copies are
        /// independent.
        /// </summary>
        internal struct StandardSettingAndMergedAreaIndex
        {
            public int SettingIndex;
            public int MergedAreaIndex;

            public StandardSettingAndMergedAreaIndex(int settingIndex, int mergedAreaIndex)
            {
                SettingIndex = settingIndex;
                MergedAreaIndex = mergedAreaIndex;
            }
        }

        /// <summary>
        /// A station value tagged with the index of the intersection that produced it.
        /// </summary>
        private struct IntersectionPoint
        {
            public double Station;
            public int IntersectionIndex;

            public IntersectionPoint(double station, int intersectionIndex)
            {
                Station = station;
                IntersectionIndex = intersectionIndex;
            }

            /// <summary>
            /// Overwrites both fields in place, which matters when the struct is held in an array
            /// or field and not in a copy.
            /// </summary>
            public void CopyFrom(IntersectionPoint other)
            {
                Station = other.Station;
                IntersectionIndex = other.IntersectionIndex;
            }

            /// <summary>
            /// Stations within 1e-5 count as equal, so 10.000004 and 10.0 with the same index
            /// match. The index must match exactly. This is a plain method, not an override of
            /// object.Equals, so collections and == ignore it.
            /// </summary>
            public bool Equals(IntersectionPoint other) => Math.Abs(Station - other.Station) < 1.0E-05 && IntersectionIndex == other.IntersectionIndex;
        }

        /// <summary>
        /// A segment between two IntersectionPoint values, copied by value.
        /// </summary>
        private struct IntersectionLine
        {
            public IntersectionPoint From;
            public IntersectionPoint To;

            public IntersectionLine(IntersectionPoint from, IntersectionPoint to)
            {
                From = from;
                To = to;
            }
        }
        #endregion

        #region class

        /// <summary>
        /// A ComboBoxEntityPicker that keeps its selection and its exclusion list in step with
        /// entities added to the model.
        /// </summary>
        public class CustomComboBoxEntityPicker : ComboBoxEntityPicker
        {
            #region Constructors
            public CustomComboBoxEntityPicker() => SubscribeToEvents();

            /// <summary>
            /// Unsubscribes only on an explicit Dispose, not from a finalizer. _disposed makes
            /// repeated calls do nothing, and the base class is still called every time.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (!_disposed)
                {
                    if (disposing)
                    {
                        UnsubscribeFromEvents();
                    }
                    _disposed = true;
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// _hooked keeps the handler from being attached twice, since each += on the static
            /// event adds another invocation.
            /// </summary>
            private void SubscribeToEvents()
            {
                if (_hooked)
                {
                    return;
                }
                ModelEvents.EntityAdded += new EventHandler<EntityEventArgs>(OnEntityAdded);
                _hooked = true;
            }

            private void UnsubscribeFromEvents()
            {
                if (!_hooked)
                {
                    return;
                }
                // A new delegate over the same instance method compares equal to the one added
                // earlier, so this removes the subscription.
                ModelEvents.EntityAdded -= new EventHandler<EntityEventArgs>(OnEntityAdded);
                _hooked = false;
            }
            #endregion

            #region Voids

            /// <summary>
            /// Runs for every entity added anywhere the model events fire, for as long as the
            /// picker is subscribed.
            /// </summary>
            private void OnEntityAdded(object sender, EntityEventArgs e)
            {
                // Casts the event args to ProjectEventArgs to reach the project, then resolves the
                // added serial number through its Concordance.
                var entity = ((Project)((ProjectEventArgs)e).Project).Concordance.Lookup(e.EntitySerialNumber);
                // When a surface-type entity appears and no selection is in progress, the picker
                // re-selects the serial saved in _firstSerial, so the new entity does not take
                // over the choice.
                if (SurfaceTypeLists.All.Contains(entity.GetType()) && !_selecting)
                {
                    SelectBySerialNumber(_firstSerial);
                }
                // Point cloud regions are appended to the current exclusion list, so they are
                // never offered in the combo box.
                if (entity is IInternalPointCloudRegion)
                {
                    List<uint> exludedEntities = ExcludedSerials.ToList<uint>();
                    exludedEntities.Add(e.EntitySerialNumber);
                    SetExcludedEntities(exludedEntities);
                }
            }
            #endregion

            #region Fields/Properties
            private bool _disposed;
            /// <summary>
            /// True while the caller signals that a selection is under way. It suppresses the
            /// re-select in OnEntityAdded.
            /// </summary>
            private bool _selecting;
            /// <summary>
            /// Records whether OnEntityAdded is attached to ModelEvents.EntityAdded.
            /// </summary>
            private bool _hooked;
            /// <summary>
            /// The serial restored after surface entities are added. It is zero until Selecting or
            /// SetFirstSerial sets it.
            /// </summary>
            private uint _firstSerial;
            #endregion

            /// <summary>
            /// Write-only. Turning it on snapshots the serial of the current selection, if there is
            /// one. Turning it off leaves _firstSerial as it was.
            /// </summary>
            public bool Selecting
            {
                set
                {
                    _selecting = value;
                    if (value)
                    {
                        if (SelectedEntity() != null)
                        {
                            _firstSerial = ((IUnique)SelectedEntity()).SerialNumber;
                        }
                    }
                }
            }

            /// <summary>
            /// Takes the serial straight from the picker's current selection, with no null check.
            /// </summary>
            public void SetFirstSerial() => _firstSerial = SelectedSerialNumber();
        }

        /// <summary>
        /// A mesh triangle with sorted vertex indices. Each of its three edges carries a flag that
        /// says whether it can be a slope edge.
        /// </summary>
        internal class Triangle
        {
            /// <summary>
            /// -1 means no area has been assigned yet. Callers set it through the public AreaIndex
            /// setter.
            /// </summary>
            private int _areaIndex = -1;
            private int _triangleIndex;
            private int _vertexIndex0;
            private int _vertexIndex1;
            private int _vertexIndex2;
            private bool _vertices01CanBeSlopeEdge;
            private bool _vertices12CanBeSlopeEdge;
            private bool _vertices20CanBeSlopeEdge;
            private double _slopeRatio;
            private double _area;

            // constructor makes sure, that VertexIndex0 <= VertexIndex1 <= VertexIndex2
            public Triangle(
                int triangleIndex,
                int vertexIndex0,
                int vertexIndex1,
                int vertexIndex2,
                bool vertices01CanBeSlopeEdge,
                bool vertices12CanBeSlopeEdge,
                bool vertices02CanBeSlopeEdge,
                double slopeRatio,
                double area)
            {
                TriangleIndex = triangleIndex;
                // Each branch permutes the indices and moves the edge flags with them, so every
                // flag stays with the same vertex pair. Example (5, 2, 9): the first test fails
                // and 5 <= 9, giving 2, 5, 9. The 01 flag stays, the old 02 flag (pair 5-9)
                // becomes 12, and the old 12 flag (pair 2-9) becomes 20.
                if (vertexIndex0 <= vertexIndex1)
                {
                    if (vertexIndex1 <= vertexIndex2)
                    {
                        VertexIndex0 = vertexIndex0;
                        VertexIndex1 = vertexIndex1;
                        VertexIndex2 = vertexIndex2;
                        Vertices01CanBeSlopeEdge = vertices01CanBeSlopeEdge;
                        Vertices12CanBeSlopeEdge = vertices12CanBeSlopeEdge;
                        Vertices20CanBeSlopeEdge = vertices02CanBeSlopeEdge;
                    }
                    else if (vertexIndex2 <= vertexIndex0)
                    {
                        // Order v2 <= v0 <= v1. The pair v2-v0 is the old 02 edge, v0-v1 is the
                        // old 01 edge, and v1-v2 is the old 12 edge.
                        VertexIndex0 = vertexIndex2;
                        VertexIndex1 = vertexIndex0;
                        VertexIndex2 = vertexIndex1;
                        Vertices01CanBeSlopeEdge = vertices02CanBeSlopeEdge;
                        Vertices12CanBeSlopeEdge = vertices01CanBeSlopeEdge;
                        Vertices20CanBeSlopeEdge = vertices12CanBeSlopeEdge;
                    }
                    else
                    {
                        VertexIndex0 = vertexIndex0;
                        VertexIndex1 = vertexIndex2;
                        VertexIndex2 = vertexIndex1;
                        Vertices01CanBeSlopeEdge = vertices02CanBeSlopeEdge;
                        Vertices12CanBeSlopeEdge = vertices12CanBeSlopeEdge;
                        Vertices20CanBeSlopeEdge = vertices01CanBeSlopeEdge;
                    }
                }
                else if (vertexIndex0 <= vertexIndex2)
                {
                    // Order v1 < v0 <= v2. Only the first two indices swap, so 01 keeps its flag
                    // and the 02 and 12 flags trade places.
                    VertexIndex0 = vertexIndex1;
                    VertexIndex1 = vertexIndex0;
                    VertexIndex2 = vertexIndex2;
                    Vertices01CanBeSlopeEdge = vertices01CanBeSlopeEdge;
                    Vertices12CanBeSlopeEdge = vertices02CanBeSlopeEdge;
                    Vertices20CanBeSlopeEdge = vertices12CanBeSlopeEdge;
                }
                else if (vertexIndex2 <= vertexIndex1)
                {
                    VertexIndex0 = vertexIndex2;
                    VertexIndex1 = vertexIndex1;
                    VertexIndex2 = vertexIndex0;
                    Vertices01CanBeSlopeEdge = vertices12CanBeSlopeEdge;
                    Vertices12CanBeSlopeEdge = vertices01CanBeSlopeEdge;
                    Vertices20CanBeSlopeEdge = vertices02CanBeSlopeEdge;
                }
                else
                {
                    VertexIndex0 = vertexIndex1;
                    VertexIndex1 = vertexIndex2;
                    VertexIndex2 = vertexIndex0;
                    Vertices01CanBeSlopeEdge = vertices12CanBeSlopeEdge;
                    Vertices12CanBeSlopeEdge = vertices02CanBeSlopeEdge;
                    Vertices20CanBeSlopeEdge = vertices01CanBeSlopeEdge;
                }

                // Stored as given. Its sign is ignored wherever IsSlope reads it.
                SlopeRatio = slopeRatio;
                Area = area;
            }

            public int AreaIndex
            {
                get => _areaIndex;
                set => _areaIndex = value;
            }

            public int TriangleIndex
            {
                get => _triangleIndex;
                private set => _triangleIndex = value;
            }

            public int VertexIndex0
            {
                get => _vertexIndex0;
                private set => _vertexIndex0 = value;
            }

            public int VertexIndex1
            {
                get => _vertexIndex1;
                private set => _vertexIndex1 = value;
            }

            public int VertexIndex2
            {
                get => _vertexIndex2;
                private set => _vertexIndex2 = value;
            }

            public bool Vertices01CanBeSlopeEdge
            {
                get => _vertices01CanBeSlopeEdge;
                private set => _vertices01CanBeSlopeEdge = value;
            }

            public bool Vertices12CanBeSlopeEdge
            {
                get => _vertices12CanBeSlopeEdge;
                private set => _vertices12CanBeSlopeEdge = value;
            }

            public bool Vertices20CanBeSlopeEdge
            {
                get => _vertices20CanBeSlopeEdge;
                private set => _vertices20CanBeSlopeEdge = value;
            }

            public double SlopeRatio
            {
                get => _slopeRatio;
                private set => _slopeRatio = value;
            }

            public double Area
            {
                get => _area;
                private set => _area = value;
            }

            /// <summary>
            /// A triangle counts as slope only when the absolute slope ratio lies between about
            /// 1e-5 and 10, with both bounds inclusive. Flat triangles and very steep ones both
            /// fall outside that range.
            /// </summary>
            public bool IsSlope
            {
                get
                {
                    var slopeRatio = Math.Abs(SlopeRatio);
                    return 9.9999997473787516E-06 <= slopeRatio && slopeRatio <= 10.0;
                }
            }

            /// <summary>
            /// Tests whether the normalized edge is one of the pairs (0,1), (0,2) or (1,2). Both
            /// sides are sorted, so the key's smaller index must match the triangle's smaller
            /// vertex of that pair.
            /// </summary>
            public bool Has(LineKey lineKey)
            {
                // Quick rejections: the key starts above the triangle's largest vertex, or ends
                // below its smallest.
                if (lineKey.VertexIndex0 > VertexIndex2)
                {
                    return false;
                }
                if (lineKey.VertexIndex1 < VertexIndex0)
                {
                    return false;
                }
                // Covers edges 0-1 and 0-2. The return below covers edge 1-2.
                if (VertexIndex0 == lineKey.VertexIndex0
                    && (VertexIndex1 == lineKey.VertexIndex1 || VertexIndex2 == lineKey.VertexIndex1))
                {
                    return true;
                }
                return VertexIndex1 == lineKey.VertexIndex0 && VertexIndex2 == lineKey.VertexIndex1;
            }

            /// <summary>
            /// True when two of this triangle's vertex indices also appear in the other triangle,
            /// which means they share an edge. A duplicate of the same triangle also returns true.
            /// </summary>
            public bool HasSharedLine(Triangle triangle)
            {
                // The other triangle's smallest vertex is above this triangle's largest, so they
                // share no vertex at all.
                if (triangle.VertexIndex0 > VertexIndex2)
                {
                    return false;
                }
                // The other triangle's two smallest vertices are both below this triangle's
                // smallest, so at most one vertex can be shared.
                if (triangle.VertexIndex1 < VertexIndex0)
                {
                    return false;
                }
                // Because both triples are sorted, a shared pair keeps its order in both. The
                // checks pair this triangle's edges that start at vertex 0 or 1 with the other
                // triangle's edges in the same way.
                if (VertexIndex0 == triangle.VertexIndex0
                    && (VertexIndex1 == triangle.VertexIndex1
                        || VertexIndex1 == triangle.VertexIndex2
                        || VertexIndex2 == triangle.VertexIndex1
                        || VertexIndex2 == triangle.VertexIndex2))
                {
                    return true;
                }
                if (VertexIndex0 == triangle.VertexIndex1
                    && (VertexIndex1 == triangle.VertexIndex2 || VertexIndex2 == triangle.VertexIndex2))
                {
                    return true;
                }

                return VertexIndex1 == triangle.VertexIndex0 && (VertexIndex2 == triangle.VertexIndex1 || VertexIndex2 == triangle.VertexIndex2)
                    ? true
                    : VertexIndex1 == triangle.VertexIndex1 && VertexIndex2 == triangle.VertexIndex2;
            }
        }

        /// <summary>
        /// A named list of triangles, used as the value type of TrianglesMap.
        /// </summary>
        internal class TriangleList : List<Triangle>
        {
        }

        /// <summary>
        /// An undirected edge key. Storing the smaller index first makes (7, 3) and (3, 7) the same
        /// value, and default struct equality compares both fields.
        /// </summary>
        internal struct LineKey
        {
            public int VertexIndex0;
            public int VertexIndex1;

            /// <summary>
            /// Equal inputs are kept as they are, so a key can have VertexIndex0 == VertexIndex1.
            /// </summary>
            public LineKey(int vertexIndex0, int vertexIndex1)
            {
                if (vertexIndex0 > vertexIndex1)
                {
                    VertexIndex0 = vertexIndex1;
                    VertexIndex1 = vertexIndex0;
                }
                else
                {
                    VertexIndex0 = vertexIndex0;
                    VertexIndex1 = vertexIndex1;
                }
            }

            /// <summary>
            /// Returns the other endpoint of the edge. Example: for key (3, 7), 3 gives 7, 7 gives
            /// 3, and any other index gives -1.
            /// </summary>
            public int GetOppositeSide(int vertexIndex)
            {
                if (vertexIndex == VertexIndex0)
                {
                    return VertexIndex1;
                }
                return vertexIndex == VertexIndex1 ? VertexIndex0 : -1;
            }
        }

        /// <summary>
        /// Maps each edge to the triangles that contain it, relying on LineKey normalization so
        /// that both triangles beside an edge land in the same entry.
        /// </summary>
        internal class TrianglesMap : Dictionary<LineKey, TriangleList>
        {
        }

        internal partial class TriangleDataList : List<int>
        {
            /// <summary>
            /// Resolves each stored vertex index through the model in list order and adds all the
            /// points as one run, so the list order sets the boundary's direction.
            /// </summary>
            public PolySeg CreateBoundaryPolyseg(Model3D model)
            {
                var point3DList = new List<Point3D>();
                foreach (var vertexIndex in this)
                {
                    point3DList.Add(model.GetVertexPoint(vertexIndex));
                }

                var boundaryPolyseg = new PolySeg();
                boundaryPolyseg.Add(point3DList.ToArray());
                return boundaryPolyseg;
            }

            /// <summary>
            /// Builds the same point run as CreateBoundaryPolyseg and returns the PolySeg's
            /// orientation test for it.
            /// </summary>
            private bool IsClockWise(Model3D model)
            {
                var point3DList = new List<Point3D>();
                foreach (var vertexIndex in this)
                {
                    point3DList.Add(model.GetVertexPoint(vertexIndex));
                }

                var boundaryPolyseg = new PolySeg();
                boundaryPolyseg.Add(point3DList.ToArray());
                return boundaryPolyseg.IsClockWise();
            }
        }
        #endregion
    }
}
