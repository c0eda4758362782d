// Stand-in for Bentley.DgnPlatform.OutputMessagePriority of the design application (not available here): how urgent a
// message to the user is.
namespace Bentley.DgnPlatform
{
    public enum OutputMessagePriority
    {
        None = 0,
        Error = 10,
        Warning = 11,
        Information = 12
    }
}
