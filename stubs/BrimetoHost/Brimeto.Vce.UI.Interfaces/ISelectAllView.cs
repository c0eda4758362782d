// Stand-in for Brimeto.Vce.UI.Interfaces.ISelectAllView of the host application's SDK: a view the host's "select all" command asks for the serial numbers of all it shows.
namespace Brimeto.Vce.UI.Interfaces
{
    public interface ISelectAllView
    {
        /// <summary>The serial numbers of the entities the view shows (those it would select).</summary>
        uint[] SelectAll();
    }
}
