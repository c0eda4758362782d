/*
 * Four kinds numbered 0 to 3, with Unknown as the default 0.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum TocType
    {
        Unknown = 0,
        Raster,
        Vector,
        WMS
    }
}
