// Stand-in for Brimeto.DiskIO.IOptionsPage of the host application's SDK: one page of the options dialog.
namespace Brimeto.DiskIO
{
    public interface IOptionsPage
    {
    }
}
