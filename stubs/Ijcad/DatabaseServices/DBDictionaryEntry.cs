// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.DBDictionaryEntry.
namespace Itjp.Ijcad.DatabaseServices
{
    public struct DBDictionaryEntry
    {
        public DBDictionaryEntry(string key, ObjectId value) { Key = key; Value = value; }
        public string Key { get; }
        public ObjectId Value { get; }
    }
}
