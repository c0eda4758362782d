using System;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.SQLite;
using BRAVIBEX.Database.TriDB.Tables;

namespace BRAVIBEX.Database.TriDB
{
	/// <summary>
	/// Initializes a new instance of the TriDBContext class.  The connection is based on the name if an existing mission. Use this when connecting to an mission database
	/// </summary>
	public class TriDBContext : DbContext
	{
		/// <summary>
		/// BinaryGUID=False stores Guids as text; files written with another setting will not match
		/// on Guid keys.
		/// </summary>
		public TriDBContext(string sqliteDbFilename) : base(new SQLiteConnection($"Data Source={FixDBFilePathName(sqliteDbFilename)};Version=3;BinaryGUID=False"), true)
		{
			// A null initializer means EF never creates or migrates the schema; the file must
			// already hold the tables.
			System.Data.Entity.Database.SetInitializer<TriDBContext>(null);
		}

		/// <summary>
		/// Initializes a new instance of the TriDBContext class.  The connection is based on the name if an existing mission. Use this when connecting to an mission database
		/// </summary>
		public TriDBContext(string missionFolder, string missionId, string suffix) : base(new SQLiteConnection($"Data Source={FixDBFilePathName(missionFolder)}\\{missionId}.{suffix};Version=3;BinaryGUID=False"), true)
		{
			System.Data.Entity.Database.SetInitializer<TriDBContext>(null);
		}

		/// <summary>
		/// A simple hack to make UNC path names compatible with SqlLite connection strings.  This is used for accessing database files on a network drive
		/// </summary>
		/// <param name="filePathName"> </param>
		/// <returns> </returns>
		private static string FixDBFilePathName(string filePathName)
		{
			// A UNC path such as \\srv\share\m.db becomes \\\\srv\share\m.db, because the SQLite
			// connection string needs the doubled leading slashes.
			if (filePathName.StartsWith(@"\\")) // if this is a UNC name, add an extra stoke in the beginning
			{
				filePathName = @"\\" + filePathName;
			}

			return filePathName;
		}

		#region Table Definitions

		public DbSet<Camera> Cameras { get; set; }
		public DbSet<Device> Devices { get; set; }
		public DbSet<InstallParams> InstallParamss { get; set; }
		public DbSet<Laser> Lasers { get; set; }
		public DbSet<MissionInfo> MissionInfos { get; set; }
		public DbSet<Run> Run { get; set; }
		public DbSet<RunDeviceData> RunDeviceDatas { get; set; }
		public DbSet<RunGraph> RunGraphs { get; set; }
		public DbSet<SystemInfo> SystemInfos { get; set; }

		#endregion

		/// <summary>
		/// Configure tables
		/// </summary>
		/// <param name="modelBuilder"> </param>
		protected override void OnModelCreating(DbModelBuilder modelBuilder)
		{
			// Table names are taken from the class names without pluralizing, so Run maps to table
			// Run.
			modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
		}
	}
}
