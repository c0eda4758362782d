/*
 * Named line draw definition that keeps its actions in list order; the list stays null until
 * assigned.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.Styles
{
    public class StyleLineDrawModel
    {
        public string Name { get; set; }
        public List<StyleLineDrawActionModel> StyleLineDrawActionModelList { get; set; }
    }
}
