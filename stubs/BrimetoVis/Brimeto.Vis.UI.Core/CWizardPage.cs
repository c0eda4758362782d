// Stand-in for the host's Vis SDK: a page of a Vis wizard, with its title, description and help topic; it loads from
// and saves to the wizard's data (a page that saves false stays shown).
using System.Windows.Controls;
using System.Windows.Input;

namespace Brimeto.Vis.UI.Core
{
    public class CWizardPage : UserControl
    {
        public string m_sPageTitle = string.Empty;
        public string m_sPageDescription = string.Empty;
        public string m_sHelpTopic = string.Empty;

        /// <summary>The wizard showing the page.</summary>
        public CWizardDialog WizardDialog { get; set; }

        public CWizardDialog GetWizardDialog() => WizardDialog;

        public virtual bool LoadPage(object oWizardData, bool bIsBackButton) => true;

        public virtual bool SavePage(object oWizardData, bool bFinished, bool bIsBackButton) => true;

        public virtual void FocusFirstControl()
        {
            MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
        }
    }
}
