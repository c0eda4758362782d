/*
 * Shows a logo and three text boxes (user name, organization, password) and exchanges their text
 * with a TccSettings object through the Settings property. Assigning Settings stores a clone and
 * fills the boxes. Reading it copies the current box text back into that stored object, creating
 * one first if none was assigned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brimeto.Vce.Services.Tcc;
using Brimeto.Vce.UI.Services;
using System.Runtime.InteropServices;
using Brimeto.Vce.Interfaces.Services;

namespace Brimeto.Vis.UI.TccCommands
{
    /// <summary>
    /// Class representing the plugin that provides the user with the input necessary to connect to the TCC.
    /// </summary>
    [ExternalServiceSettingsPanel("DC7A122C-90CA-40B5-8182-92C428866C01")]
    [Guid("B8142AE0-0D3C-47D1-BDC0-54D49CC17026")]
    [ToolboxItem(false)]
    public partial class TccServiceSettingsPanel : UserControl, IExternalServiceSettingsPanel
    {
        /// <summary>
        /// Clone of the last assigned settings; the getter writes the edited box text into it.
        /// </summary>
        private TccSettings m_Settings;

        /// <summary>
        /// Constructor.
        /// </summary>
        public TccServiceSettingsPanel()
        {
            InitializeComponent();
            m_pbBrimetoConnectLogo.Image = new Bitmap(typeof(TccServiceSettingsPanel).Assembly.GetManifestResourceStream("BrimetoConnectLogoPackage.png"));
            // Zoom scales the logo to fit the picture box while keeping its aspect ratio.
            m_pbBrimetoConnectLogo.SizeMode = PictureBoxSizeMode.Zoom;
        }

        #region IExternalServiceSettingsPanel Members

        /// <summary>
        /// Gets or sets the settings for TCC.
        /// </summary>
        public Brimeto.Vce.Interfaces.Services.IExternalServiceSettings Settings
        {
            get
            {
                // Each read returns this same instance, so a later read overwrites fields a caller
                // got from an earlier one.
                if (m_Settings == null)
                    m_Settings = new TccSettings();

                m_Settings.UserName = m_tbUserName.Text;
                m_Settings.Organization = m_tbOrganization.Text;
                m_Settings.Password = m_tbPassword.Text;

                return m_Settings;
            }

            set
            {
                // Storing a clone keeps the caller's object unchanged by edits in the panel; the
                // cast requires the value to be a TccSettings.
                m_Settings = (TccSettings)value.Clone();
                m_tbUserName.Text = m_Settings.UserName;
                m_tbOrganization.Text = m_Settings.Organization;
                m_tbPassword.Text = m_Settings.Password;
            }
        }

        #endregion

        #region Public Member Functions

        public void FocusOnFirstEmptyField()
        {
            // Tries the boxes top to bottom and focuses the first empty one; if all three hold
            // text, focus goes back to user name.
            if(m_tbUserName.Text.Length == 0)
                m_tbUserName.Focus();
            else if (m_tbOrganization.Text.Length == 0)
                m_tbOrganization.Focus();
            else if (m_tbPassword.Text.Length == 0)
                m_tbPassword.Focus();
            else
                m_tbUserName.Focus();
        }


        /// <summary>
        /// Clients can call this method to validate settings before apply.
        /// </summary>
        public bool ValidateSettings()
        {
            // Every call returns true, since no field is checked.
            return true;
        }
        #endregion
    }
}
