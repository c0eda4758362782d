/*
 * Deletes a wire segment and merges the segments left meeting at each of its ends. Using the trim
 * tool, it first collects the segments connected at each end. It adds candidates from
 * _margeSegment that touch the same end point. Then it deletes and saves the segment. At each end
 * where exactly two live segments remain, it joins them, saves the results, and records the
 * survivors in _updateSegment. Each save failure returns false immediately.
 */
using EVNETO.Common;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command.Helper
{
    public class SegmentDeleteExecutor : DeleteExecutor
    {
        //削除によるマージ更新対象
        public List<Segment> _updateSegment = new List<Segment>();

        //削除によるマージ対象
        public List<Segment> _margeSegment = new List<Segment>();

        public SegmentDeleteExecutor(Segment element, SegmentTrimTool trimer) : base(trimer)
        {
            this.symbol = element;
        }

        protected override bool ExecuteImpl(Transaction tr, Database db, Editor ed)
        {
            EVNETOApp.SystemManager.Instance.LOGGER.Info("Start");
            // The current page's id scopes the connection lookups below.
            PageNode page = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentPage();

            Segment segment = symbol as Segment;

            // A jump segment's data is loaded from the drawing before its end points are read.
            if(segment.IsJumpSegment)
            {
                segment.AppLoad(tr, db);
            }

            List<Segment> fromSegments = new List<Segment>();
            List<Segment> toSegments = new List<Segment>();

            // Each end is queried with the EqualPoint tolerance, and only the segments (the keys
            // of the pairs) are kept.
            fromSegments.AddRange(trimTool.GetConnectionSegment(tr, db, page.Id.Id, segment, true, Tolerance.Global.EqualPoint).Select(r => r.Key).ToArray());
            toSegments.AddRange(trimTool.GetConnectionSegment(tr, db, page.Id.Id, segment, false, Tolerance.Global.EqualPoint).Select(r => r.Key).ToArray());

            // For each end point, this adds segments from _margeSegment that touch the point, are
            // neither deleted nor jump segments, and pass a handle check. A segment is skipped
            // when the list already has an entry with its handle or with the handle of the segment
            // being deleted.
            Action<List<Segment>, Point3d> func = (ary, pt) =>
            {
                foreach (var seg in _margeSegment.Where(seg => seg.GetFromPoint().IsEqualTo(pt) || seg.GetToPoint().IsEqualTo(pt)))
                {
                    if (!seg.IsDeleted && !seg.IsJumpSegment && !ary.Exists(r => (r.Handle == seg.Handle || r.Handle == segment.Handle)))
                    {
                        ary.Add(seg);
                    }
                }
            };

            func(fromSegments, segment.GetFromPoint());
            func(toSegments, segment.GetToPoint());

            var id = segment.GetObjectID(db);
            // The delete and save happen only when the segment still has a live object id. An
            // erased or missing one is logged, and merging still goes ahead.
            if (!id.IsNull && !id.IsErased)
            {
                segment.Delete();
                if (!segment.AppSave(tr, db))
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.FatalFormat("セグメント削除後の保存に失敗。Handle=[{0}]", segment.Handle);
                    return false;
                }
            }
            else
            {
                EVNETOApp.SystemManager.Instance.LOGGER.FatalFormat("削除済みセグメント。Handle=[{0}]", segment.Handle);
            }

            // Merging runs after the delete, so the deleted segment is filtered out by
            // MergeSegments' IsDeleted check.
            var upfrom = MergeSegments(tr, db, fromSegments);
            var upto = MergeSegments(tr, db, toSegments);

            // Null means that end did not have exactly two live segments, so nothing was merged
            // there.
            if (upfrom != null)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Info("From側接続セグメントマージ実施");
                foreach (var seg in upfrom)
                {
                    if (!seg.AppSave(tr, db))
                    {
                        EVNETOApp.SystemManager.Instance.LOGGER.ErrorFormat("From側接続セグメントマージ保存失敗");
                        return false;
                    }
                    else
                    {
                        // Segments still alive after the join are recorded as updated, and ones
                        // the join deleted are removed from the record.
                        if (!seg.IsDeleted)
                        {
                            _updateSegment.Add(seg);
                        }
                        else
                        {
                            _updateSegment.Remove(seg);
                        }
                    }
                }
            }

            if (upto != null)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Info("To側接続セグメントマージ実施");
                foreach (var seg in upto)
                {
                    if (!seg.AppSave(tr, db))
                    {
                        EVNETOApp.SystemManager.Instance.LOGGER.ErrorFormat("To側接続セグメントマージ保存失敗");
                        return false;
                    }
                    else
                    {
                        if (!seg.IsDeleted)
                        {
                            _updateSegment.Add(seg);
                        }
                        else
                        {
                            _updateSegment.Remove(seg);
                        }
                    }
                }
            }

            EVNETOApp.SystemManager.Instance.LOGGER.Info("End true");
            return true;
        }

        public override Extents3d GetSortPosition()
        {
            var segment = symbol as Segment;
            if (segment == null)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Error("シンボルが無効");
                return new Extents3d();
            }

            // A segment's sort extent spans its From and To points.
            return new Extents3d(segment.GetFromPoint(), segment.GetToPoint());
        }

        private IList<Segment> MergeSegments(Transaction tr, Database db, IList<Segment> segments)
        {
            var temp = segments.Where(r => !r.IsDeleted);
            // A merge needs exactly two live segments. For example, at a T junction with three, or
            // at a dead end with one, the method returns null and leaves them unchanged.
            if (temp.Count() != 2) return null;

            EVNETOApp.SystemManager.Instance.LOGGER.Info("２個のセグメント残有り。マージ試行");
            var segmentFirst = temp.First();
            var segmentLast = temp.Last();
            // Join's result list is saved by the caller, and each entry is then sorted into kept
            // or deleted by its IsDeleted flag.
            return segmentFirst.Join(tr, db, segmentLast);
        }
    }
}
