/*
 * Drives the automatic-registration controls and the three reference-pair rows of the pairwise
 * scan registration UI. StartAutomaticRegistration and StopAutomaticRegistration switch which
 * buttons are usable and start or stop aw. UpdateAutomaticRegistrationButton alternates bk between
 * two appearances each time it runs. The reference handlers center the reference and moving scan
 * windows on a pair's coordinates, or clear a pair and call FocusPointPair. The RMS handler edits
 * four tolerance options and refreshes the UI.
 */
using ADPCS;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using ISDK.Core.Scanning;
using ISDK.Core.UnitsOfMeasure;
using System;
using System.Drawing.Text;
using System.Windows.Forms;
using Brimeto.DiskIO;
using Brimeto.Sdk.Features;
using Brimeto.Vce;
using Brimeto.Vce.Hoops;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.Services;
using Brimeto.Vce.Scanning;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client.Dialogs.UIBinding;
using Brimeto.Vce.UI.Client.FormControls;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.IDE;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.ViewModel;
using Brimeto.Vce.ViewModel.WPF.Bookmarks;
using Brimeto.Vce.ViewModel.WPF.Scanning;
using Brimeto.Windows.Controls.WPF;


namespace Brimeto.Vce.UI.ScanningCommands
{
    public partial class PairwiseScanRegistrationCmdUI : ScanningCommandUI
    {
        private delegate void FormCommand();

        #region Inner Classes
        /// <summary>
        /// Plain holder pairing an enabled flag with a type description. Neither property checks
        /// the value it is given.
        /// </summary>
        private class TableItem
        {
            private bool isEnable;
            private string typeDescription;
            public bool IsEnable
            {
                get { return isEnable; }
                set { isEnable = value; }
            }
            public string TypeDescription
            {
                get { return typeDescription; }
                set { typeDescription = value; }
            }

            public TableItem()
            {
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns at once while aw.Enabled is true, so a second start does not repeat the setup.
        /// Otherwise bk is shown and enabled and bh and bm are disabled. aw.Start is called last,
        /// after the controls are in their running state.
        /// </summary>
        private void StartAutomaticRegistration()
        {
            if (aw.Enabled)
                return;

            bk.Enabled = true;
            bk.Visible = true;
            bh.Enabled = false;
            bm.Enabled = false;
            aw.Start();
        }

        /// <summary>
        /// Reverses StartAutomaticRegistration. bk gets its default appearance back before it is
        /// hidden, so stopping partway through the alternation does not carry the alternate look
        /// into the next start.
        /// </summary>
        private void StopAutomaticRegistration()
        {
            aw.Stop();
            bk.Appearance = bk.Appearances["AutomaticRegistrationButtonDefaultAppearance"];
            bk.Enabled = false;
            bk.Visible = false;
            bh.Enabled = true;
            bm.Enabled = true;
        }

        /// <summary>
        /// Each call switches to the other appearance. Appearance2 becomes Appearance1, and any
        /// other key, including the default, becomes Appearance2.
        /// </summary>
        private void UpdateAutomaticRegistrationButton(object sender, EventArgs e)
        {
            if (bk.Appearance.Key == "AutomaticRegistrationButtonAppearance2")
                bk.Appearance = bk.Appearances["AutomaticRegistrationButtonAppearance1"];
            else
                bk.Appearance = bk.Appearances["AutomaticRegistrationButtonAppearance2"];
        }

        /// <summary>
        /// Each side is handled separately. A valid From coordinate centers the reference window, a
        /// valid To coordinate centers the moving window, and a missing window is skipped.
        /// BtnRef2_Click and BtnRef3_Click repeat this for lc and ld.
        /// </summary>
        private void BtnRef1_Click(object sender, EventArgs e)
        {
            // Center First ref
            if (lb.FromCoordinateValid)
            {
                if (ReferenceScansWindow != null)
                {
                    ReferenceScansWindow.CenterView(lb.FromCoordinate);
                }
            }
            if (lb.ToCoordinateValid)
            {
                if (MovingScansWindow != null)
                {
                    MovingScansWindow.CenterView(lb.ToCoordinate);
                }
            }
        }

        private void BtnRef2_Click(object sender, EventArgs e)
        {
            if (lc.FromCoordinateValid)
            {
                if (ReferenceScansWindow != null)
                {
                    ReferenceScansWindow.CenterView(lc.FromCoordinate);
                }
            }
            if (lc.ToCoordinateValid)
            {
                if (MovingScansWindow != null)
                {
                    MovingScansWindow.CenterView(lc.ToCoordinate);
                }
            }
        }

        private void BtnRef3_Click(object sender, EventArgs e)
        {
            if (ld.FromCoordinateValid)
            {
                if (ReferenceScansWindow != null)
                {
                    ReferenceScansWindow.CenterView(ld.FromCoordinate);
                }
            }
            if (ld.ToCoordinateValid)
            {
                if (MovingScansWindow != null)
                {
                    MovingScansWindow.CenterView(ld.ToCoordinate);
                }
            }
        }

        /// <summary>
        /// Seeds the editor with the Item2 values of lh and li. Only an OK result writes the four
        /// options and refreshes the UI. The main window is brought to the front either way, and
        /// the dialog is disposed even if showing it throws.
        /// </summary>
        private void ButtonEditRMS_Click(object sender, EventArgs e)
        {
            Tuple<double, double> RefMaxRMSSettings = new Tuple<double, double>(lh.Value1.Item2, lh.Value2.Item2);
            Tuple<double, double> MovMaxRMSSettings = new Tuple<double, double>(li.Value1.Item2, li.Value2.Item2);
            ScanRegistrationResultEditor dialog = new ScanRegistrationResultEditor(RefMaxRMSSettings, MovMaxRMSSettings);
            try
            {
                dialog.ShowDialog();
                if (dialog.DialogResult == DialogResult.OK)
                {
                    OptionsManager.SetValue("Settings/Max_Angle_Rms", dialog.RMSSettings.Item1);
                    OptionsManager.SetValue("Settings/Max_Translation_Rms", dialog.RMSSettings.Item2);
                    // OverlapSettings.Item2 is the recovery threshold and Item1 the centroid
                    // distance, which is the reverse of the order in which they are written here.
                    OptionsManager.SetValue("Settings/Recovery_Threshold", dialog.OverlapSettings.Item2);
                    OptionsManager.SetValue("Settings/Max_centroid_distance", dialog.OverlapSettings.Item1);
                    UpdateControlUI();
                }
                ((Form)BrimetoOffice.TheOffice.MainWindow).BringToFront();
            }
            finally
            {
                if (dialog != null)
                    dialog.Dispose();
            }

        }

        /// <summary>
        /// Clears the first pair, then calls FocusPointPair. The second and third clear handlers do
        /// the same for lc and ld.
        /// </summary>
        private void ButtonClearRef1_Click(object sender, EventArgs e)
        {
            lb.Clear();
            FocusPointPair();
        }

        private void ButtonClearRef2_Click(object sender, EventArgs e)
        {
            lc.Clear();
            FocusPointPair();
        }

        private void ButtonClearRef3_Click(object sender, EventArgs e)
        {
            ld.Clear();
            FocusPointPair();
        }

        /// <summary>
        /// lw guards the unsubscribe so subscrToStnRegEvents(false) runs once per subscription.
        /// Resetting lw makes later calls do nothing until it is set again.
        /// </summary>
        private void UnregisterFromResultsUpdate()
        {
            if (lw)
            {
                subscrToStnRegEvents(false);
                lw = false;
            }
        }
        #endregion

    }
}
