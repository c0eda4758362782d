// Stand-in for Brimeto.Vce.Core.EntityEventArgs of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    public class EntityEventArgs : EventArgs
    {
        public EntityEventArgs() { }
        public EntityEventArgs(IProject project, uint entitySerialNumber, ISnapIn entity)
        {
            Project = project;
            EntitySerialNumber = entitySerialNumber;
            Entity = entity;
        }
        public IProject Project { get; set; }
        public uint EntitySerialNumber { get; set; }
        public ISnapIn Entity { get; set; }
    }
}
