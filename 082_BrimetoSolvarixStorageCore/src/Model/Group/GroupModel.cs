/*
 * Group with an external id, a name and a visibility flag.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Group
{
    public class GroupModel
    {
        public string ExternalId { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
    }
}
