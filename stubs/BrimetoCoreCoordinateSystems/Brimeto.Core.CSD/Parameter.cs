// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a named value of a record; an enumerated one keeps its index as its value.
namespace Brimeto.Core.CSD
{
    public class Parameter : IEnumeratedParameter
    {
        public Parameter(string name, object value) { Name = name; Value = value; }

        public string Name { get; private set; }

        public object Value { get; set; }

        public int Index
        {
            get { return System.Convert.ToInt32(Value, System.Globalization.CultureInfo.InvariantCulture); }
            set { Value = value; }
        }
    }
}
