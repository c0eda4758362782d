// Stand-in for Brimeto.Vce.Core.EntityBase of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Transactions;

namespace Brimeto.Vce.Core
{
    /// <summary>A project member with a serial number, a site and a persisted body.</summary>
    public abstract class EntityBase : SnapInTransact
    {
        protected EntityBase(uint serialNumber) : base(serialNumber) { }
    
        /// <summary>The project the member is in (null outside one).</summary>
        public Brimeto.Vce.Core.Components.Project MyProject() => GetProject() as Brimeto.Vce.Core.Components.Project;
}
}
