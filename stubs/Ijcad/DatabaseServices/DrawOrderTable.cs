// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.DrawOrderTable: the drawing order of a block's entities.
using System.Collections.Generic;
using System.Linq;

namespace Itjp.Ijcad.DatabaseServices
{
    public class DrawOrderTable : DBObject
    {
        private readonly List<ObjectId> _order = new List<ObjectId>();

        internal BlockTableRecord Owner { get; set; }

        /// <summary>The entities from the bottom up: those placed explicitly, then the rest in creation order.</summary>
        public ObjectIdCollection GetFullDrawOrder(byte honorSortentsMask)
        {
            var all = Owner == null ? new List<ObjectId>() : Owner.Cast<ObjectId>().ToList();
            var ordered = _order.Where(all.Contains).ToList();
            ordered.AddRange(all.Where(i => !ordered.Contains(i)));
            return new ObjectIdCollection(ordered.ToArray());
        }

        public void MoveToBottom(ObjectIdCollection ids)
        {
            var current = GetFullDrawOrder(0).Cast<ObjectId>().ToList();
            var moved = ids.Cast<ObjectId>().ToList();
            _order.Clear();
            _order.AddRange(moved.Concat(current.Where(i => !moved.Contains(i))));
        }

        public void MoveToTop(ObjectIdCollection ids)
        {
            var current = GetFullDrawOrder(0).Cast<ObjectId>().ToList();
            var moved = ids.Cast<ObjectId>().ToList();
            _order.Clear();
            _order.AddRange(current.Where(i => !moved.Contains(i)).Concat(moved));
        }
    }
}
