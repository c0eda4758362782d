/*
 * Node with a mode, four base indices, an instrument node index, an extend value and three
 * distances named for pairs of bases; the mode and every index start at -1.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Node
{
    public class HiddenNodeModel : BaseNodeModel
    {
        public int Mode { get; set; } = -1;
        public int Base1 { get; set; } = -1;
        public int Base2 { get; set; } = -1;
        public int Base3 { get; set; } = -1;
        public int Base4 { get; set; } = -1;
        public int InstNodeIndex { get; set; } = -1;
        public double Extend { get; set; }
        public double Distance12 { get; set; }
        public double Distance23 { get; set; }
        public double Distance34 { get; set; }
    }
}
