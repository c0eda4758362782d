// Stand-in for the CAD library's Teigha.DatabaseServices.AttributeCollection: attribute ids of a block reference.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class AttributeCollection : IEnumerable
    {
        private readonly BlockReference _owner;
        private readonly List<ObjectId> _ids = new List<ObjectId>();

        internal AttributeCollection(BlockReference owner) { _owner = owner; }

        public int Count => _ids.Count(i => !i.IsErased);
        public ObjectId this[int i] => _ids.Where(x => !x.IsErased).ElementAt(i);

        public ObjectId AppendAttribute(AttributeReference att)
        {
            if (_owner.Database == null) throw new Exception(ErrorStatus.NotInDatabase);
            var id = _owner.Database.AddObject(att, _owner.ObjectId);
            _ids.Add(id);
            return id;
        }

        internal void Clear() => _ids.Clear();

        public IEnumerator GetEnumerator() => _ids.Where(i => !i.IsErased).ToList().GetEnumerator();
    }
}
