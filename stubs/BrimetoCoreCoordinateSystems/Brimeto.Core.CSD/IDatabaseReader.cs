// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): reading a database file.
namespace Brimeto.Core.CSD
{
    public interface IDatabaseReader
    {
        /// <summary>The database in the file, or null when there is no such file.</summary>
        IDatabase Read(string FileName);
    }
}
