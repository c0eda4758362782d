/*
 * Read outcomes: NoFile is 0, Error is 1 and Success is 2.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum FileReadStatusType
    {
        NoFile = 0,

        Error,

        Success
    }
}
