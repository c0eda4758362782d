/*
 * Two alignments: standard at 0 and centre_line at 1.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum PolyAlign
    {
        standard = 0,
        centre_line
    }
}
