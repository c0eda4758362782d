using System;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using StandardContents.CreateContents.ShapedSteel;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace StandardContents.CreateContents
{
    /// <summary>
    /// Places one standard part: finds or defines its block, then inserts a reference at the point
    /// the user gives (exploded into plain entities when asked). Everything happens in the
    /// caller's transaction, which commits or aborts it.
    /// </summary>
    public class CreateStandardContentsBlock : IDisposable
    {
        public enum InsertResult
        {
            OK,
            Cancel,
            NoData
        }

        private readonly Document _doc;
        private readonly Transaction _trans;
        private readonly StandardContentsParameter _parameter;
        private BlockReference _reference;

        public CreateStandardContentsBlock(Document doc, Transaction trans, StandardContentsParameter parameter)
        {
            _doc = doc;
            _trans = trans;
            _parameter = parameter;
        }

        /// <summary>The block definition placed, once CreateBlockReference succeeded.</summary>
        public ObjectId BlockId { get; private set; }

        /// <summary>The inserted reference, or the exploded entities' first id.</summary>
        public ObjectIdCollection InsertedIds { get; } = new ObjectIdCollection();

        /// <summary>Defines the block when the drawing lacks it and makes a reference to it.</summary>
        public bool CreateBlockReference()
        {
            if (_parameter == null) return false;
            var db = _doc.Database;
            var table = (BlockTable)_trans.GetObject(db.BlockTableId, OpenMode.ForRead);
            var name = _parameter.Name + (_parameter.IsCenterLine ? StandardContentsBlock.CenterLine : "");
            if (table.Has(name))
            {
                BlockId = table[name];
            }
            else
            {
                var block = new ShapedSteelBlock(_trans, _parameter);
                if (!block.Create(table)) return false;
                BlockId = block.ObjectId;
            }

            var scale = _parameter.IsPlotScale ? Convert.ToDouble(Application.GetSystemVariable("DIMSCALE")) : _parameter.Scale;
            _reference = new BlockReference(Point3d.Origin, BlockId) { ScaleFactors = new Scale3d(scale) };
            return true;
        }

        /// <summary>Asks for the insertion point and puts the part there.</summary>
        public InsertResult InsertBlockReference()
        {
            if (_reference == null) return InsertResult.NoData;
            var block = (BlockTableRecord)_trans.GetObject(BlockId, OpenMode.ForRead);
            var empty = true;
            foreach (var id in block) { empty = false; break; }
            if (empty) return InsertResult.NoData;

            var ed = _doc.Editor;
            var res = ed.GetPoint(new PromptPointOptions("\n挿入点を指定: "));
            if (res.Status != PromptStatus.OK) return InsertResult.Cancel;

            _reference.Position = res.Value.TransformBy(ed.CurrentUserCoordinateSystem);
            var space = (BlockTableRecord)_trans.GetObject(_doc.Database.CurrentSpaceId, OpenMode.ForWrite);
            if (_parameter.IsExplode)
            {
                var parts = new DBObjectCollection();
                _reference.Explode(parts);
                foreach (DBObject part in parts)
                {
                    InsertedIds.Add(space.AppendEntity((Entity)part));
                    _trans.AddNewlyCreatedDBObject(part, true);
                }
            }
            else
            {
                InsertedIds.Add(space.AppendEntity(_reference));
                _trans.AddNewlyCreatedDBObject(_reference, true);
            }
            return InsertResult.OK;
        }

        public void Dispose()
        {
            _reference?.Dispose();
        }
    }
}
