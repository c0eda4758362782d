/*
 * Validates the settings of the surface cross-section sheet dialog and creates the sheets from
 * them. ValidateData checks the inputs in a fixed order, stops at the first problem and returns
 * true when it finds one; while _isPreviewChecking is set, the checks run without showing error
 * marks or moving focus. CreateSheets runs that validation, gets the figure builders and places
 * their figures onto newly added sheets inside one command transaction. The other helpers enable
 * or disable controls, move grid rows and derive sheet names.
 */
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
        /// <summary>
        /// Returns true when the interval is invalid, which is the reverse of what the name
        /// suggests. The value is first rounded half away from zero and written back, so 2.5
        /// becomes 3 and 0.4 becomes 0, which then fails. NaN, values outside the int range and
        /// anything below 1 after rounding are rejected.
        /// </summary>
        private bool ValidateSurfaceSelectionIntervalControl(NumericEdit control)
        {
            // The old error mark is cleared first, so a value that passes leaves no stale mark
            // behind.
            statusProvider1.SetError(control, "");

            double roundedValue = Math.Round(control.Value, 0, MidpointRounding.AwayFromZero);
            // The write-back runs with _isLoaded forced to true, and the previous flag value is
            // put back afterwards instead of being reset to false.
            bool wasLoaded = _isLoaded;
            _isLoaded = true;
            control.Value = roundedValue;
            _isLoaded = wasLoaded;

            if (!double.IsNaN(roundedValue) && !(roundedValue < int.MinValue) && !(roundedValue > int.MaxValue) && (int)roundedValue >= 1)
                return false;

            if (!_isPreviewChecking)
                statusProvider1.SetError(control, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidInterval);

            return true;
        }

        /// <summary>
        /// Checks the layout page in order: the sheet name, the distances and intervals, the title
        /// and ruler layers and text styles, the figure bounds, and then the plan-view layer and
        /// style only when plan-view text is checked. The first failing control is returned through
        /// the out parameter.
        /// </summary>
        private bool HasInvalidLayoutData(out Control control)
        {
            control = null;

            if (HasInvalidSheetName())
            {
                control = _firstSymbolTextBox;
                return true;
            }

            if (ValidateDistanceControl(VerticalRulernumericEdit))
            {
                control = VerticalRulernumericEdit;
                return false;
            }

            if (ValidateSurfaceSelectionIntervalControl(LTIntervalnumericEdit))
            {
                control = LTIntervalnumericEdit;
                return true;
            }

            if (ValidateDistanceControl(HoizontalRulernumericEdit))
            {
                control = HoizontalRulernumericEdit;
                return false;
            }

            if (ValidateSurfaceSelectionIntervalControl(_horizontalRulerIntervalEdit))
            {
                control = _horizontalRulerIntervalEdit;
                return true;
            }

            // A layer or style combo with nothing selected counts as invalid. Its error mark is
            // suppressed during preview checks, but the control is still reported.
            if (_TitleLayer.SelectedLayer() == null)
            {
                if (!_isPreviewChecking)
                    statusProvider1.SetError(_TitleLayer, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidLayer);

                control = _TitleLayer;

                return true;
            }

            if (cSTitleTextStyleTextStyle.SelectedStyle() == null)
            {
                if (!_isPreviewChecking)
                    statusProvider1.SetError(cSTitleTextStyleTextStyle, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidTextStyle);

                control = cSTitleTextStyleTextStyle;

                return true;
            }

            if (_RulerLayer.SelectedLayer() == null)
            {
                if (!_isPreviewChecking)
                    statusProvider1.SetError(_RulerLayer, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidLayer);

                control = _RulerLayer;

                return true;
            }

            if (mTextStyleTextStyle.SelectedStyle() == null)
            {
                if (!_isPreviewChecking)
                    statusProvider1.SetError(mTextStyleTextStyle, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidTextStyle);

                control = mTextStyleTextStyle;

                return true;
            }

            if (HasInvalidFigureBounds())
            {
                control = mTextStyleTextStyle;
                return true;
            }

            // The plan-view layer and style are only required when plan-view text is shown, which
            // matches UpdateDimensioningControlsEnabled enabling them only in that case.
            if (_planViewTextCheckBox.Checked)
            {
                if (_PlanViewLayer.SelectedLayer() == null)
                {
                    if (!_isPreviewChecking)
                        statusProvider1.SetError(_PlanViewLayer, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidLayer);

                    control = _PlanViewLayer;

                    return true;
                }

                if (_planViewTextStyle.SelectedStyle() == null)
                {
                    if (!_isPreviewChecking)
                        statusProvider1.SetError(_planViewTextStyle, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_InvalidTextStyle);

                    control = _planViewTextStyle;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true at the first failing check. The axis settings are only checked when the
        /// surface figure option is selected. The line set must hold at least one line, and that
        /// check comes after the grid rows have been validated.
        /// </summary>
        private bool ValidateData()
        {
            if (HasInvalidLinesList())
            {
                if (!_isPreviewChecking)
                    FocusControl("", dataGridView1);

                return true;
            }

            if (_surfaceFigureRadioButton.Checked)
            {
                if (HasInvalidAxisSettings(out Control control2))
                {
                    if (!_isPreviewChecking)
                        FocusControl("", control2);

                    return true;
                }
            }

            if (_lineSet.Count == 0)
            {
                if (!_isPreviewChecking)
                {
                    statusProvider1.SetError(memberSelection1, StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_NoLineAdded);
                    FocusControl("", memberSelection1);
                }

                return true;
            }

            if (HasInvalidAlignmentSelection(out Control control3))
            {
                if (!_isPreviewChecking)
                    FocusControl("", control3);

                return true;
            }

            if (HasInvalidFigurePointsParameters(out Control control4))
            {
                if (!_isPreviewChecking)
                    FocusControl("", control4);

                return true;
            }

            if (HasInvalidLayoutData(out Control control5))
            {
                if (!_isPreviewChecking)
                    FocusControl("", control5);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Using existing names makes the prefix and first-symbol boxes irrelevant, so they are
        /// disabled.
        /// </summary>
        private void UpdateNameControlsEnabled()
        {
            bool useExistingName = _existingNameRadioButton.Checked;

            _lineNamePrefixTextBox.Enabled = !useExistingName;
            _firstSymbolTextBox.Enabled = !useExistingName;
        }

        private void UpdateDimensioningControlsEnabled()
        {
            bool showPlanViewText = _planViewTextCheckBox.Checked;

            _PlanViewLayer.Enabled = showPlanViewText;
            _planViewTextStyle.Enabled = showPlanViewText;
        }

        private bool HasSelectedEntities()
        {
            return _pointCloudsGrid.GetSelectedEntities().Any();
        }

        /// <summary>
        /// Only a HoopsPlanView can report being a sheet view. Any other view, including null,
        /// gives false.
        /// </summary>
        private bool IsSheetView(IViewSupportsCursor view)
        {
            HoopsPlanView planView = view as HoopsPlanView;

            if (planView != null)
                return planView.IsSheetView;

            return false;
        }

        /// <summary>
        /// Expanding a group needs a non-empty key that exists in the explorer bar; that group is
        /// then the only one left expanded. Every call in this code passes an empty key, so only
        /// the focus change happens.
        /// </summary>
        private void FocusControl(string groupKey, Control control)
        {
            if (!string.IsNullOrEmpty(groupKey) && ultraExplorerBar1.Groups.Exists(groupKey))
            {
                ultraExplorerBar1.Groups.CollapseAll();
                ultraExplorerBar1.Groups[groupKey].Expanded = true;
            }

            control.Focus();
        }

        /// <summary>
        /// Returns false when validation fails or there are no builders, and true once the sheets
        /// are built. The wait cursor stays up for the whole run, including the result message box.
        /// </summary>
        private bool CreateSheets()
        {
            using (new PostWaitCursor())
            {
                if (ValidateData())
                    return false;

                List<SurfaceCrossSectionFigureBuilder> builders = CreateCrossSectionSheetBuilderList();

                if (builders == null || builders.Count == 0)
                    return false;

                // The target sheet set is whatever the picker currently holds, cast to
                // SheetSetBase.
                SheetSetBase sheetSet = OPEDEntityPicker.SelectedEntity() as SheetSetBase;

                BasicSheet sheet = null;
                string baseName = _sheetNamePrefixTextBox.Text;
                int sheetIndex = (int)_firstSheetNumberEdit.Value;
                // The grid size gives the figure count per sheet. For example, 2 columns by 3 rows
                // gives 6, so builders 1 to 6 fill the first sheet and the seventh opens a new
                // one. If the product is zero or less, the counter never matches, and every figure
                // goes on one sheet.
                int figuresPerSheet = (int)_columnCountEdit.Value * (int)_rowCountEdit.Value;

                // The begin mark here and the end mark after the message box group the whole
                // operation as one command.
                _project.TransactionManager.AddBeginMark(CommandGranularity.Command, Command.Caption);

                ITransactionControl transactionManager = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;

                using (TransactMethodCall transaction = new TransactMethodCall((ITransactionCollector)transactionManager))
                {
                    try
                    {
                        int figureCount = 0;

                        foreach (SurfaceCrossSectionFigureBuilder builder in builders)
                        {
                            // A new sheet is added only when none is open, either at the start or
                            // after the previous sheet filled up.
                            if (sheet == null)
                            {
                                sheet = ((EntityContainerAsList)sheetSet).Add(typeof(BasicSheet)) as BasicSheet;

                                // The sheet number advances once per sheet. If the name is taken,
                                // a counter is appended to the numbered name: with prefix "S" and
                                // index 1, "S1" is tried first, then "S11", "S12" and so on, until
                                // IsSheetNameAvailable accepts one.
                                string sheetBaseName = baseName + (sheetIndex++).ToString();
                                string sheetName = sheetBaseName;
                                int suffix = 1;

                                while (!IsSheetNameAvailable(sheetSet, sheetName))
                                    sheetName = sheetBaseName + (suffix++).ToString();

                                sheet.Name = sheetName;
                            }

                            // Each builder is attached to the current sheet before it draws its
                            // figure there.
                            builder.MyContainer = sheet;
                            builder.CreateFigure();

                            if (++figureCount != figuresPerSheet)
                                continue;

                            figureCount = 0;
                            sheet = null;
                        }

                        RefreshViews();
                        // The commit is reached only if every figure was created. The finally
                        // block still returns focus to the member selection when an exception
                        // occurs.
                        transaction.Commit();
                    }
                    finally
                    {
                        FocusControl("", memberSelection1);
                    }
                }

                // Because sheetIndex grew once per sheet, this difference is the number of sheets
                // created. For example, 13 builders at 6 per sheet leave the index 3 above its
                // start.
                int createdSheets = sheetIndex - (int)_firstSheetNumberEdit.Value;
                string message = string.Format(StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_CreatedSheetResult, createdSheets);

                if (_autoScaleRadioButton.Checked)
                {
                    // In auto-scale mode, the scale of the first builder is reported as the scale
                    // used.
                    message = string.Concat(message, Environment.NewLine, string.Format(StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_CreatedSheetScale, builders.First().Scale));
                }

                VceMessageBox.ShowInformation(message);

                _project.TransactionManager.AddEndMark(CommandGranularity.Command);
            }

            return true;
        }

        /// <summary>
        /// Moves the selected rows, apart from the new-row placeholder, one step up or down as a
        /// single contiguous block. A scattered selection such as rows 1 and 4 moved up ends up at
        /// rows 0 and 1.
        /// </summary>
        private void MoveSelectedRows(bool up)
        {
            var dataGridViewRows = new List<DataGridViewRow>();

            foreach (DataGridViewRow dataGridViewRow in dataGridView1.SelectedRows)
            {
                if (!dataGridViewRow.IsNewRow)
                    dataGridViewRows.Add(dataGridViewRow);
            }

            if (dataGridViewRows.Count == 0)
                return;

            int insertIndex;

            if (up)
            {
                // Moving up targets one row above the topmost selected row. Nothing happens if
                // that row is already at the top.
                insertIndex = dataGridViewRows.Min((DataGridViewRow x) => x.Index);

                if (insertIndex <= 0)
                    return;

                insertIndex--;
            }
            else
            {
                // Moving down targets the block's start after the rows are removed, plus one. For
                // example, with rows 2 and 3 selected and 6 rows in total, 3 minus 1 is 2, which
                // becomes 3, so the block lands on rows 3 and 4.
                insertIndex = dataGridViewRows.Max((DataGridViewRow x) => x.Index) - (dataGridViewRows.Count - 1);

                if (insertIndex + 1 >= dataGridView1.RowCount)
                    return;

                insertIndex++;
            }

            // _isLoaded stays true throughout the remove and reinsert and is reset to false at the
            // end, not restored to its earlier value.
            _isLoaded = true;

            dataGridView1.SuspendLayout();

            foreach (DataGridViewRow item in dataGridViewRows)
            {
                dataGridView1.Rows.Remove(item);
            }

            // The collected rows are reversed before reinsertion, so they go back in the opposite
            // order to how SelectedRows listed them.
            dataGridViewRows.Reverse();

            if (insertIndex < dataGridView1.RowCount)
            {
                dataGridView1.Rows.InsertRange(insertIndex, dataGridViewRows.ToArray());
            }
            else
            {
                dataGridView1.Rows.AddRange(dataGridViewRows.ToArray());
            }

            dataGridView1.ClearSelection();
            dataGridViewRows.ForEach(BuildList);

            // The grid scrolls so that the moved block starts at the top of the view.
            dataGridView1.FirstDisplayedScrollingRowIndex = insertIndex;
            dataGridView1.ResumeLayout();

            _isLoaded = false;
        }

        /// <summary>
        /// A name counts as taken only when a BasicSheet in the set has exactly that name, using a
        /// case-sensitive comparison. Other kinds of entries in the set are ignored.
        /// </summary>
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

        /// <summary>
        /// Produces the next name by increasing the last character by one code point, so "A"
        /// becomes "B" and "A9" becomes "A:". An empty name returns the first-symbol text at the
        /// top level, or ".Figure" when the call is nested.
        /// </summary>
        private string RetrieveValidSheetName(string baseName, bool beingNested = false)
        {
            string result;

            if (string.IsNullOrEmpty(baseName))
            {
                if (!beingNested)
                    return _firstSymbolTextBox.Text;

                return ".Figure";
            }

            int key = baseName.Last();

            if (baseName.Length > 1)
                result = baseName.Substring(0, baseName.Length - 1);
            else
                result = string.Empty;

            // A trailing ':' or '|' is dropped, the prefix is incremented recursively and
            // ".Figure" is appended. For example, "A:" becomes "B.Figure", and ":" becomes
            // ".Figure.Figure" because its empty prefix is nested.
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
