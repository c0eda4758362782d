/*
 * Date-time GIS field definition built on the string definition, adding a format, a current-date
 * option and an optional range.
 */
using System;

namespace Brimeto.Solvarix.Storage.Core.Model.Gis
{
    public class GisDefinitionDateTimeElementModel : GisDefinitionStringElementModel
    {
        public string DateTimeFormat { get; set; }
        public bool? UseCurrentDate { get; set; }
        public DateTime? RangeFrom { get; set; }
        public DateTime? RangeTo { get; set; }
    }
}
