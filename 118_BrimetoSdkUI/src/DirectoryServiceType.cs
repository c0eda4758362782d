/*
 * Picks the directory service kind; members start at 1, so the default value 0 matches neither.
 */
namespace Brimeto.Sdk.UI
{
    public enum DirectoryServiceType
    {
        Mock = 1,
        Windows = 2
    }
}
