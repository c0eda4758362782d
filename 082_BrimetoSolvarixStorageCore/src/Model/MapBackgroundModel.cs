/*
 * Holds three directory or leaf-name strings, each null until set.
 */
namespace Brimeto.Solvarix.Storage.Core.Model
{
    public class MapBackgroundModel
    {
        public string BackgroundMapDir { get; set; }
        public string BackgroundDMapDir { get; set; }
        public string MosaicLeafName { get; set; }
    }
}
