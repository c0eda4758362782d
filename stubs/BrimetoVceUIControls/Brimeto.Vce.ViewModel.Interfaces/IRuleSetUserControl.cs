// Stand-in for Brimeto.Vce.ViewModel.Interfaces.IRuleSetUserControl of the host application: the view of one extraction rule set in the line extraction panel.
namespace Brimeto.Vce.ViewModel.Interfaces
{
    public interface IRuleSetUserControl
    {
        /// <summary>Puts the focus on the view's first input.</summary>
        void FocusFirst();

        /// <summary>Clears what the user entered, when the rule set is entered again.</summary>
        void ClearUserInput();
    }
}
