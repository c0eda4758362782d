/*
 * List of snap-ins that answers membership by serial number and reports whether it is empty.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI.Testing
{
    public class EntityList : List<ISnapIn>, ICollectionOfEntities
    {
        public bool Contains(uint serial)
        {
            // Matches on SerialNumber alone; it is true if any entry has it.
            return this.Any(x => x.SerialNumber == serial);
        }

        public bool Empty => !this.Any();
    }
}
