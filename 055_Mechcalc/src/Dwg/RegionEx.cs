/*
 * Finds the closed area around a picked point, builds one region from the traced curves (the first
 * region minus each later one), adds it to the current space, hatches it for confirmation and
 * splits it into edge pieces for the section calculation. RegionId and the hatch id are the shared
 * state: Search must succeed before Hatching or Explode, since both read RegionId. Erase and
 * EraseHatching reset their id to null, so a second call does nothing. Dispose removes only the
 * hatch; the region stays in the drawing until Erase is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Mechcalc.Enum;
using Mechcalc.Utility;

namespace Mechcalc.Dwg
{
    /// <summary>
    /// The cross-section region: found around a picked point (outline with its holes), shown
    /// hatched while the user confirms it, and split into the edge pieces the calculation sums.
    /// </summary>
    internal class RegionEx : IDisposable
    {
        private readonly Document _doc;
        private ObjectId _hatchId;

        public ObjectId RegionId { get; set; }

        public RegionEx(Document doc) { _doc = doc; }

        /// <summary>Creates the region around the point; false when no outline encloses it.</summary>
        public bool Search(Point3d point)
        {
            var curves = _doc.Editor.TraceBoundary(point, true);
            // An empty trace means no closed boundary surrounds the point, and nothing is added to
            // the drawing.
            if (curves.Count == 0) return false;
            var regions = Region.CreateFromCurves(curves);
            var outer = (Region)regions[0];
            // The first region is kept as the outline and every later one is subtracted from it,
            // so inner loops become holes.
            for (int i = 1; i < regions.Count; i++) outer.BooleanOperation(BooleanOperationType.BoolSubtract, (Region)regions[i]);

            var db = _doc.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                new Property(PropertyType.Region).SetProperty(outer);
                RegionId = space.AppendEntity(outer);
                tr.AddNewlyCreatedDBObject(outer, true);
                tr.Commit();
            }
            return true;
        }

        public void Hatching()
        {
            var db = _doc.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                var hatch = new Hatch();
                // The hatch is appended and registered with the transaction before its pattern and
                // loop are set, because its loop is given by the region's object id.
                _hatchId = space.AppendEntity(hatch);
                tr.AddNewlyCreatedDBObject(hatch, true);
                hatch.SetHatchPattern(HatchPatternType.PreDefined, "ANSI31");
                hatch.AppendLoop(HatchLoopTypes.Outermost, new ObjectIdCollection(new[] { RegionId }));
                hatch.EvaluateHatch(true);
                tr.Commit();
            }
        }

        public void EraseHatching() => EraseId(ref _hatchId);

        public void Erase()
        {
            // A property can't be passed by ref, so the id is copied to a local and written back
            // after erasing.
            var id = RegionId;
            EraseId(ref id);
            RegionId = id;
        }

        private void EraseId(ref ObjectId id)
        {
            // A null or already erased id is only cleared, without opening a transaction.
            if (!id.IsValid || id.IsErased) { id = ObjectId.Null; return; }
            using (var tr = _doc.Database.TransactionManager.StartTransaction())
            {
                tr.GetObject(id, OpenMode.ForWrite).Erase();
                tr.Commit();
            }
            id = ObjectId.Null;
        }

        /// <summary>
        /// Edge pieces of the region, each signed so that the outline counts positive and the
        /// holes negative, and the region's extents.
        /// </summary>
        public void Explode(out List<EntityEx> entities, out Extents3d extents)
        {
            entities = new List<EntityEx>();
            using (var tr = _doc.Database.TransactionManager.StartTransaction())
            {
                var region = (Region)tr.GetObject(RegionId, OpenMode.ForRead);
                extents = region.GeometricExtents;
                var parts = new DBObjectCollection();
                region.Explode(parts);
                var curves = parts.Cast<Curve>().ToList();

                // Holds the end point of the previous piece so that an arc's direction along the
                // loop can be judged.
                Point3d? last = null;
                foreach (var c in curves)
                {
                    switch (c)
                    {
                        case Line line:
                            entities.Add(new LineEx(line));
                            last = line.EndPoint;
                            break;
                        case Arc arc:
                            // An arc is stored counter-clockwise; it runs backwards when the loop
                            // reaches it at its end point.
                            var reverse = last.HasValue && last.Value.IsEqualTo(arc.EndPoint, new Tolerance(1e-6, 1e-6));
                            entities.Add(new ArcEx(arc, reverse));
                            last = reverse ? arc.StartPoint : arc.EndPoint;
                            break;
                        case Circle circle:
                            // A circle inside the outline of the other pieces is a hole.
                            var others = new Extents3d();
                            curves.Where(o => o != c).ToList().ForEach(o => others.AddExtents(o.GeometricExtents));
                            // A lone circle is the outline itself; with other pieces present, a
                            // circle whose centre lies in their combined box counts as a hole,
                            // e.g. centre (50,20) inside a 0–100 by 0–40 rectangle.
                            var hole = curves.Count > 1 && Contains(others, circle.Center);
                            entities.Add(new CircleEx(circle, hole));
                            // A circle closes its own loop, so the next arc is not compared with
                            // it.
                            last = null;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Compares X and Y only, and the bounds are inclusive, so a centre exactly on the box edge
        /// counts as inside.
        /// </summary>
        private static bool Contains(Extents3d e, Point3d p)
            => e.MinPoint.X <= p.X && p.X <= e.MaxPoint.X && e.MinPoint.Y <= p.Y && p.Y <= e.MaxPoint.Y;

        public void Dispose()
        {
            EraseHatching();
        }
    }
}
