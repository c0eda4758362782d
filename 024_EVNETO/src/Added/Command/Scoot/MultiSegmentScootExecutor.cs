using EVNETO.Command.Helper;
using EVNETO.PageObject;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;

namespace EVNETO.Command.Scoot
{
    /// <summary>
    /// 複数セグメントのスクート: several wires that run the same way slide together across their
    /// direction, their joined wires following. Null when they do not all run one way.
    /// </summary>
    public class MultiSegmentScootExecutor : SegmentScootExecutor
    {
        protected MultiSegmentScootExecutor(SegmentTrimTool trimer)
            : base(trimer)
        {
        }

        public static MultiSegmentScootExecutor Create(Transaction tran, Database db, Editor ed, long pageId,
                   IEnumerable<TypedValue> filterValues, List<Segment> segments)
        {
            return Create(tran, db, ed, filterValues, segments, e => new MultiSegmentScootExecutor(e));
        }
    }
}
