// Stand-in for the spreadsheet application's automation API, Microsoft.Office.Interop.Excel.Sheets: the sheets of a workbook, numbered from 1 or found by name.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Sheets : IEnumerable
    {
        private readonly List<Worksheet> _sheets = new List<Worksheet>();

        public int Count => _sheets.Count;

        public object this[object index]
        {
            get
            {
                if (index is int i) return _sheets[i - 1];
                var name = index?.ToString();
                return _sheets.FirstOrDefault(s => s.Name == name) ?? throw new System.ArgumentException("no sheet " + name);
            }
        }

        /// <summary>Adds a sheet first, as the application does without arguments.</summary>
        public object Add(object before = null, object after = null, object count = null, object type = null)
        {
            var sheet = new Worksheet { Name = NextName() };
            _sheets.Insert(0, sheet);
            return sheet;
        }

        private string NextName()
        {
            int n = _sheets.Count + 1;
            while (_sheets.Any(s => s.Name == "Sheet" + n)) n++;
            return "Sheet" + n;
        }

        public IEnumerator GetEnumerator() => _sheets.GetEnumerator();
    }
}
