/*
 * Three display choices numbered 0 to 2: Description, KeyDescription and Key.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum ListExtDisplayValueType
    {
        Description = 0,
        KeyDescription = 1,
        Key = 2
    }
}
