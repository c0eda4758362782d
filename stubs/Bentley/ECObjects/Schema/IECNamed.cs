// Stand-in for Bentley.ECObjects.Schema.IECNamed of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public interface IECNamed
    {
        string Name { get; }
        string DisplayLabel { get; set; }
        string Description { get; set; }
    }
}
