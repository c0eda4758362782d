/*
 * One element of a point draw: a draw type plus a point list, bitmap source, text, height and
 * integer alignment, of which the point list stays null until assigned.
 */
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Styles
{
    public class StylePointDrawElementModel
    {
        public PointStyleDrawType PointStyleDrawType { get; set; }
        public List<StylePointDrawPointModel> StylePointDrawPointModelList { get; set; }
        public string BitmapSource { get; set; }
        public string Text { get; set; }
        public double Height { get; set; }
        public int Alignment { get; set; }
    }
}
