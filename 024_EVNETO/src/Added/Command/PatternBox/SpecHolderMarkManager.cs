using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using System.Collections.Generic;
using System.Linq;

namespace EVNETO.Command.PatternBox
{
    /// <summary>
    /// Knows the XData application names that tie drawing objects to pattern boxes, and keeps the
    /// marks shown at pattern box groups of each document so a click on a mark can be resolved to
    /// its pattern box.
    /// </summary>
    public class SpecHolderMarkManager
    {
        public const string APP_PATTERNBOX = "EVNETO_PATTERNBOX";
        public const string APP_PATTERNBOX_MEMBER = "EVNETO_PATTERNBOX_MEMBER";
        public const string APP_PATTERNBOX_FRAME = "EVNETO_PATTERNBOX_FRAME";
        public const string APP_KEYSYMBOL = "EVNETO_KEYSYMBOL";
        public const string APP_BASEPOINT = "EVNETO_BASEPOINT";

        /// <summary>Half size of a mark in drawing units; a click inside it hits the mark.</summary>
        private const double MarkHalfSize = 2.5;

        // Marks of each document: the group id, its pattern box id and the mark position.
        private readonly Dictionary<Document, List<KeyValuePair<ObjectId, KeyValuePair<long, Point3d>>>> _marks
            = new Dictionary<Document, List<KeyValuePair<ObjectId, KeyValuePair<long, Point3d>>>>();

        private readonly HashSet<Document> _clicked = new HashSet<Document>();

        /// <summary>The mark hit by the last HitSpecHolderMarkPosition.</summary>
        public KeyValuePair<ObjectId, KeyValuePair<long, Point3d>> HitPatternBox { get; private set; }

        private List<KeyValuePair<ObjectId, KeyValuePair<long, Point3d>>> MarksOf(Document doc)
        {
            if (!_marks.TryGetValue(doc, out var list))
            {
                list = new List<KeyValuePair<ObjectId, KeyValuePair<long, Point3d>>>();
                _marks[doc] = list;
            }
            return list;
        }

        public void ClearSpecHolderMarkPosition(Document doc)
        {
            MarksOf(doc).Clear();
        }

        public int GetSpecHolderMarkPositionCount(Document doc)
        {
            return MarksOf(doc).Count;
        }

        /// <summary>Groups of the database that carry pattern box XData.</summary>
        public IEnumerable<ObjectId> GetPatternBoxGroupIds(Database db)
        {
            var result = new List<ObjectId>();
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var groupDic = tr.GetObject(db.GroupDictionaryId, OpenMode.ForRead) as DBDictionary;
                foreach (DBDictionaryEntry entry in groupDic)
                {
                    var group = tr.GetObject(entry.Value, OpenMode.ForRead, false) as Group;
                    if (group != null && XDataUtility.HasXData(group, APP_PATTERNBOX))
                    {
                        result.Add(entry.Value);
                    }
                }
                tr.Commit();
            }
            return result;
        }

        public IList<ObjectId> GetGroupMemberIds(ObjectId groupId)
        {
            using (var tr = groupId.Database.TransactionManager.StartTransaction())
            {
                var group = tr.GetObject(groupId, OpenMode.ForRead, false) as Group;
                var ids = group?.GetAllEntityIds() ?? new ObjectId[0];
                tr.Commit();
                return ids;
            }
        }

        /// <summary>
        /// Puts a mark at the upper left corner of the member's extents, for the group that holds
        /// the member.
        /// </summary>
        public void AddSpecHolderMarkPosition(Document doc, ObjectId memberId)
        {
            foreach (var groupId in GetPatternBoxGroupIds(doc.Database))
            {
                if (!GetGroupMemberIds(groupId).Contains(memberId)) { continue; }
                using (var tr = doc.Database.TransactionManager.StartTransaction())
                {
                    var group = (Group)tr.GetObject(groupId, OpenMode.ForRead);
                    var rb = XDataUtility.GetXData(group, APP_PATTERNBOX);
                    long boxId = rb == null ? -1 : XDataUtility.GetXDataValue(rb.AsArray()[1], -1);
                    var ent = tr.GetObject(memberId, OpenMode.ForRead) as Entity;
                    if (ent != null)
                    {
                        var ext = ent.GeometricExtents;
                        var pos = new Point3d(ext.MinPoint.X, ext.MaxPoint.Y, 0);
                        MarksOf(doc).Add(new KeyValuePair<ObjectId, KeyValuePair<long, Point3d>>(groupId, new KeyValuePair<long, Point3d>(boxId, pos)));
                    }
                    tr.Commit();
                }
                return;
            }
        }

        public bool HitSpecHolderMarkPosition(Document doc, Point3d worldPoint)
        {
            foreach (var mark in MarksOf(doc))
            {
                var p = mark.Value.Value;
                if (System.Math.Abs(p.X - worldPoint.X) <= MarkHalfSize && System.Math.Abs(p.Y - worldPoint.Y) <= MarkHalfSize)
                {
                    HitPatternBox = mark;
                    return true;
                }
            }
            return false;
        }

        /// <summary>Draws each mark as a small square with the pattern box name as tooltip.</summary>
        public void DrawSpecHolderName(Document doc, PointMonitorEventArgs e)
        {
            foreach (var mark in MarksOf(doc))
            {
                var p = mark.Value.Value;
                var pts = new Point3dCollection
                {
                    new Point3d(p.X - MarkHalfSize, p.Y - MarkHalfSize, 0),
                    new Point3d(p.X + MarkHalfSize, p.Y - MarkHalfSize, 0),
                    new Point3d(p.X + MarkHalfSize, p.Y + MarkHalfSize, 0),
                    new Point3d(p.X - MarkHalfSize, p.Y + MarkHalfSize, 0),
                    new Point3d(p.X - MarkHalfSize, p.Y - MarkHalfSize, 0),
                };
                e.Context.DrawContext.Geometry.Polyline(pts, Vector3d.ZAxis, System.IntPtr.Zero);
                var box = ExtendApplication.SpecHolderManager?[mark.Value.Key];
                if (box != null)
                {
                    e.AppendToolTipText(box.PatternBoxName);
                }
            }
        }

        /// <summary>Starts keeping marks for a document that was opened.</summary>
        public void AddSpecHolderMark(Document doc)
        {
            MarksOf(doc);
        }

        /// <summary>Forgets the marks and click state of a document that goes away.</summary>
        public void RemoveSpecHolderMark(Document doc)
        {
            _marks.Remove(doc);
            _clicked.Remove(doc);
        }

        public bool GetSpecHolderMarkClicked(Document doc)
        {
            return _clicked.Contains(doc);
        }

        public void SetSpecHolderMarkClicked(Document doc, bool clicked)
        {
            if (clicked) { _clicked.Add(doc); } else { _clicked.Remove(doc); }
        }
    }
}
