// Stand-in for Brimeto.Vce.UI.ConstructionCommands.Corridor.EntityNameCollection of the host application's SDK: the entity names a list box shows (its data source).
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.UI.ConstructionCommands.Corridor
{
    public class EntityNameCollection : List<EntityNameDetail>
    {
        /// <summary>Whether an entity with the serial number is listed.</summary>
        public bool Contains(uint serialNumber) => this.Any(d => d.SerialNumber == serialNumber);
    }
}
