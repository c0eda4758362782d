/*
 * GNSS node subtype that adds no members of its own.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Node
{
    public class VerifyGnssNodeModel : GnssNodeModel
    {
    }
}
