/*
 * Abstract style base; ExternalId and Name start empty, not null.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Styles
{
    public abstract class StyleModel
    {
        public string ExternalId { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
    }
}
