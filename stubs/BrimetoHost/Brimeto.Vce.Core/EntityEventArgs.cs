// Stand-in for Brimeto.Vce.Core.EntityEventArgs of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core
{
    public class EntityEventArgs : ProjectEventArgs
    {
        public EntityEventArgs(Brimeto.Vce.Interfaces.Client.IProject project, uint entitySerialNumber)
            : base(project)
        {
            EntitySerialNumber = entitySerialNumber;
        }

        /// <summary>The member the event is about.</summary>
        public uint EntitySerialNumber { get; }
    }
}
