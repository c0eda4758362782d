// Stand-in for Brimeto.Vce.Core.Components.ImitationEntityTypeCollection of the host application's SDK: the project's member
// types a view filter can show or hide, found by their type handle.
using System;
using System.Linq;

namespace Brimeto.Vce.Core.Components
{
    public class ImitationEntityTypeCollection : EntityContainerBase
    {
        public ImitationEntityTypeCollection(uint serialNumber) : base(serialNumber) { }

        /// <summary>The member type of the given handle; null when the project has none.</summary>
        public ImitationEntityType Lookup(Guid typeHandle) => this.OfType<ImitationEntityType>().FirstOrDefault(t => t.TypeHandle == typeHandle);
    }
}
