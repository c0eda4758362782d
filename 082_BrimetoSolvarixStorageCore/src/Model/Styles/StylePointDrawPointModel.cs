/*
 * Integer pair used for the points of a point draw element.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Styles
{
    public class StylePointDrawPointModel
    {
        public int X { get; set; }
        public int Y { get; set; }
    }
}
