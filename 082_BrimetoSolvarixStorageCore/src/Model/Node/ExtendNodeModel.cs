/*
 * Node with two base indices that start at -1, an extend value and a slope flag.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Node
{
    public class ExtendNodeModel : BaseNodeModel
    {
        public int Base1 { get; set; } = -1;
        public int Base2 { get; set; } = -1;
        public double Extend { get; set; }
        public bool Slope { get; set; }
    }
}
