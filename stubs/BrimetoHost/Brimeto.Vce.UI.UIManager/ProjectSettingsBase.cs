// Stand-in for Brimeto.Vce.UI.UIManager.ProjectSettingsBase of the host application's SDK: a page of the project settings dialog (a plain WinForms user control) over a property-grid object collection.
using System.Windows.Forms;
using Brimeto.Vce.Interfaces.ProjectSettings;

namespace Brimeto.Vce.UI.UIManager
{
    public abstract class ProjectSettingsBase : UserControl
    {
        /// <summary>The objects the page shows.</summary>
        protected PGObjectCollection m_iSO;

        protected ProjectSettingsBase(IProjectSettingsHostForm projectSettingsHostForm)
        {
            HostForm = projectSettingsHostForm;
        }

        public IProjectSettingsHostForm HostForm { get; }

        public abstract string HelpTopicName { get; }

        public abstract string FriendlyName { get; }

        /// <summary>Saves the page's values; the host's page keeps none of its own.</summary>
        public virtual void Save()
        {
        }
    }
}
