using System;
using System.Collections.Generic;
using Itjp.Ijcad.DatabaseServices;

namespace Mechcalc.Dwg
{
    /// <summary>
    /// The entities of a list of ids, opened in one transaction; null, erased and non-entity ids are skipped.
    /// </summary>
    internal class EntityCollection : IDisposable
    {
        public List<Entity> Entities { get; } = new List<Entity>();

        public EntityCollection(IEnumerable<ObjectId> ids, Transaction tr, OpenMode mode)
        {
            foreach (var id in ids)
            {
                if (!id.IsValid || id.IsErased) continue;
                if (tr.GetObject(id, mode) is Entity entity) Entities.Add(entity);
            }
        }

        public void Dispose()
        {
            Entities.ForEach(a => a.Dispose());
        }
    }
}
