// Build-time tool of 024_EVNETO: MakeDb <database file> <schema .sql>... creates the database
// afresh and runs each schema file (statements separated by ';') in one transaction.
using System;
using System.Data.SQLite;
using System.IO;

namespace EVNETO.MakeDb
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Use: EVNETO.MakeDb <database> <schema.sql>...");
                return 2;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(args[0])));
            if (File.Exists(args[0])) File.Delete(args[0]);
            SQLiteConnection.CreateFile(args[0]);
            using (var connection = new SQLiteConnection($"Data Source={args[0]};version=3;"))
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
