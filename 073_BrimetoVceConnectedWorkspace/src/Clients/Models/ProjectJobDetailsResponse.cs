/*
 * Describes one job and links the other response models. RootDataFile holds a
 * ProjectJobAttachmentDetailsResponse and Attributes holds a ProjectJobAttributeDetailsResponse.
 * Properties are plain field wrappers with no checks.
 */
using System;

namespace Brimeto.Vce.ConnectedWorkspace.Clients.Models
{
	public class ProjectJobDetailsResponse
	{
		private string jobId;

		/// <summary>
		/// Both DateTime fields default to DateTime.MinValue when never set, so an absent timestamp
		/// cannot be told apart from that value.
		/// </summary>
		private DateTime modifiedDateTime;

		private DateTime createdDateTime;

		private string name;

		private string jobType;

		/// <summary>
		/// This is null until assigned, so readers must check it before reaching into the
		/// attachment's fields.
		/// </summary>
		private ProjectJobAttachmentDetailsResponse rootDataFile;

		private ProjectJobAttributeDetailsResponse attributes;

		public string JobId
		{
			get
			{
				return this.jobId;
			}
			set
			{
				this.jobId = value;
			}
		}

		public DateTime ModifiedDateTime
		{
			get
			{
				return this.modifiedDateTime;
			}
			set
			{
				this.modifiedDateTime = value;
			}
		}

		public DateTime CreatedDateTime
		{
			get
			{
				return this.createdDateTime;
			}
			set
			{
				this.createdDateTime = value;
			}
		}

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		public string JobType
		{
			get
			{
				return this.jobType;
			}
			set
			{
				this.jobType = value;
			}
		}

		public ProjectJobAttachmentDetailsResponse RootDataFile
		{
			get
			{
				return this.rootDataFile;
			}
			set
			{
				this.rootDataFile = value;
			}
		}

		public ProjectJobAttributeDetailsResponse Attributes
		{
			get
			{
				return this.attributes;
			}
			set
			{
				this.attributes = value;
			}
		}
	}
}
