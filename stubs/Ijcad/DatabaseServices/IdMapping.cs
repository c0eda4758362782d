// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.IdMapping: source ids and the ids of their copies, filled by a clone.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Itjp.Ijcad.DatabaseServices
{
    public class IdMapping : IEnumerable<IdPair>, IDisposable
    {
        private readonly Dictionary<ObjectId, IdPair> _pairs = new Dictionary<ObjectId, IdPair>();

        public Database OriginalDatabase { get; internal set; }
        public Database DestinationDatabase { get; internal set; }

        public void Add(IdPair pair) => _pairs[pair.Key] = pair;
        public bool Contains(ObjectId key) => _pairs.ContainsKey(key);

        public IdPair this[ObjectId key] => Lookup(key);

        public IdPair Lookup(ObjectId key)
        {
            if (!_pairs.TryGetValue(key, out var pair)) throw new Runtime.Exception(Runtime.ErrorStatus.KeyNotFound);
            return pair;
        }

        public IEnumerator<IdPair> GetEnumerator() => _pairs.Values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public void Dispose() { }
    }
}
