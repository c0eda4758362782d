using System;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Raster2Vector
{
    public static partial class DwgExporter
    {
        /// <summary>
        /// Fits the active model view to the drawing's extents.
        /// </summary>
        private static void ZoomToExtents(Database database)
        {
            database.UpdateExt(true);
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                ViewportTable viewportTable = transaction.GetObject(database.ViewportTableId, OpenMode.ForRead) as ViewportTable;
                if (viewportTable.Has("*Active"))
                {
                    ViewportTableRecord record = transaction.GetObject(viewportTable["*Active"], OpenMode.ForWrite) as ViewportTableRecord;
                    Point3d min = database.Extmin;
                    Point3d max = database.Extmax;
                    record.CenterPoint = new Point2d((min.X + max.X) / 2, (min.Y + max.Y) / 2);
                    record.Width = Math.Max(max.X - min.X, 0.1);
                    record.Height = Math.Max(max.Y - min.Y, 0.1);
                }
                transaction.Commit();
            }
        }
    }
}
