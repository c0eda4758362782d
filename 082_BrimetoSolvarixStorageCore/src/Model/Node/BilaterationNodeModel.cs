/*
 * Node with two distances, two base indices that start at -1, and a left-hand-side flag.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Node
{
    public class BilaterationNodeModel : BaseNodeModel
    {
        public double Distance1 { get; set; }
        public double Distance2 { get; set; }
        public int Base1 { get; set; } = -1;
        public int Base2 { get; set; } = -1;
        public bool LeftHandSide { get; set; }
    }
}
