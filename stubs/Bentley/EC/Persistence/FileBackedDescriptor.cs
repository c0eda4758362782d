// Stand-in for Bentley.EC.Persistence.FileBackedDescriptor of the EC persistence framework (not available here): written from what the Bentley parts call.

namespace Bentley.EC.Persistence
{
    /// <summary>Marks an instance whose data lives in a file.</summary>
    public sealed class FileBackedDescriptor
    {
    }
}
