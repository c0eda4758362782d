// Stand-in for Brimeto.DiskIO.OptionValueChangeArgs of the host application's SDK: what an option-changed notice carries.
namespace Brimeto.DiskIO
{
    public class OptionValueChangeArgs : System.EventArgs
    {
        /// <summary>The name of the option that changed.</summary>
        public string OptionName { get; set; }
    }
}
