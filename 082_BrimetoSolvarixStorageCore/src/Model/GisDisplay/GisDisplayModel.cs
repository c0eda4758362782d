/*
 * Display setting for one table: a checked flag and a list of attribute names.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.GisDisplay
{
    public class GisDisplayModel
    {
        public string TableName { get; set; }
        public bool IsChecked { get; set; }
        public List<string> AttributeNameList { get; set; }
    }
}
