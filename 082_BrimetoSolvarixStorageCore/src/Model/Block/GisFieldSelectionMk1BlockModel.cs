/*
 * Holds a column name and a list of selected strings; both properties start non-null and empty.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.Block
{
    public class GisFieldSelectionMk1BlockModel : BaseBlockModel
    {
        public string ColumnName { get; set; } = string.Empty;

        public List<string> Selected { get; set; } = new List<string>();
    }
}
