namespace Brimeto.Rw.Core.IMU.Models.Diagnostics
{
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;

	public class DiskSpace
	{
		public const string SystemDriveName = "system";
		public const string DataDriveName = "data";

		public DiskSpace(string driveName, long total, long free)
		{
			this.DriveName = driveName;
			this.TotalBytes = total;
			this.FreeBytes = free;
			// Used space is fixed here from the constructor arguments; setting TotalBytes or
			// FreeBytes later does not update it.
			this.UsedBytes = total - free;
		}

		/// <summary>Gets or sets the name of the drive.</summary>
		public string DriveName { get; set; }

		/// <summary>Gets or sets the total amount of space the drive has in bytes.</summary>
		public long TotalBytes { get; set; }

		/// <summary>Gets or sets the number of bytes there are on the drive that are free to be used.</summary>
		public long FreeBytes { get; set; }

		/// <summary>
		/// Gets or sets the used space.
		/// </summary>
		/// <value>
		/// The used space.
		/// </value>
		public long UsedBytes { get; set; }

		/// <inheritdoc />
		[SuppressMessage("Microsoft.Globalization", "CA1305")]
		[SuppressMessage("Microsoft.Globalization", "CA1303", Justification = "Code not used in UI.")]
		public override string ToString()
		{
			// Bytes divided by 1024 twice give mebibytes, for example 1073741824 bytes show as
			// 1024.00.
			return string.Format(NumberFormatInfo.InvariantInfo, "{0}: {1:0.00}/{2:0.00} BMb", this.DriveName, this.FreeBytes * 1 / (1024.0 * 1024.0), this.TotalBytes * 1 / (1024.0 * 1024.0));
		}
	}
}
