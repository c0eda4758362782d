// Stand-in for Brimeto.Vce.Core.EntityEventArgs of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    /// <summary>An event about one member of a project (the parts read it as a project event too).</summary>
    public class EntityEventArgs : ProjectEventArgs
    {
        public EntityEventArgs()
            : base(null)
        {
        }

        public EntityEventArgs(IProject project, uint entitySerialNumber)
            : base(project)
        {
            EntitySerialNumber = entitySerialNumber;
        }

        public EntityEventArgs(IProject project, uint entitySerialNumber, ISnapIn entity)
            : this(project, entitySerialNumber)
        {
            Entity = entity;
        }

        /// <summary>The member the event is about.</summary>
        public uint EntitySerialNumber { get; set; }

        public ISnapIn Entity { get; }
    }
}
