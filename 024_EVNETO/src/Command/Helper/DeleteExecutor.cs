/*
 * Base for delete executors: it extends MoveExecutor with an abstract sort position and the
 * uncommitted wire elements that subclasses may take into account.
 */
using EVNETO.Common;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.EditorInput;
using System.Collections.Generic;

namespace EVNETO.Command.Helper
{
    public abstract class DeleteExecutor : MoveExecutor
    {
        public abstract Extents3d GetSortPosition();
        public IEnumerable<WireElement> UncommitedWireElements { get; set; }

        protected DeleteExecutor(SegmentTrimTool trimer) : base(trimer)
        {
        }
    }
}
