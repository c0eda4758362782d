// Stand-in for Brimeto.DiskIO.OptionsEventHandler of the host application's SDK: the handler of an option-changed notice.
namespace Brimeto.DiskIO
{
    public delegate void OptionsEventHandler(OptionValueChangeArgs e);
}
