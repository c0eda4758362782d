// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): writing a database back to the file it was read from, replacing it only once the new file is whole.
namespace Brimeto.Core.CSD
{
    public interface IDatabaseSafeWriter
    {
        void SafeWrite(Database Db);
    }
}
