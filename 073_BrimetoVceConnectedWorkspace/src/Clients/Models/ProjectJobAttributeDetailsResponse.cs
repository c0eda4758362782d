/*
 * Carries the descriptive attributes of a job: free-text fields, the identities that created and
 * last modified it, its assignees and its tags. Every property is a direct get/set over its
 * private field.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.ConnectedWorkspace.Clients.Models
{
	public class ProjectJobAttributeDetailsResponse
	{
		private string description;

		private string status;

		private ProjectJobIdentityResponse createdBy;

		private ProjectJobIdentityResponse modifiedBy;

		/// <summary>
		/// The getter hands out this same list object, so a caller who adds to or removes from it
		/// changes this object; it stays null until assigned.
		/// </summary>
		private List<ProjectJobIdentityResponse> assignees;

		/// <summary>
		/// Priority, status and type are plain strings, so any text is accepted and nothing limits
		/// them to a fixed set.
		/// </summary>
		private string priority;

		private string type;

		/// <summary>
		/// Like Assignees, this is null until set, and callers share the stored list.
		/// </summary>
		private List<string> tags;

		public string Description
		{
			get
			{
				return this.description;
			}
			set
			{
				this.description = value;
			}
		}

		public string Status
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
			}
		}

		public ProjectJobIdentityResponse CreatedBy
		{
			get
			{
				return this.createdBy;
			}
			set
			{
				this.createdBy = value;
			}
		}

		public ProjectJobIdentityResponse ModifiedBy
		{
			get
			{
				return this.modifiedBy;
			}
			set
			{
				this.modifiedBy = value;
			}
		}

		public List<ProjectJobIdentityResponse> Assignees
		{
			get
			{
				return this.assignees;
			}
			set
			{
				this.assignees = value;
			}
		}

		public string Priority
		{
			get
			{
				return this.priority;
			}
			set
			{
				this.priority = value;
			}
		}

		public string Type
		{
			get
			{
				return this.type;
			}
			set
			{
				this.type = value;
			}
		}

		public List<string> Tags
		{
			get
			{
				return this.tags;
			}
			set
			{
				this.tags = value;
			}
		}
	}
}
