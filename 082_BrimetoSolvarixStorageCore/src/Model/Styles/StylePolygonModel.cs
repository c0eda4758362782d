/*
 * Polygon style with no fields beyond the base external id and name.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Styles
{
    public class StylePolygonModel : StyleModel
    {
    }
}
