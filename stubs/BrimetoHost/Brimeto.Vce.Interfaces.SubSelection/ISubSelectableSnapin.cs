// Stand-in for Brimeto.Vce.Interfaces.SubSelection.ISubSelectableSnapin of the host application's SDK: an entity whose parts can be selected on their own.
namespace Brimeto.Vce.Interfaces.SubSelection
{
    public interface ISubSelectableSnapin
    {
    }
}
