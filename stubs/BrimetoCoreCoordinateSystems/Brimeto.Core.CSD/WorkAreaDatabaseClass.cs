// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): reading a database file and writing it back whole (a new file first, then put in place of the old).
using System.IO;
using System.Xml.Linq;

namespace Brimeto.Core.CSD
{
    public class WorkAreaDatabaseClass : IDatabaseReader, IDatabaseSafeWriter
    {
        public IDatabase Read(string FileName)
        {
            if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName)) return null;
            Database db = Database.FromXml(XElement.Load(FileName));
            db.FileName = FileName;
            return db;
        }

        public void SafeWrite(Database Db)
        {
            if (Db == null || string.IsNullOrEmpty(Db.FileName)) throw new IOException("The database has no file to be written to");
            string temp = Db.FileName + ".new";
            Db.ToXml().Save(temp);
            if (File.Exists(Db.FileName)) File.Delete(Db.FileName);
            File.Move(temp, Db.FileName);
        }
    }
}
