/*
 * Carries a VCE_SettingsUI object to CancelUIEventHandler handlers; it is set once in the
 * constructor and then exposed read-only through SettingsUI.
 */
using System.Windows.Forms;

namespace Brimeto.Sdk.UI
{
    public delegate void CancelUIEventHandler(object sender, CancelUIEventArgs e);

    public partial class CancelUIEventArgs
    {
        /// <summary>
        /// SDK settings for UI. 
        /// </summary>
        readonly private VCE_SettingsUI m_settingsUI;

        public CancelUIEventArgs(VCE_SettingsUI settingsUI)
        {
            m_settingsUI = settingsUI;
        }

        public VCE_SettingsUI SettingsUI
        {
            get { return m_settingsUI; }
        }
    }
}
