using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.PlanSet;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.UIManager;
using Control = System.Windows.Forms.Control;

#nullable disable
namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    public partial class CreateSurfaceCrossSectionSheetsCmdUI : HighlightingCommandUI
    {
        private bool ValidateSurfaceSelectionIntervalControl(NumericEdit control)
        {
            g.SetError(control, "");

            double num = Math.Round(control.Value, 0, MidpointRounding.AwayFromZero);
            bool flag = ho;
            ho = true;
            control.Value = num;
            ho = flag;

            if (!double.IsNaN(num) && !(num < int.MinValue) && !(num > int.MaxValue) && (int)num >= 1)
                return false;

            if (!bva)
                g.SetError(control, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidInterval);

            return true;
        }

        private bool HasInvalidLayoutData(out Control control)
        {
            control = null;

            if (HasInvalidSheetName())
            {
                control = bxe;
                return true;
            }

            if (ValidateDistanceControl(bsg))
            {
                control = bsg;
                return false;
            }

            if (ValidateSurfaceSelectionIntervalControl(bse))
            {
                control = bse;
                return true;
            }

            if (ValidateDistanceControl(bsc))
            {
                control = bsc;
                return false;
            }

            if (ValidateSurfaceSelectionIntervalControl(bsa))
            {
                control = bsa;
                return true;
            }

            if (bsk.SelectedLayer() == null)
            {
                if (!bva)
                    g.SetError(bsk, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidLayer);

                control = bsk;

                return true;
            }

            if (bsm.SelectedStyle() == null)
            {
                if (!bva)
                    g.SetError(bsm, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidTextStyle);

                control = bsm;

                return true;
            }

            if (bsi.SelectedLayer() == null)
            {
                if (!bva)
                    g.SetError(bsi, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidLayer);

                control = bsi;

                return true;
            }

            if (bsn.SelectedStyle() == null)
            {
                if (!bva)
                    g.SetError(bsn, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidTextStyle);

                control = bsn;

                return true;
            }

            if (HasInvalidFigureBounds())
            {
                control = bsn;
                return true;
            }

            if (brz.Checked)
            {
                if (bxb.SelectedLayer() == null)
                {
                    if (!bva)
                        g.SetError(bxb, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidLayer);

                    control = bxb;

                    return true;
                }

                if (bxa.SelectedStyle() == null)
                {
                    if (!bva)
                        g.SetError(bxa, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidTextStyle);

                    control = bxa;

                    return true;
                }
            }

            return false;
        }

        private bool ValidateData()
        {
            if (HasInvalidLinesList())
            {
                if (!bva)
                    FocusControl("", bwg);

                return true;
            }

            if (bre.Checked)
            {
                if (HasInvalidAxisSettings(out Control control2))
                {
                    if (!bva)
                        FocusControl("", control2);

                    return true;
                }
            }

            if (bvb.Count == 0)
            {
                if (!bva)
                {
                    g.SetError(bwb, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_NoLineAdded);
                    FocusControl("", bwb);
                }

                return true;
            }

            if (HasInvalidAlignmentSelection(out Control control3))
            {
                if (!bva)
                    FocusControl("", control3);

                return true;
            }

            if (HasInvalidFigurePointsParameters(out Control control4))
            {
                if (!bva)
                    FocusControl("", control4);

                return true;
            }

            if (HasInvalidLayoutData(out Control control5))
            {
                if (!bva)
                    FocusControl("", control5);

                return true;
            }

            return false;
        }

        private void UpdateNameControlsEnabled()
        {
            bool flag = brt.Checked;

            bxd.Enabled = !flag;
            bxe.Enabled = !flag;
        }

        private void UpdateDimensioningControlsEnabled()
        {
            bool flag = brz.Checked;

            bxb.Enabled = flag;
            bxa.Enabled = flag;
        }

        private bool HasSelectedEntities()
        {
            return bsz.GetSelectedEntities().Any();
        }

        private bool IsSheetView(IViewSupportsCursor view)
        {
            HoopsPlanView planView = view as HoopsPlanView;

            if (planView != null)
                return planView.IsSheetView;

            return false;
        }

        private void FocusControl(string groupKey, Control control)
        {
            if (!string.IsNullOrEmpty(groupKey) && bj.Groups.Exists(groupKey))
            {
                bj.Groups.CollapseAll();
                bj.Groups[groupKey].Expanded = true;
            }

            control.Focus();
        }

        private bool CreateSheets()
        {
            using (new PostWaitCursor())
            {
                if (ValidateData())
                    return false;

                List<SurfaceCrossSectionFigureBuilder> builders = CreateFigureBuilders();

                if (builders == null || builders.Count == 0)
                    return false;

                SheetSetBase sheetSet = bwr.SelectedEntity() as SheetSetBase;

                BasicSheet sheet = null;
                string baseName = bwq.Text;
                int sheetIndex = (int)bwp.Value;
                int figuresPerSheet = (int)bwm.Value * (int)aun.Value;

                an.TransactionManager.AddBeginMark(CommandGranularity.Command, Command.Caption);

                ITransactionControl transactionManager = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;

                using (TransactMethodCall transaction = new TransactMethodCall((ITransactionCollector)transactionManager))
                {
                    try
                    {
                        int figureCount = 0;

                        foreach (SurfaceCrossSectionFigureBuilder builder in builders)
                        {
                            if (sheet == null)
                            {
                                sheet = ((EntityContainerAsList)sheetSet).Add(typeof(BasicSheet)) as BasicSheet;

                                string sheetBaseName = baseName + (sheetIndex++).ToString();
                                string sheetName = sheetBaseName;
                                int suffix = 1;

                                while (!IsSheetNameAvailable(sheetSet, sheetName))
                                    sheetName = sheetBaseName + (suffix++).ToString();

                                sheet.Name = sheetName;
                            }

                            builder.MyContainer = sheet;
                            builder.CreateFigure();

                            if (++figureCount != figuresPerSheet)
                                continue;

                            figureCount = 0;
                            sheet = null;
                        }

                        RefreshViews();
                        transaction.Commit();
                    }
                    finally
                    {
                        FocusControl("", bwb);
                    }
                }

                int createdSheets = sheetIndex - (int)bwp.Value;
                string message = string.Format(StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_CreatedSheetResult, createdSheets);

                if (bwl.Checked)
                {
                    message = string.Concat(message, Environment.NewLine, string.Format(StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_CreatedSheetScale, builders.First().Scale));
                }

                VceMessageBox.ShowInformation(message);

                an.TransactionManager.AddEndMark(CommandGranularity.Command);
            }

            return true;
        }

        private void MoveSelectedRows(bool up)
        {
            var dataGridViewRows = new List<DataGridViewRow>();

            foreach (DataGridViewRow dataGridViewRow in bwg.SelectedRows)
            {
                if (!dataGridViewRow.IsNewRow)
                    dataGridViewRows.Add(dataGridViewRow);
            }

            if (dataGridViewRows.Count == 0)
                return;

            int num2;

            if (up)
            {
                num2 = dataGridViewRows.Min((DataGridViewRow x) => x.Index);

                if (num2 <= 0)
                    return;

                num2--;
            }
            else
            {
                num2 = dataGridViewRows.Max((DataGridViewRow x) => x.Index) - (dataGridViewRows.Count - 1);

                if (num2 + 1 >= bwg.RowCount)
                    return;

                num2++;
            }

            ho = true;

            bwg.SuspendLayout();

            foreach (DataGridViewRow item in dataGridViewRows)
            {
                bwg.Rows.Remove(item);
            }

            dataGridViewRows.Reverse();

            if (num2 < bwg.RowCount)
            {
                bwg.Rows.InsertRange(num2, dataGridViewRows.ToArray());
            }
            else
            {
                bwg.Rows.AddRange(dataGridViewRows.ToArray());
            }

            bwg.ClearSelection();
            dataGridViewRows.ForEach(BuildList);

            bwg.FirstDisplayedScrollingRowIndex = num2;
            bwg.ResumeLayout();

            ho = false;
        }

        private bool IsSheetNameAvailable(SheetSetBase sheetSet, string baseName)
        {
            foreach (ISnapIn snapIn in (EntityContainerAsList)sheetSet)
            {
                BasicSheet sheet = snapIn as BasicSheet;

                if (sheet != null && string.Equals(sheet.Name, baseName))
                    return false;
            }

            return true;
        }

        private string RetrieveValidSheetName(string baseName, bool beingNested = false)
        {
            string result;

            if (string.IsNullOrEmpty(baseName))
            {
                if (!beingNested)
                    return bxe.Text;

                return ".Figure";
            }

            int key = baseName.Last();

            if (baseName.Length > 1)
                result = baseName.Substring(0, baseName.Length - 1);
            else
                result = string.Empty;

            if (key == ':')
            {
                result = RetrieveValidSheetName(result, beingNested: true);
                return result + ".Figure";
            }

            if (key == '|')
            {
                result = RetrieveValidSheetName(result, beingNested: true);
                return result + ".Figure";
            }

            return result + ((char)(key + 1)).ToString();
        }
    }
}
