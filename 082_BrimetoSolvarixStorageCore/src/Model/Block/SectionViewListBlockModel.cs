/*
 * Block model wrapping a list of SectionViewBlockModel entries, which starts null.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.Block
{
    public class SectionViewListBlockModel : BaseBlockModel
    {
        public List<SectionViewBlockModel> SectionViewBlocks { get; set; }
    }
}
