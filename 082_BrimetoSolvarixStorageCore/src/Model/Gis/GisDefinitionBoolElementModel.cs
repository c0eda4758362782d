/*
 * GIS field definition for a boolean whose default may be null.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Gis
{
    public class GisDefinitionBoolElementModel : GisDefinitionElementModel
    {
        public bool? DefaultTo { get; set; }
    }
}
