/*
 * Holds three integers; NewDtmBlockModel.Triangle stores a list of these.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Block
{
    public class VertexPointerModel
    {
        public int Vv1 { get; set; }

        public int Vv2 { get; set; }

        public int Vv3 { get; set; }
    }
}
