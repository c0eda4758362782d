/*
 * Node with two base indices and a reference index, each starting at -1.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Node
{
    public class NormalNodeModel : BaseNodeModel
    {
        public int Base1 { get; set; } = -1;
        public int Base2 { get; set; } = -1;
        public int Reference { get; set; } = -1;
    }
}
