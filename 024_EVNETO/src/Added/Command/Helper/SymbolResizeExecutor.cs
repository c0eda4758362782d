using EVNETO.Common.EVNETOApp;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// Resizes a resizable device (duct, raceway, rail) by the opposite corner the user picks:
    /// the symbol's lower left corner stays, its block is scaled so its outline reaches the point.
    /// </summary>
    public class SymbolResizeExecutor
    {
        public enum eResizeType
        {
            /// <summary>Width and height.</summary>
            Both,
            /// <summary>Width only.</summary>
            Horizontal,
            /// <summary>A duct: width and height.</summary>
            Duct,
            /// <summary>A raceway: its length, along the longer side.</summary>
            Raceway,
        }

        private readonly Document _doc;
        private readonly PageNode _page;

        public SymbolResizeExecutor(Document doc, PageNode page)
        {
            _doc = doc;
            _page = page;
        }

        /// <summary>Asks for the opposite corner and resizes; false when cancelled or not possible.</summary>
        public bool Resize(ResizableDeviceSymbol symbol, eResizeType type)
        {
            var db = _doc.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var bRef = symbol.GetBlockReference(tr, db, OpenMode.ForWrite);
                // Without bounds there is no corner to anchor to.
                if (bRef == null || !bRef.Bounds.HasValue) { return false; }
                var ext = bRef.Bounds.Value;

                // The rubber band starts at the lower left corner, which stays fixed.
                var opt = new PromptCornerOptions("\n対角点を指定:", ext.MinPoint);
                var res = _doc.Editor.GetCorner(opt);
                if (res.Status != PromptStatus.OK) { return false; }

                double width = ext.MaxPoint.X - ext.MinPoint.X;
                double height = ext.MaxPoint.Y - ext.MinPoint.Y;
                // Guards the divisions below against a zero width or height.
                if (width <= Tolerance.Global.EqualPoint || height <= Tolerance.Global.EqualPoint) { return false; }

                // Abs makes a pick left of or below the corner give the same size as its mirror,
                // so the box never flips.
                double newWidth = System.Math.Abs(res.Value.X - ext.MinPoint.X);
                double newHeight = System.Math.Abs(res.Value.Y - ext.MinPoint.Y);
                double sx = 1.0, sy = 1.0;
                switch (type)
                {
                    case eResizeType.Both:
                    case eResizeType.Duct:
                        // E.g. width 100 with a pick 150 to the right gives sx 1.5.
                        sx = newWidth / width;
                        sy = newHeight / height;
                        break;
                    case eResizeType.Horizontal:
                        sx = newWidth / width;
                        break;
                    case eResizeType.Raceway:
                        // Only the longer side is scaled. A square counts as horizontal.
                        if (width >= height) { sx = newWidth / width; } else { sy = newHeight / height; }
                        break;
                }
                // A pick on the corner's own axis gives a near zero scale, which is rejected.
                if (sx <= Tolerance.Global.EqualPoint || sy <= Tolerance.Global.EqualPoint) { return false; }

                var s = bRef.ScaleFactors;
                var anchor = ext.MinPoint;
                // The new factors multiply the existing ones, and Z is kept.
                bRef.ScaleFactors = new Scale3d(s.X * sx, s.Y * sy, s.Z);
                // Scaling about the insertion point moves the lower left corner. This shift puts
                // it back on the anchor.
                var moved = bRef.Bounds.Value.MinPoint;
                bRef.TransformBy(Matrix3d.Displacement(anchor - moved));

                symbol.ResetSizeParameters();
                symbol.AppSave(tr, db);
                tr.Commit();
                // _page may be null, in which case the page id is logged empty.
                SystemManager.Instance.LOGGER.InfoFormat("シンボルサイズ変更 : page={0}, handle={1}, type={2}", _page?.Id.Id, symbol.Handle, type);
                return true;
            }
        }
    }
}
