// Stand-in for Microsoft.Office.Interop.Excel.Workbooks (Excel automation): the application's open workbooks, in memory.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbooks : IEnumerable
    {
        private readonly List<Workbook> books = new List<Workbook>();
        private readonly Application application;

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        public int Count => books.Count;

        /// <summary>One-based, as in Excel.</summary>
        public Workbook this[int index] => books[index - 1];

        public Workbook Add(object template = null)
        {
            var book = new Workbook(application);
            books.Add(book);
            return book;
        }

        public IEnumerator GetEnumerator() => books.GetEnumerator();
    }
}
