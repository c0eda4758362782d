/*
 * Total station node subtype that adds no members and keeps every default.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Node
{
    public class VerifyTotalStationNodeModel : TotalStationNodeModel
    {
    }
}
