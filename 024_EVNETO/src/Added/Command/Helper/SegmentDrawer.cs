using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using System.Collections.Generic;
using System.Linq;
using IJCApp = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// Draws wires: the user picks a start point and the following corner points (Enter ends).
    /// Each leg becomes a wire segment linked to the legs before and after it. With several
    /// wires each further wire is drawn beside the first, moved by the horizontal interval to
    /// the right and the vertical interval downwards per wire. Junction dots are put at the end.
    /// </summary>
    public class SegmentDrawer
    {
        private readonly PageNode _page;
        private readonly bool _isMulti;
        private Document _doc;

        public SegmentDrawer(PageNode page, bool isMulti)
        {
            _page = page;
            _isMulti = isMulti;
        }

        public void Init()
        {
            _doc = IJCApp.DocumentManager.MdiActiveDocument;
        }

        /// <summary>False when the user cancels before a leg was drawn.</summary>
        public bool Draw(SegmentDrawConfig config)
        {
            if (_doc == null) { Init(); }
            var ed = _doc.Editor;

            var first = ed.GetPoint(new PromptPointOptions("\n始点を指定:"));
            if (first.Status != PromptStatus.OK) { return false; }
            var points = new List<Point3d> { first.Value };
            while (true)
            {
                var opt = new PromptPointOptions("\n次の点を指定:") { UseBasePoint = true, BasePoint = points.Last(), AllowNone = true };
                var next = ed.GetPoint(opt);
                if (next.Status == PromptStatus.OK)
                {
                    if (!next.Value.IsEqualTo(points.Last())) { points.Add(next.Value); }
                    continue;
                }
                if (next.Status == PromptStatus.Cancel && points.Count < 2) { return false; }
                break;
            }
            if (points.Count < 2) { return false; }

            int count = _isMulti ? System.Math.Max(1, config.NumSegments) : 1;
            var step = new Vector3d((double)config.HorizontalInterval, -(double)config.VerticalInterval, 0);
            var handles = new List<string>();
            var db = _doc.Database;
            using (_doc.LockDocument())
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var ucs = ed.CurrentUserCoordinateSystem;
                for (int k = 0; k < count; k++)
                {
                    var offset = step * k;
                    Segment previous = null;
                    for (int i = 1; i < points.Count; i++)
                    {
                        var segment = Segment.CreateSegment(tr, db, ucs, points[i - 1] + offset, points[i] + offset, _page.Id.Id);
                        if (previous != null)
                        {
                            previous.SetToSegment(segment);
                            segment.SetFromSegment(previous);
                            previous.AppSave(tr, db);
                            segment.AppSave(tr, db);
                        }
                        handles.Add(segment.Handle);
                        previous = segment;
                    }
                }
                tr.Commit();
            }
            SystemManager.Instance.LOGGER.InfoFormat("配線作図 : page={0}, segments={1}", _page.Id.Id, handles.Count);

            new WireNodeRenderer(_page, db.GetLockLayersFilterString()).RenderNodes(_doc, handles);
            return true;
        }
    }
}
