/*
 * GIS field definition for text, with an optional default, maximum length and multiple-image flag.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Gis
{
    public class GisDefinitionStringElementModel : GisDefinitionElementModel
    {
        public string DefaultTo { get; set; }
        public int? MaxLength { get; set; }
        public bool? AllowMultipleImages { get; set; }
    }
}
