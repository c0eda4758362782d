/*
 * Pairs an id with a name, and both stay settable after construction.
 */
namespace Brimeto.Vce.ConnectedWorkspace.Models
{
    public class ProjectJobIdentity
    {
        public ProjectJobIdentity(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; set; }
        public string Name { get; set; }
    }
}
