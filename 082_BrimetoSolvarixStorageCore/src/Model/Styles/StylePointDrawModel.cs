/*
 * Named point draw whose element list starts empty, so callers can add elements without creating
 * the list first.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.Styles
{
    public class StylePointDrawModel
    {
        public string Name { get; set; }
        public List<StylePointDrawElementModel> PointStyleDrawElementModelList { get; set; } = new List<StylePointDrawElementModel>();
    }
}
