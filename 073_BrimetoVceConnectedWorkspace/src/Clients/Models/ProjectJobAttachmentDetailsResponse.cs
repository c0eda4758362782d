/*
 * Holds the details of one attachment as a plain mutable record. Each public property reads and
 * writes its own private field with no validation, so unset strings stay null and LastModified
 * stays DateTime.MinValue.
 */
using System;

namespace Brimeto.Vce.ConnectedWorkspace.Clients.Models
{
	public class ProjectJobAttachmentDetailsResponse
	{
		private string id;

		private string downloadUrl;

		private string fileName;

		/// <summary>
		/// A value type, so it cannot be null; a missing time looks the same as DateTime.MinValue.
		/// </summary>
		private DateTime lastModified;

		private string eTag;

		private string version;

		/// <summary>
		/// Unsigned, so a size can never be negative, and it is zero until set.
		/// </summary>
		private ulong size;

		public string Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public string DownloadUrl
		{
			get
			{
				return this.downloadUrl;
			}
			set
			{
				this.downloadUrl = value;
			}
		}

		public string FileName
		{
			get
			{
				return this.fileName;
			}
			set
			{
				this.fileName = value;
			}
		}

		public DateTime LastModified
		{
			get
			{
				return this.lastModified;
			}
			set
			{
				this.lastModified = value;
			}
		}

		public string ETag
		{
			get
			{
				return this.eTag;
			}
			set
			{
				this.eTag = value;
			}
		}

		public string Version
		{
			get
			{
				return this.version;
			}
			set
			{
				this.version = value;
			}
		}

		public ulong Size
		{
			get
			{
				return this.size;
			}
			set
			{
				this.size = value;
			}
		}
	}
}
