// Stand-in for Brimeto.Vce.Core.Components.ImitationEntityType of the host application's SDK: a member type a view filter can
// show or hide, known by its type handle.
using System;

namespace Brimeto.Vce.Core.Components
{
    public class ImitationEntityType : EntityBase
    {
        public ImitationEntityType(uint serialNumber) : base(serialNumber) { }

        /// <summary>The handle of the member type (see ImitationTypeAdministrator).</summary>
        public Guid TypeHandle { get; set; }
    }
}
