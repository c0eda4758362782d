// Stand-in for Brimeto.Vce.Data.MobileMapping.Visualization.RunContext of the host application's SDK: which run a run view
// shows: the project (by its Guid) and the run's serial number in it.
using System;

namespace Brimeto.Vce.Data.MobileMapping.Visualization
{
    public struct RunContext : IEquatable<RunContext>
    {
        public RunContext(Guid projectGuid, uint runSerialNumber)
        {
            ProjectGuid = projectGuid;
            RunSerialNumber = runSerialNumber;
        }

        /// <summary>No run.</summary>
        public static RunContext Invalid => new RunContext(Guid.Empty, 0);

        public Guid ProjectGuid { get; }

        public uint RunSerialNumber { get; }

        /// <summary>Names a project and a run in it.</summary>
        public bool IsValid => ProjectGuid != Guid.Empty && RunSerialNumber != 0;

        public bool Equals(RunContext other) => ProjectGuid == other.ProjectGuid && RunSerialNumber == other.RunSerialNumber;

        public override bool Equals(object obj) => obj is RunContext other && Equals(other);

        public override int GetHashCode() => ProjectGuid.GetHashCode() ^ (int)RunSerialNumber;
    }
}
