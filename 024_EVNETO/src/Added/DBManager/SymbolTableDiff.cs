using System.Data;

namespace EVNETO.DBManager
{
    /// <summary>
    /// The snapshot diff of the page symbol table. The row id the DB assigns changes whenever the
    /// table is rewritten, so it is not compared.
    /// </summary>
    public class SymbolTableDiff : DBTableDiff
    {
        public SymbolTableDiff(DataTable oldTable) : base(oldTable)
        {
        }

        protected override bool IsCompared(string columnName)
        {
            return columnName != "Id";
        }
    }
}
