/*
 * String field definition whose choices form a string-to-string dictionary, with flags to limit
 * input to the list, sort, show value and description, and allow multiple selection.
 */
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Gis
{
    public class GisDefinitionStringExtListElementModel : GisDefinitionStringElementModel
    {
        public Dictionary<string, string> Selection { get; set; }
        public bool LimitToList { get; set; }
        public bool Sort { get; set; }

        public ListExtDisplayValueType ShowValueAndDescription { get; set; }
        public bool? AllowMultiSelect { get; set; }
    }
}
