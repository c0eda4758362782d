using System;
using System.Collections.Generic;
using System.Linq;
using EVNETO.Command.Helper;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.PageObject;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;

namespace EVNETO.Command
{
    /// <summary>
    /// ロケーションボックス作成の共通部: the subclass collects the corner points in aryPoints;
    /// when it reports success the points become a location box on the page, unless it crosses an
    /// existing one. The preview lines are removed in every case.
    /// </summary>
    public abstract class CmdLocationBase : PageCommand
    {
        protected Document doc;
        protected Editor ed;
        protected readonly List<Point3d> aryPoints = new List<Point3d>();
        private readonly List<ObjectId> _previewLines = new List<ObjectId>();

        /// <summary>
        /// collectPoints fills aryPoints and returns false when the user cancels.
        /// </summary>
        protected void InnerOnCommand(Func<bool> collectPoints)
        {
            try
            {
                if (!Init())
                {
                    return;
                }
                // doc and ed are set before collectPoints runs, because the callback and the
                // preview lines use them.
                doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                ed = doc.Editor;
                aryPoints.Clear();

                bool ok = collectPoints();
                // Previews are removed before the checks, so they also go away on cancel or with
                // too few points.
                ClearPreviewLines();
                // Fewer than three points span no area.
                if (!ok || aryPoints.Count < 3)
                {
                    return;
                }

                // Works on a copy, so aryPoints keeps what the user picked.
                var points = aryPoints.ToList();
                // A closing point equal to the first is dropped so the outline does not repeat its
                // first corner: A,B,C,A becomes A,B,C.
                if (points.First().IsEqualTo(points.Last()))
                {
                    points.RemoveAt(points.Count - 1);
                }
                CurrentPageTransaction.Write((tran, db, pageId) =>
                {
                    var factory = new LocationFactory();
                    // A null location counts as a failed write.
                    var location = factory.Create(tran, db, points, string.Empty, null, null);
                    return location != null;
                });
            }
            catch (System.Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
            }
            finally
            {
                Exit();
            }
        }

        /// <summary>Draws a preview line from the last point before to the last point.</summary>
        protected void CreatePreviewLine()
        {
            if (aryPoints.Count >= 2)
            {
                CreatePreviewLine(aryPoints[aryPoints.Count - 2], aryPoints[aryPoints.Count - 1]);
            }
        }

        protected void CreatePreviewLine(Point3d from, Point3d to)
        {
            var db = doc.Database;
            using (var tran = db.TransactionManager.StartTransaction())
            {
                // Each preview line is committed in its own transaction so it shows while the user
                // is still picking. Its id is kept so it can be removed.
                _previewLines.Add(Common.Utility.DwgInfoUtils.CreateLine(tran, db, from, to));
                tran.Commit();
            }
        }

        private void ClearPreviewLines()
        {
            if (_previewLines.Count == 0)
            {
                return;
            }
            using (var tran = doc.Database.TransactionManager.StartTransaction())
            {
                // Ids already erased or no longer valid are skipped.
                foreach (var id in _previewLines.Where(i => i.IsValid && !i.IsErased))
                {
                    tran.GetObject(id, OpenMode.ForWrite).Erase();
                }
                tran.Commit();
            }
            _previewLines.Clear();
        }

        /// <summary>True when the point lies in an existing location box of the page.</summary>
        protected bool IntersectWithLocationBox(Point3d point)
        {
            return IntersectWithLocationBox(new List<Point3d> { point });
        }

        /// <summary>True when any point, or the box they span, meets an existing location box.</summary>
        protected bool IntersectWithLocationBox(List<Point3d> points)
        {
            bool result = false;
            // points must not be empty, because points[0] seeds the box.
            var area = new Extents3d(points[0], points[0]);
            foreach (var p in points)
            {
                area.AddPoint(p);
            }
            CurrentPageTransaction.Read((tran, db, pageId) =>
            {
                foreach (var loc in new LocationFactory().GetAllLocationSymbol(tran, db))
                {
                    var ent = tran.GetObject(loc.GetObjectID(db), OpenMode.ForRead) as Entity;
                    var ext = ent?.Bounds;
                    // Location entities without bounds are ignored.
                    if (ext.HasValue && Overlaps(ext.Value, area))
                    {
                        result = true;
                        break;
                    }
                }
                return true;
            });
            return result;
        }

        private static bool Overlaps(Extents3d a, Extents3d b)
        {
            // Boxes that only touch count as overlapping. Only X and Y are compared.
            return a.MinPoint.X <= b.MaxPoint.X && b.MinPoint.X <= a.MaxPoint.X
                && a.MinPoint.Y <= b.MaxPoint.Y && b.MinPoint.Y <= a.MaxPoint.Y;
        }
    }
}
