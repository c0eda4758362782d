using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.SQLite;

namespace BRAVIBEX.Database.TriDB
{
	/// <summary>
	/// Initializes a new instance of the TriDBCreationContext class.  The connection is built from the mission folder, mission id and file suffix.
	/// Use this when you need a database context based on the current mission folder location.
	/// </summary>
	public class TriDBCreationContext : DbContext
	{
		/// <summary>
		/// Unlike TriDBContext, the folder here gets no UNC adjustment and is joined with '/'.
		/// </summary>
		public TriDBCreationContext(string missionFolder, string missionId, string suffix) : base(new SQLiteConnection($"Data Source={missionFolder}/{missionId}.{suffix};Version=3;BinaryGUID=False"), true)
		{
			// No initializer: the schema comes only from the script run by
			// TriDBCreationContextHelper.
			System.Data.Entity.Database.SetInitializer<TriDBCreationContext>(null);
		}

		/// <summary>
		/// Configure tables
		/// </summary>
		/// <param name="modelBuilder"> </param>
		protected override void OnModelCreating(DbModelBuilder modelBuilder)
		{
			modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
		}
	}
}
