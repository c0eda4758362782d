// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): adding a record to a database.
namespace Brimeto.Core.CSD
{
    public interface ICreateRecord
    {
        /// <summary>Adds the record; a name or short name in use, or the same record already there, raises the matching error.</summary>
        void CreateRecordRename(IRecord Record);
    }
}
