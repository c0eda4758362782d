/*
 * Holds one job's record as values fixed at construction. The constructor copies its twelve
 * arguments into readonly fields, and each property only returns its field. Readonly fixes the
 * references, not the objects they point to, so identities and sequences can still change
 * elsewhere.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.ConnectedWorkspace.Models
{
    public class ProjectJobDetails : IProjectJobDetails
    {
        private readonly string _id;
        private readonly string _name;
        private readonly string _description;
        private readonly DateTime _createdDate;
        private readonly ProjectJobIdentity _createdBy;
        private readonly DateTime _modifiedOn;
        private readonly ProjectJobIdentity _modifiedBy;
        /// <summary>
        /// Stores the caller's sequence reference without enumerating it, so a lazy sequence is
        /// evaluated again each time Assignees is enumerated.
        /// </summary>
        private readonly IEnumerable<ProjectJobIdentity> _assignees;
        private readonly IEnumerable<string> _tags;
        private readonly ProjectJobPriority _priority;
        private readonly ProjectJobStatus _jobStatus;
        private readonly ProjectJobInfo _projectJobInfo;

        /// <summary>
        /// Nothing is validated, so null strings, identities or sequences are stored as given. Tags
        /// come before assignees here, the reverse of the field order.
        /// </summary>
        public ProjectJobDetails(string id, string name, string description, DateTime createdDate, 
            ProjectJobIdentity createdBy, DateTime modifiedOn, ProjectJobIdentity modifiedBy, 
            IEnumerable<string> tags, IEnumerable<ProjectJobIdentity> assignees, ProjectJobPriority priority, 
            ProjectJobStatus jobStatus, ProjectJobInfo projectJobInfo)
        {
            _id = id;
            _name = name;
            _description = description;
            _createdDate = createdDate;
            _createdBy = createdBy;
            _modifiedOn = modifiedOn;
            _modifiedBy = modifiedBy;
            _tags = tags;
            _assignees = assignees;
            _priority = priority;
            _jobStatus = jobStatus;
            _projectJobInfo = projectJobInfo;
        }

        public string Id => _id;
        public string Name => _name;
        public string Description => _description;
        public DateTime CreatedDate => _createdDate;
        public ProjectJobIdentity CreatedBy => _createdBy;
        public DateTime ModifiedOn => _modifiedOn;
        public ProjectJobIdentity ModifiedBy => _modifiedBy;
        public IEnumerable<ProjectJobIdentity> Assignees => _assignees;
        public IEnumerable<string> Tags => _tags;
        public ProjectJobPriority Priority => _priority;
        public ProjectJobStatus Status => _jobStatus;
        public ProjectJobInfo ProjectJobInfo => _projectJobInfo;
    }
}
