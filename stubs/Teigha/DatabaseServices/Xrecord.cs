// Stand-in for the CAD library's Teigha.DatabaseServices.Xrecord: typed data kept in a dictionary.
namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class Xrecord : DBObject
    {
        private TypedValue[] _data = new TypedValue[0];

        public ResultBuffer Data
        {
            get => new ResultBuffer(_data);
            set => _data = value?.AsArray() ?? new TypedValue[0];
        }
    }
}
