// 027's own project cleaner, which the project-cleanup dialog drives step by step: each step removes or mends one kind
// of faulty or unused data of the project (or of the selection the dialog hands it) and returns how many it removed or
// changed. Lines are the CAD lines, polylines the CAD polylines; the stand-in's texts and entities name no text or
// dimension style, so those two steps keep every style. Flattening sets the elevation of points outside the range given
// to zero (a choice).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Takeoff.UI
{
    internal class ProjectCleaner
    {
        private readonly Project m_project;
        private readonly WorldView m_worldView;
        private readonly List<uint> m_joinList = new List<uint>();

        public ProjectCleaner(Project project, WorldView worldView)
        {
            m_project = project;
            m_worldView = worldView;
        }

        /// <summary>Set to stop the step under way (and those after it).</summary>
        public bool Cancel { get; set; }

        /// <summary>The name of the step under way.</summary>
        public string Name { get; set; }

        /// <summary>The polylines the last join made.</summary>
        public IEnumerable<uint> JoinList => m_joinList;

        public uint RemoveUnusedBlocks()
        {
            var used = new HashSet<uint>(AllEntities().OfType<BlockReference>().Select(b => b.BlockDefinition));
            return RemoveUnused(MandatoryContainers.BlockCollection, e => e is BlockView && !used.Contains(e.SerialNumber));
        }

        public uint RemoveUnusedLineStyles()
        {
            var used = new HashSet<uint>(AllEntities().OfType<ViewableEntity>().Select(v => v.LineStyle));
            return RemoveUnused(MandatoryContainers.LineStyles, e => e is ProjectLineStyle && !used.Contains(e.SerialNumber));
        }

        public uint RemoveUnusedDimensionStyles() => 0;

        public uint RemoveUnusedTextStyles() => 0;

        public uint RemoveUnusedLayers()
        {
            var used = new HashSet<uint>(AllEntities().OfType<ViewableEntity>().Select(v => v.Layer));
            uint defaultLayer = unchecked((uint)InvariantComponentIds.DefaultLayer);
            return RemoveUnused(MandatoryContainers.Layers, e => e is Layer && e.SerialNumber != defaultLayer && !used.Contains(e.SerialNumber));
        }

        public uint RemoveZeroLengthLines(ICollectionOfEntities entities, double tolerance)
        {
            return Erase(entities, e =>
                (e is Line line && Point3D.Distance(line.StartPoint, line.EndPoint) <= tolerance)
                || (e is PolyLine polyline && polyline.Nodes.All(n => Distance(n, polyline.Nodes[0]) <= tolerance)));
        }

        public uint RemoveDuplicateLines(ICollectionOfEntities entities)
        {
            var seen = new List<Line>();
            return Erase(entities, e =>
            {
                if (!(e is Line line))
                    return false;
                if (seen.Any(s => (s.StartPoint == line.StartPoint && s.EndPoint == line.EndPoint) || (s.StartPoint == line.EndPoint && s.EndPoint == line.StartPoint)))
                    return true;
                seen.Add(line);
                return false;
            });
        }

        public uint RemoveOverlappingPolylineLoops(ICollectionOfEntities entities)
        {
            var seen = new List<HashSet<Point3D>>();
            return Erase(entities, e =>
            {
                if (!(e is PolyLine polyline) || polyline.Nodes.Count < 4 || Distance(polyline.Nodes[0], polyline.Nodes[polyline.Nodes.Count - 1]) > 0)
                    return false;
                var loop = new HashSet<Point3D>(polyline.Nodes.Select(n => new Point3D(n.X, n.Y, n.Z)));
                if (seen.Any(s => s.SetEquals(loop)))
                    return true;
                seen.Add(loop);
                return false;
            });
        }

        public uint EraseBlankTextEntities(ICollectionOfEntities entities)
            => Erase(entities, e => (e is TextEntity t && string.IsNullOrWhiteSpace(t.TextString)) || (e is Text text && string.IsNullOrWhiteSpace(text.TextString)));

        public uint EraseHatchEntities(ICollectionOfEntities entities) => Erase(entities, e => e is Hatch);

        /// <summary>Drops the polyline nodes that lie within the tolerance of the line joining their neighbours (with
        /// arcs kept, nodes that start an arc stay); returns how many polylines lost nodes.</summary>
        public uint ReducePolylineVertices(ICollectionOfEntities entities, double tolerance, bool preserveArcs, ref uint verticesRemoved)
        {
            uint reduced = 0;
            foreach (var polyline in Members(entities).OfType<PolyLine>())
            {
                if (Cancel)
                    break;
                int before = polyline.Nodes.Count;
                for (int i = 1; i < polyline.Nodes.Count - 1;)
                {
                    var a = polyline.Nodes[i - 1];
                    var b = polyline.Nodes[i];
                    var c = polyline.Nodes[i + 1];
                    bool arc = b.Bulge != 0 || a.Bulge != 0;
                    if ((!preserveArcs || !arc) && OffsetFromChord(a, b, c) <= tolerance)
                        polyline.Nodes.RemoveAt(i);
                    else
                        i++;
                }
                if (polyline.Nodes.Count < before)
                {
                    reduced++;
                    verticesRemoved += (uint)(before - polyline.Nodes.Count);
                }
            }
            return reduced;
        }

        /// <summary>The lowest and highest elevation of the entities' points; false when they have none.</summary>
        public bool GetElevationRange(ICollectionOfEntities entities, out double minimum, out double maximum)
        {
            minimum = double.MaxValue;
            maximum = double.MinValue;
            foreach (double z in Members(entities).SelectMany(Elevations))
            {
                if (Cancel)
                    break;
                minimum = Math.Min(minimum, z);
                maximum = Math.Max(maximum, z);
            }
            return minimum <= maximum;
        }

        /// <summary>Sets the points whose elevation lies outside the range to zero; returns how many moved.</summary>
        public uint SetElevation(ICollectionOfEntities entities, double minimum, double maximum, bool allObjects)
        {
            uint moved = 0;
            Func<double, double> flatten = z =>
            {
                if (z >= minimum && z <= maximum)
                    return z;
                moved++;
                return 0;
            };
            foreach (var e in Members(entities))
            {
                if (Cancel)
                    break;
                if (e is Line line)
                {
                    line.StartPoint = new Point3D(line.StartPoint.X, line.StartPoint.Y, flatten(line.StartPoint.Z));
                    line.EndPoint = new Point3D(line.EndPoint.X, line.EndPoint.Y, flatten(line.EndPoint.Z));
                }
                else if (e is PolyLine polyline)
                    foreach (var node in polyline.Nodes)
                        node.Z = flatten(node.Z);
                else if (e is Brimeto.Vce.Coordinates.Point point && !point.Position.IsUndefined)
                    point.Position = new Point3D(point.Position.X, point.Position.Y, flatten(point.Position.Z));
            }
            return moved;
        }

        /// <summary>Joins lines whose ends meet within the tolerance into polylines (in the first line's container and
        /// layer); returns how many lines were joined and adds how many entities were deleted.</summary>
        public uint JoinLinework(ICollectionOfEntities entities, double tolerance, ref uint segmentsDeleted)
        {
            m_joinList.Clear();
            uint joined = 0;
            var lines = Members(entities).OfType<Line>().ToList();
            while (lines.Count > 0 && !Cancel)
            {
                var chain = new List<Point3D> { lines[0].StartPoint, lines[0].EndPoint };
                var used = new List<Line> { lines[0] };
                lines.RemoveAt(0);
                for (bool grown = true; grown;)
                {
                    grown = false;
                    foreach (var line in lines)
                    {
                        if (Point3D.Distance(chain[chain.Count - 1], line.StartPoint) <= tolerance) chain.Add(line.EndPoint);
                        else if (Point3D.Distance(chain[chain.Count - 1], line.EndPoint) <= tolerance) chain.Add(line.StartPoint);
                        else if (Point3D.Distance(chain[0], line.EndPoint) <= tolerance) chain.Insert(0, line.StartPoint);
                        else if (Point3D.Distance(chain[0], line.StartPoint) <= tolerance) chain.Insert(0, line.EndPoint);
                        else continue;
                        used.Add(line);
                        lines.Remove(line);
                        grown = true;
                        break;
                    }
                }
                if (used.Count < 2)
                    continue;
                ISnapInHelpers.GetMemberManagement(used[0], out IMemberManagement owner);
                var polyline = (PolyLine)((EntityContainerBase)owner).Add(typeof(PolyLine));
                polyline.Layer = used[0].Layer;
                polyline.Color = used[0].Color;
                polyline.LineStyle = used[0].LineStyle;
                foreach (var p in chain)
                    polyline.AddNode(new PolyLine.PolyLineNode { X = p.X, Y = p.Y, Z = p.Z });
                m_joinList.Add(polyline.SerialNumber);
                foreach (var line in used)
                    Remove(line);
                joined += (uint)used.Count;
                segmentsDeleted += (uint)used.Count;
            }
            return joined;
        }

        private uint RemoveUnused(MandatoryContainers container, Func<ISnapIn, bool> unused)
        {
            uint count = 0;
            var members = m_project.GetMemberContainer(container);
            foreach (var member in members.ToList())
            {
                if (Cancel)
                    break;
                if (unused(member))
                {
                    members.Remove(member.SerialNumber);
                    count++;
                }
            }
            return count;
        }

        private uint Erase(ICollectionOfEntities entities, Func<ISnapIn, bool> faulty)
        {
            uint count = 0;
            foreach (var e in Members(entities))
            {
                if (Cancel)
                    break;
                if (faulty(e))
                {
                    Remove(e);
                    count++;
                }
            }
            return count;
        }

        private static void Remove(ISnapIn entity)
        {
            ISnapInHelpers.GetMemberManagement(entity, out IMemberManagement owner);
            (owner as EntityContainerBase)?.Remove(entity.SerialNumber);
        }

        private static List<ISnapIn> Members(ICollectionOfEntities entities) => ((IEnumerable)entities).Cast<ISnapIn>().ToList();

        /// <summary>Every entity of the world view and of the block definitions, containers opened.</summary>
        private IEnumerable<ISnapIn> AllEntities()
        {
            var stack = new Stack<ISnapIn>(m_worldView.Concat(m_project.GetMemberContainer(MandatoryContainers.BlockCollection)));
            while (stack.Count > 0)
            {
                var e = stack.Pop();
                yield return e;
                if (e is IEnumerable<ISnapIn> members)
                    foreach (var m in members)
                        stack.Push(m);
            }
        }

        private static IEnumerable<double> Elevations(ISnapIn e)
        {
            if (e is Line line)
                return new[] { line.StartPoint.Z, line.EndPoint.Z };
            if (e is PolyLine polyline)
                return polyline.Nodes.Select(n => n.Z);
            if (e is Brimeto.Vce.Coordinates.Point point && !point.Position.IsUndefined)
                return new[] { point.Position.Z };
            return Enumerable.Empty<double>();
        }

        private static double Distance(PolyLine.PolyLineNode a, PolyLine.PolyLineNode b)
            => Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z));

        /// <summary>The plan distance of b from the line through a and c.</summary>
        private static double OffsetFromChord(PolyLine.PolyLineNode a, PolyLine.PolyLineNode b, PolyLine.PolyLineNode c)
        {
            double dx = c.X - a.X, dy = c.Y - a.Y, length = Math.Sqrt(dx * dx + dy * dy);
            if (length == 0)
                return Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
            return Math.Abs(dx * (b.Y - a.Y) - dy * (b.X - a.X)) / length;
        }
    }
}
