/*
 * Opens the SQLite file dbFolder/dbName.mxdb, with GUIDs stored as text, as an Entity Framework
 * context that owns its connection and keeps entity set names unpluralized.
 */
using System;
using System.Data.Entity;

namespace BRAVIBEX.Database.MxDB
{
    public class MxDBCreationContext : DbContext
    {
        public MxDBCreationContext(string dbFolder, string dbName)
            : base(new System.Data.SQLite.SQLiteConnection(
                    string.Concat(@"Data Source=", System.IO.Path.Combine(dbFolder, dbName + @".mxdb"), @";Version=3;BinaryGUID=False")), true)
        {
            // A null initializer stops Entity Framework from creating or checking the schema
            // itself.
            System.Data.Entity.Database.SetInitializer<MxDBCreationContext>(null);
        }
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.PluralizingEntitySetNameConvention>();
        }
    }
}
