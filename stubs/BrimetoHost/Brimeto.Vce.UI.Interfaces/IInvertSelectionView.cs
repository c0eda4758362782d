// Stand-in for Brimeto.Vce.UI.Interfaces.IInvertSelectionView of the host application's SDK: a view the host's "invert selection" command hands the inversion to.
namespace Brimeto.Vce.UI.Interfaces
{
    public interface IInvertSelectionView
    {
        /// <summary>Selects what the view shows unselected and unselects the rest.</summary>
        void InvertSelection();
    }
}
