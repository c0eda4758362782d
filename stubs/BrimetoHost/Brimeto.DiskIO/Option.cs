// Stand-in for Brimeto.DiskIO.Option of the host application: the table of the application's stored options, with only the
// options the parts read and write (through OptionsManager, by key).
namespace Brimeto.DiskIO
{
    public static class Option
    {
        /// <summary>Whether the layer standardizing panel also gives moved entities the new layer's style.</summary>
        public static readonly OptionId StandardizeLayersReplaceEntityStyle = new OptionId("StandardizeLayersReplaceEntityStyle");
    }
}
