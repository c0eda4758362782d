/*
 * Four modes numbered 0 to 3, from open to annular_filled.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum PolyMode
    {
        open = 0,
        closed,
        closed_filled,
        annular_filled
    }
}
