using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    public partial class CreateSurfaceCrossSectionFiguresCmdUI : CommandUI
    {
        private void SetSettings()
        {
            bool flag = this.an == null;
            if (!flag)
            {
                ConstructionCommandsSettings constructionCommandsSettings = ConstructionCommandsSettings.ProvideObject(this.an);
                bool flag2 = constructionCommandsSettings == null;
                if (!flag2)
                {
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(61322), this.brf.Checked);
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(58648), this.bre.Checked);
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(59297), this.brd.Checked);
                    constructionCommandsSettings.SetString(CreateSurfaceCrossSectionFiguresCmdUI.GetString(57647), this.bsr.GetSettingString());
                    constructionCommandsSettings.SetString(CreateSurfaceCrossSectionFiguresCmdUI.GetString(60469), this.bsz.GetSettingString());
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(60458), this.bj.Groups[CreateSurfaceCrossSectionFiguresCmdUI.GetString(61052)].Expanded);
                    constructionCommandsSettings.SetDouble(CreateSurfaceCrossSectionFiguresCmdUI.GetString(62175), this.nd.Distance);
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(63724), this.bsx.Checked);
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(63593), this.bsy.Checked);
                    constructionCommandsSettings.SetDouble(CreateSurfaceCrossSectionFiguresCmdUI.GetString(60661), this.bsv.Distance);
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(58539), this.bsu.Checked);
                    constructionCommandsSettings.SetUInt32(CreateSurfaceCrossSectionFiguresCmdUI.GetString(61475), this.bst.SelectedSerialNumber());
                    constructionCommandsSettings.SetDouble(CreateSurfaceCrossSectionFiguresCmdUI.GetString(60094), this.brm.Value);
                    constructionCommandsSettings.SetDouble(CreateSurfaceCrossSectionFiguresCmdUI.GetString(61026), this.brl.Value);
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(59696), this.bj.Groups[CreateSurfaceCrossSectionFiguresCmdUI.GetString(59693)].Expanded);
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(61651), this.brr.Checked);
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(63409), this.brt.Checked);
                    constructionCommandsSettings.SetString(CreateSurfaceCrossSectionFiguresCmdUI.GetString(57417), this.brn.Text);
                    constructionCommandsSettings.SetString(CreateSurfaceCrossSectionFiguresCmdUI.GetString(60288), this.brq.Text);
                    constructionCommandsSettings.SetDouble(CreateSurfaceCrossSectionFiguresCmdUI.GetString(59829), this.bsg.Value);
                    constructionCommandsSettings.SetDouble(CreateSurfaceCrossSectionFiguresCmdUI.GetString(59144), this.bse.Value);
                    constructionCommandsSettings.SetDouble(CreateSurfaceCrossSectionFiguresCmdUI.GetString(57819), this.bsc.Value);
                    constructionCommandsSettings.SetDouble(CreateSurfaceCrossSectionFiguresCmdUI.GetString(62105), this.bsa.Value);
                    constructionCommandsSettings.SetUInt32(CreateSurfaceCrossSectionFiguresCmdUI.GetString(63412), this.bsk.SelectedSerialNumber());
                    constructionCommandsSettings.SetUInt32(CreateSurfaceCrossSectionFiguresCmdUI.GetString(61150), this.bsm.SelectedSerialNumber());
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(57946), this.bsq.Checked);
                    constructionCommandsSettings.SetUInt32(CreateSurfaceCrossSectionFiguresCmdUI.GetString(57583), this.bsi.SelectedSerialNumber());
                    constructionCommandsSettings.SetUInt32(CreateSurfaceCrossSectionFiguresCmdUI.GetString(60618), this.bsn.SelectedSerialNumber());
                    constructionCommandsSettings.SetBoolean(CreateSurfaceCrossSectionFiguresCmdUI.GetString(61796), this.brz.Checked);
                    constructionCommandsSettings.SetUInt32(CreateSurfaceCrossSectionFiguresCmdUI.GetString(62876), this.brp.SelectedSerialNumber());
                    constructionCommandsSettings.SetUInt32(CreateSurfaceCrossSectionFiguresCmdUI.GetString(60788), this.bro.SelectedSerialNumber());
                }
            }
        }

        private void ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (this.ho)
            {
                return;
            }
            NumericEdit nEdit = sender as NumericEdit;
            this.UpdateFromDistances(nEdit);
        }

        private void UpdateFromTextBoxFilenames()
        {
            this.brn.Enabled = this.brs.Checked;
            this.brq.Enabled = this.brr.Checked;
        }

        private void OnAppliedQuantityChanged(object sender, CancelableGroupEventArgs e)
        {
            if (e.Group.Settings.ShowExpansionIndicator != DefaultableBoolean.True)
            {
                e.Cancel = true;
            }
        }

        private void OnOk(object sender, EventArgs e)
        {
            this.Ok.Enabled = false;
            bool flag = this.IsLegalForOk();
            if (flag)
            {
                this.CreateFigures();
            }
            this.Ok.Enabled = true;
        }

        private void OnCancel(object sender, EventArgs e)
        {
            this.CloseCommand();
        }

        private void RadioButtonEvents(object sender, EventArgs e)
        {
            if (this.ho)
            {
                return;
            }
            RadioButton rb = sender as RadioButton;
            bool flag = rb != null && rb.Checked;
            if (flag)
            {
                this.OnEditTextBoxSelection();
            }
            bool flag2 = base.IsHandleCreated;
            if (flag2)
            {
                base.BeginInvoke(new MethodInvoker(this.MarkFormAsModified));
            }
        }

        private void OnUseReport(object sender, EventArgs e)
        {
            if (this.ho)
            {
                return;
            }
            this.UpdateFromUseReport();
        }

        private void UpdateFromUseReport()
        {
            bool flag = this.brz.Checked;
            this.brp.Enabled = flag;
            this.bro.Enabled = flag;
        }

        private bool AnyEntityProvided()
        {
            return this.bsz.GetSelectedEntities().Any<ISnapIn>();
        }

        private void OnSampleInterval(object sender, ValueChangedEventArgs e)
        {
            if (this.ho)
            {
                return;
            }
            bool flag = !this.UpdateHeightFromRange();
            if (flag)
            {
                this.brk.Focus();
            }
        }

        private void OnBeginCenterline(object sender, ValueChangedEventArgs e)
        {
            if (this.ho)
            {
                return;
            }
            bool flag = !this.UpdateFromBeginCenterline() && !this.UpdateFromSampleInterval();
            if (flag)
            {
                this.brk.Focus();
            }
        }
    }
}
