/*
 * A read-only view of one project job: id, name, description, priority, status, tags, creator and
 * creation date, assignees, last modifier and modification time, plus its ProjectJobInfo. It has
 * only getters, so callers cannot change a job through it.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.ConnectedWorkspace.Models
{
    public interface IProjectJobDetails
    {
        string Id { get; }
        string Name { get; }
        string Description { get; }
        ProjectJobPriority Priority { get; }
        ProjectJobStatus Status { get; }
        IEnumerable<string> Tags { get; }
        ProjectJobIdentity CreatedBy { get; } 
        DateTime CreatedDate { get; }
        IEnumerable<ProjectJobIdentity> Assignees { get; }
        ProjectJobIdentity ModifiedBy { get; }
        DateTime ModifiedOn { get; }
        ProjectJobInfo ProjectJobInfo { get; }
    }
}
