using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using System.Collections.Generic;
using System.Linq;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// Puts the junction dots (CircleNodeSymbol) of a circuit page: a dot belongs where the end of
    /// one wire segment meets another segment between its ends, or where three or more segment
    /// ends meet. Objects on locked layers are left out through the filter values.
    /// </summary>
    public class WireNodeRenderer
    {
        private const double Tolerance = 1.0e-4;

        private readonly PageNode _page;
        private readonly IEnumerable<TypedValue> _filterValues;
        private readonly bool _createNodes;

        /// <param name="createNodes">false: only nodes no longer at a junction are removed.</param>
        public WireNodeRenderer(PageNode page, IEnumerable<TypedValue> filterValues, bool createNodes = true)
        {
            _page = page;
            _filterValues = filterValues ?? Enumerable.Empty<TypedValue>();
            _createNodes = createNodes;
        }

        private ObjectId[] Select(Editor ed, string appName)
        {
            var values = _filterValues.ToList();
            values.Add(new TypedValue((int)DxfCode.ExtendedDataRegAppName, appName));
            var result = ed.SelectAll(new SelectionFilter(values.ToArray()));
            return result.Status == PromptStatus.OK ? result.Value.GetObjectIds() : new ObjectId[0];
        }

        private List<Segment> LoadSegments(Transaction tr, Document doc)
        {
            var list = new List<Segment>();
            foreach (var id in Select(doc.Editor, typeof(Segment).Name))
            {
                var seg = new Segment(id, _page.Id.Id);
                if (seg.AppLoad(tr, doc.Database) && !seg.IsJumpSegment)
                {
                    list.Add(seg);
                }
            }
            return list;
        }

        private static bool Same(Point3d a, Point3d b) => a.DistanceTo(b) <= Tolerance;

        private static bool IsJunction(Point3d p, List<Segment> segments)
        {
            int ends = 0;
            foreach (var s in segments)
            {
                if (Same(s.GetFromPoint(), p) || Same(s.GetToPoint(), p))
                {
                    ends++;
                }
                else if (s.GetClosestPointTo(p).DistanceTo(p) <= Tolerance)
                {
                    return true;
                }
            }
            return ends >= 3;
        }

        private List<CircleNodeSymbol> LoadNodes(Transaction tr, Document doc)
        {
            var list = new List<CircleNodeSymbol>();
            foreach (var id in Select(doc.Editor, typeof(CircleNodeSymbol).Name))
            {
                var node = new CircleNodeSymbol(id);
                if (node.AppLoad(tr, doc.Database)) { list.Add(node); }
            }
            return list;
        }

        /// <summary>
        /// Looks at the ends of the given segments and puts a dot at each junction that has none.
        /// Returns the number of dots made.
        /// </summary>
        public int RenderNodes(Document doc, IEnumerable<string> segmentHandles)
        {
            if (!_createNodes) { return 0; }
            var handles = new HashSet<string>(segmentHandles ?? Enumerable.Empty<string>());
            int count = 0;
            using (doc.LockDocument())
            using (var tr = doc.Database.TransactionManager.StartTransaction())
            {
                var segments = LoadSegments(tr, doc);
                var nodes = LoadNodes(tr, doc);
                var ucs = doc.Editor.CurrentUserCoordinateSystem;
                var points = segments.Where(s => handles.Contains(s.Handle))
                    .SelectMany(s => new[] { s.GetFromPoint(), s.GetToPoint() });
                var done = new List<Point3d>();
                foreach (var p in points)
                {
                    if (done.Any(d => Same(d, p))) { continue; }
                    done.Add(p);
                    if (!IsJunction(p, segments)) { continue; }
                    if (nodes.Any(n => Same(n.GetPosition(), p))) { continue; }
                    nodes.Add(CircleNodeSymbol.CreateSymbol(tr, doc.Database, ucs, p));
                    count++;
                }
                tr.Commit();
            }
            return count;
        }

        /// <summary>Erases the dots of the page that are no longer at a junction.</summary>
        public void RefreshNodesInPage(Document doc)
        {
            using (doc.LockDocument())
            using (var tr = doc.Database.TransactionManager.StartTransaction())
            {
                var segments = LoadSegments(tr, doc);
                foreach (var node in LoadNodes(tr, doc))
                {
                    if (!IsJunction(node.GetPosition(), segments))
                    {
                        var ent = node.GetDBObject(tr, doc.Database, OpenMode.ForWrite);
                        ent?.Erase();
                    }
                }
                tr.Commit();
            }
        }
    }
}
