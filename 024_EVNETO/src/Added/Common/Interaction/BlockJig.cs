/*
 * Moves a block reference under the cursor while the user picks its insertion point. During a
 * drag, Sampler reads each point and Update then shifts the reference by the gap between that
 * point and its current position. _position holds the last accepted point and starts at the
 * reference's own position, so a cursor that has not moved gives NoChange. With addBlock, the
 * first Update appends a reference that has no database yet to the working database's current
 * space, in its own transaction.
 */
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;

namespace EVNETO.Common.Interaction
{
    /// <summary>
    /// Drags a block reference to its insertion point. The caller adds it to a space afterwards (as
    /// every caller does); only with addBlock does the jig add it to the current space itself.
    /// </summary>
    public class BlockJig : EntityJig
    {
        private readonly bool _addBlock;
        private Point3d _position;

        public BlockJig(BlockReference blockRef, bool addBlock = false) : base(blockRef)
        {
            _addBlock = addBlock;
            _position = blockRef.Position;
        }

        public BlockReference BlockReference => (BlockReference)Entity;

        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            var result = prompts.AcquirePoint(new JigPromptPointOptions("\n挿入点を指定:"));
            if (result.Status != PromptStatus.OK)
            {
                return SamplerStatus.Cancel;
            }
            if (result.Value.IsEqualTo(_position))
            {
                return SamplerStatus.NoChange;
            }
            _position = result.Value;
            return SamplerStatus.OK;
        }

        protected override bool Update()
        {
            var blockRef = BlockReference;
            blockRef.TransformBy(Matrix3d.Displacement(_position - blockRef.Position));
            // Once appended, the reference has a database, so later updates do not append it
            // again.
            if (_addBlock && blockRef.Database == null)
            {
                var db = Database.WorkingDatabase;
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                    space.AppendEntity(blockRef);
                    tr.AddNewlyCreatedDBObject(blockRef, true);
                    tr.Commit();
                }
            }
            return true;
        }
    }
}
