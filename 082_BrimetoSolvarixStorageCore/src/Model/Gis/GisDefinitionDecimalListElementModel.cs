/*
 * Decimal field definition that also carries selectable strings, a radio button list string and a
 * sort flag.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.Gis
{
    public class GisDefinitionDecimalListElementModel : GisDefinitionDecimalElementModel
    {
        public List<string> Selection { get; set; }
        public string RadioButtonList { get; set; }
        public bool SortList { get; set; }
    }
}
