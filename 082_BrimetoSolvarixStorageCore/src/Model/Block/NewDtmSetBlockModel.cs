/*
 * Groups NewDtmBlockModel entries with a bounding box; both properties start null.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.Block
{
    public class NewDtmSetBlockModel : BaseBlockModel
    {
        public RectangleBoxModel Limits { get; set; }

        public List<NewDtmBlockModel> NewDtmsList { get; set; }
    }
}
