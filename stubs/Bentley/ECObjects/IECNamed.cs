// Stand-in for Bentley.ECObjects.IECNamed of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects
{
    public interface IECNamed
    {
        string Name { get; set; }
        string DisplayLabel { get; set; }
    }
}
