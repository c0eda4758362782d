/*
 * String field definition with selectable strings, a radio button list string and a sort flag.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.Gis
{
    public class GisDefinitionStringListElementModel : GisDefinitionStringElementModel
    {
        public List<string> Selection { get; set; }
        public string RadioButtonList { get; set; }
        public bool SortList { get; set; }
    }
}
