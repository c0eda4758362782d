/*
 * Zooms the active viewport of a drawing database to a rectangle, and reads back the rectangle it
 * currently shows. Each zoom entry point turns its input into a minimum and maximum point and ends
 * in the two-point ZoomExt. That input can be the drawing extents, an Extents3d, or the combined
 * extents of entities. The two-point ZoomExt writes center, width and height into the "*Active"
 * viewport record. GetViewingArea does the reverse, and TemporaryZoomAll pairs the two to remember
 * a view, zoom to the whole drawing, and later restore it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Ijcad = Itjp.Ijcad;

namespace EVNETO.Common.Utility
{
    public static class ViewUtility
    {
        /// <summary>
        /// Returns false when the database, viewport table or active record can't be opened, and
        /// true once the record is updated. Only X and Y are used, so the Z of both points is
        /// dropped.
        /// </summary>
        public static bool ZoomExt(Ijcad.DatabaseServices.Database db, Ijcad.Geometry.Point3d ptmin, Ijcad.Geometry.Point3d ptmax)
        {
            
            if (db == null)
            {
                return false;
            }

            using (var trans = db.TransactionManager.StartTransaction())
            {
                if (trans.GetObject(db.ViewportTableId, Ijcad.DatabaseServices.OpenMode.ForRead) is not Ijcad.DatabaseServices.ViewportTable vpTable)
                {
                    return false;
                }

                if (trans.GetObject(vpTable["*Active"], Ijcad.DatabaseServices.OpenMode.ForWrite) is not Ijcad.DatabaseServices.ViewportTableRecord vpTableRec)
                {
                    return false;
                }

                // Example: min (0,0) and max (10,4) give center (5,2), height 4 and width 10.
                var ptm1 = new Ijcad.Geometry.Point2d(ptmin.X, ptmin.Y);
                var ptm2 = new Ijcad.Geometry.Point2d(ptmax.X, ptmax.Y);
                vpTableRec.CenterPoint = ptm1 + ((ptm2 - ptm1) / 2.0);
                vpTableRec.Height = ptm2.Y - ptm1.Y;
                vpTableRec.Width = ptm2.X - ptm1.X;

                // Without the commit, the transaction is aborted on dispose and the viewport keeps
                // its old values.
                trans.Commit();
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the corners from the center and half the width and height, with Z fixed at 0.
        /// For example, center (5,2), width 10 and height 4 give (0,0,0)-(10,4,0). If anything
        /// can't be opened, the default Extents3d is returned.
        /// </summary>
        public static Ijcad.Geometry.Extents3d GetViewingArea(Ijcad.DatabaseServices.Database db)
        {
            var ext = new Ijcad.Geometry.Extents3d();

            if (db == null)
            {
                return ext;
            }

            using (var trans = db.TransactionManager.StartTransaction())
            {
                if (trans.GetObject(db.ViewportTableId, Ijcad.DatabaseServices.OpenMode.ForRead) is not Ijcad.DatabaseServices.ViewportTable vpTable)
                {
                    return ext;
                }

                if (trans.GetObject(vpTable["*Active"], Ijcad.DatabaseServices.OpenMode.ForRead) is not Ijcad.DatabaseServices.ViewportTableRecord vpTableRec)
                {
                    return ext;
                }

                ext = new Ijcad.Geometry.Extents3d(
                    new Ijcad.Geometry.Point3d(
                        vpTableRec.CenterPoint.X - (vpTableRec.Width * 0.5),
                        vpTableRec.CenterPoint.Y - (vpTableRec.Height * 0.5),
                        0.0),
                    new Ijcad.Geometry.Point3d(
                        vpTableRec.CenterPoint.X + (vpTableRec.Width * 0.5),
                        vpTableRec.CenterPoint.Y + (vpTableRec.Height * 0.5),
                        0.0));

                return ext;
            }
        }

        public static bool ZoomExt(Ijcad.DatabaseServices.Database db, Ijcad.Geometry.Extents3d ext)
        {
            return ZoomExt(db, ext.MinPoint, ext.MaxPoint);
        }

        /// <summary>
        /// UpdateExt(true) recomputes Extmin and Extmax first, so the zoom reflects the current
        /// contents. A min larger than max on X or Y is treated as having no usable extents, and
        /// nothing is zoomed.
        /// </summary>
        public static bool ZoomExt(Ijcad.DatabaseServices.Database db)
        {
            db.UpdateExt(true);

            if (db.Extmin.X > db.Extmax.X || db.Extmin.Y > db.Extmax.Y)
            {
                return false;
            }

            return ZoomExt(db, db.Extmin, db.Extmax);
        }

        /// <summary>
        /// Uses the database of the first id for the single transaction that reads every id. Ids
        /// that don't open as entities are skipped, and the method returns false when none
        /// contributed extents.
        /// </summary>
        public static bool ZoomEntity(IEnumerable<Ijcad.DatabaseServices.ObjectId> ids)
        {
            if (ids == null)
            {
                return false;
            }

            Ijcad.Geometry.Extents3d? ext = null;
            Ijcad.DatabaseServices.Database? db = ids.Select(x => x.Database).FirstOrDefault();
            if (db == null)
            {
                return false;
            }

            using (var trans = db.TransactionManager.StartTransaction())
            {
                foreach (var id in ids)
                {
                    if (trans.GetObject(id, Ijcad.DatabaseServices.OpenMode.ForRead) is not Ijcad.DatabaseServices.Entity entity)
                    {
                        continue;
                    }

                    var extTmp = entity.GeometricExtents;
                    if (ext == null)
                    {
                        ext = extTmp;
                    }
                    else
                    {
                        // Merges each entity's box into the running total: (0,0)-(2,2) followed by
                        // (5,1)-(6,3) yields (0,0)-(6,3).
                        extTmp.AddExtents(ext.Value);
                        ext = extTmp;
                    }
                }
            }

            if (ext == null)
            {
                return false;
            }

            return ZoomExt(db, ext.Value);
        }

        public static bool ZoomEntity(Ijcad.DatabaseServices.ObjectId id)
        {
            return ZoomEntity(new[] { id });
        }
    }

    /// <summary>
    /// Meant for a using block. Construction snapshots the current view, ZoomAll shows the whole
    /// drawing, and Dispose zooms back to the snapshot whether or not ZoomAll was called.
    /// </summary>
    public class TemporaryZoomAll : IDisposable
    {
        Ijcad.DatabaseServices.Database _db;
        Ijcad.Geometry.Extents3d _orgArea;

        public TemporaryZoomAll(Ijcad.DatabaseServices.Database db)
        {
            _db = db;
            // Captured before any zoom, so Dispose can return to the view that was showing when
            // this object was created.
            _orgArea = ViewUtility.GetViewingArea(db);
        }

        public void ZoomAll()
        {
            ViewUtility.ZoomExt(_db);

            return;
        }

        public void Dispose()
        {
            ViewUtility.ZoomExt(_db, _orgArea);

            return;
        }
    }
}
