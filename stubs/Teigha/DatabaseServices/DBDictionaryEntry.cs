// Stand-in for the CAD library's Teigha.DatabaseServices.DBDictionaryEntry.
namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public struct DBDictionaryEntry
    {
        public DBDictionaryEntry(string key, ObjectId value) { Key = key; Value = value; }
        public string Key { get; }
        public ObjectId Value { get; }
    }
}
