/*
 * GIS field definition for a double value, with a default, number type, range bounds, units and a
 * decimal place count, each of which may be null.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Gis
{
    public class GisDefinitionDecimalElementModel : GisDefinitionElementModel
    {
        public double? DefaultTo { get; set; }
        public int? NumberType { get; set; }
        public double? RangeFrom { get; set; }
        public double? RangeTo { get; set; }
        public string Units { get; set; }
        public int? DecimalPlaces { get; set; }
    }
}
