/*
 * Node holding D, Fb, H, Lr and V, a staff height and two indices; V starts at 90.0 and both
 * indices at -1.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Node
{
    public class TotalStationNodeModel : BaseNodeModel
    {
        public double D { get; set; }
        public double Fb { get; set; }
        public double H { get; set; }
        public double Lr { get; set; }
        public double V { get; set; } = 90.0;
        public int ObexInd { get; set; } = -1;
        public double StaffHt { get; set; }
        public int InstNodeIndex { get; set; } = -1;
 }
}
