/*
 * GIS field definition for a long value; its range bounds are int while its default is long.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Gis
{
    public class GisDefinitionLongElementModel : GisDefinitionElementModel
    {
        public long? DefaultTo { get; set; }
        public int? NumberType { get; set; }
        public int? RangeFrom { get; set; }
        public int? RangeTo { get; set; }
    }
}
