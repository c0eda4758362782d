// Build-time tool of 052_StandardContents: MakeDb <database file> <schema .sql>... creates the database afresh and
// runs each .sql file (its statements in order) in one transaction.
using System;
using System.IO;
using Microsoft.Data.Sqlite;

namespace StandardContents.MakeDb
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Use: StandardContents.MakeDb <database> <schema.sql>...");
                return 2;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(args[0])));
            if (File.Exists(args[0])) File.Delete(args[0]);
            var builder = new SqliteConnectionStringBuilder { DataSource = args[0], Mode = SqliteOpenMode.ReadWriteCreate, Pooling = false };
            using (var connection = new SqliteConnection(builder.ToString()))
            {
                connection.Open();
                using (var transaction = connection.BeginTransaction())
                {
                    for (int i = 1; i < args.Length; i++)
                    {
                        using (var command = connection.CreateCommand())
                        {
                            command.Transaction = transaction;
                            command.CommandText = File.ReadAllText(args[i]);
                            command.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                }
            }
            return 0;
        }
    }
}
