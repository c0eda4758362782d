/*
 * Drives a dialog that builds a report comparing chosen coordinate points with target centers
 * extracted from a selected point cloud region. Picked points become ControlPointData rows in a
 * BindingList shown by the grid. Automatic search, or the manual TargetExtractionDialog, fills
 * each row's extracted coordinate, and the highlight bag draws both positions in world views.
 * Model edit and delete events, unit changes and command switches keep rows and overlays current,
 * and isLoading mutes these handlers during programmatic changes. Start or OK validates the rows,
 * fills a TransformPointCloudReport, runs the export command inside a transaction and saves the
 * form's settings to project configuration.
 */
using Infragistics.Shared;
using Infragistics.Win.UltraWinExplorerBar;
using GARTEBEX.UI.Commands.Controls;
using GARTEBEX.UI.Commands.SubDialogs;
using GARTEBEX.UI.Commands.TargetExtraction;
using GARTEBEX.UI.Commands.TargetAssignment;
using GARTEBEX.UI.Commands.Dorsatra;
using GARTEBEX.UI.Reports;
using GARTEBEX.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.ConstructionCommands.Tunnel;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.Options;
using Brimeto.Vce.UI.UIManager;
using Coordinates = Brimeto.Vce.Coordinates;
using Units = Brimeto.Vce.Units;

namespace GARTEBEX.UI.Commands
{
    /// <summary>
    /// Command panel whose controls exist only when a current project was found in the constructor;
    /// every handler below assumes InitializeComponent has run.
    /// </summary>
    public class TransformPointCloudReportCmdUI : HighlightingCommandUI
    {
        /// <summary>
        /// One grid row: a model point identified by its serial number, its position, an optional
        /// extracted coordinate with its formatted text, and an elevation offset. Only PointID,
        /// CoordianteText and OffsetElevation raise PropertyChanged, so only those refresh bound
        /// grid cells when set from code.
        /// </summary>
        public class ControlPointData : INotifyPropertyChanged
        {
            private string pointID = string.Empty;
            private string coordinateText = string.Empty;
            private double elevation;
            /// <summary>
            /// Undefined means no position yet; the constructor replaces it with the point's
            /// position.
            /// </summary>
            private Point3D controlPoint = Point3D.Undefined;
            /// <summary>
            /// Stays Undefined until an extraction succeeds; IsExtracted reads this field, so a row
            /// counts as measured only once it holds a 3D point.
            /// </summary>
            private Point3D extractedCoordinate = Point3D.Undefined;
            /// <summary>
            /// Identity key used by every lookup in the panel: duplicate checks, removal and model
            /// event matching all compare serial numbers, not IDs or positions.
            /// </summary>
            private uint serialNumber;

            public ControlPointData(Coordinates.Point controlPoint)
            {
                // Assigns the backing field directly, so no change notification fires before the
                // row is bound.
                pointID = controlPoint.PointID;
                ControlPoint = controlPoint.Position;
                SerialNumber = controlPoint.SerialNumber;
            }

            /// <summary>
            /// Refreshes ID and position from an edited model point while keeping the serial
            /// number; an existing extracted coordinate is left untouched.
            /// </summary>
            public void CheckChange(Coordinates.Point point)
            {
                PointID = point.PointID;
                ControlPoint = point.Position;
            }

            #region プロパティ

            public string PointID
            {
                get
                {
                    return pointID;
                }
                set
                {
                    // Skips the assignment and the notification when the text is unchanged, which
                    // avoids redundant grid refreshes.
                    if (string.Equals(pointID, value)) return;
                    pointID = value;
                    NotifyChange(nameof(PointID));
                }
            }

            public uint SerialNumber
            {
                get
                {
                    return serialNumber;
                }
                // Private setter: a row's identity is fixed once constructed.
                private set
                {
                    serialNumber = value;
                }
            }

            /// <summary>
            /// Derived rather than stored, so assigning ExtractedCoordinate is enough to mark a row
            /// as measured.
            /// </summary>
            public bool IsExtracted
            {
                get
                {
                    return ExtractedCoordinate.Is3D;
                }
            }

            /// <summary>
            /// Bound to the coordinate column by its property name; renaming it would silently
            /// unbind that column.
            /// </summary>
            public string CoordianteText
            {
                get
                {
                    return coordinateText;
                }
                set
                {
                    // Same unchanged-value guard as PointID.
                    if (string.Equals(coordinateText, value)) return;
                    coordinateText = value;
                    NotifyChange(nameof(CoordianteText));
                }
            }

            /// <summary>
            /// Bound to the offset column, which shows it with three decimals. Added to the control
            /// point's Z before automatic extraction.
            /// </summary>
            public double OffsetElevation
            {
                get
                {
                    return elevation;
                }
                set
                {
                    // NaN is rejected, so the offset keeps its previous value, 0 for a new row;
                    // the grid's failed parses never reach here because CellValidating cancels
                    // them.
                    if (double.IsNaN(value)) return;
                    elevation = value;
                    NotifyChange(nameof(OffsetElevation));
                }
            }

            public Point3D ControlPoint
            {
                get
                {
                    return controlPoint;
                }
                set
                {
                    // No notification: the grid does not display this value, and overlays are
                    // redrawn separately through DisplaySearchTarget.
                    this.controlPoint = value;
                }
            }

            public Point3D ExtractedCoordinate
            {
                get
                {
                    return extractedCoordinate;
                }
                set
                {
                    // No notification either; callers always set CoordianteText afterwards so the
                    // visible column changes.
                    extractedCoordinate = value;
                }
            }
            #endregion プロパティ

            #region 変更通知

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Copies the handler to a local before invoking so a listener detaching between the
            /// null check and the call cannot cause a null reference.
            /// </summary>
            private void NotifyChange(string propertyName = "")
            {
                var handler = PropertyChanged;
                handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            #endregion 変更通知
        }

        /// <summary>
        /// Optional definition used to create the report; when null or unusable,
        /// GetMeasurementResults falls back to the report type's GUID.
        /// </summary>
        private ReportDefinition reportDefinition;
        /// <summary>
        /// The single source of rows for the grid, search, highlights and report. Row index in the
        /// grid is used as an index into this list throughout, so the grid must not be sorted
        /// independently.
        /// </summary>
        private readonly BindingList<ControlPointData> bindingList = new BindingList<ControlPointData>();
        private readonly Project project;
        /// <summary>
        /// Created only when the export command is registered; ToolClick compares against its key
        /// with a null-safe access for that reason.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.ButtonTool export;
        /// <summary>
        /// At most one manual extraction dialog is open; the field is nulled when it closes so the
        /// highlight code stops drawing its point.
        /// </summary>
        private TargetExtractionDialog extractPointDialog;
        /// <summary>
        /// Prevents double subscription or double removal of the global event handlers.
        /// </summary>
        private bool isRegisteredEvent;
        /// <summary>
        /// Reentrancy flag: while true, the model event handlers, the unit handler, cell validation
        /// and the dialog closing handler return early.
        /// </summary>
        private bool isLoading = false;
        /// <summary>
        /// NaN means nothing has been copied with Ctrl+D yet, so Ctrl+R does nothing.
        /// </summary>
        private double copiedOffsetElevation = double.NaN;
        /// <summary>
        /// Priorities 0 to 2 for the three extraction methods; 0 is tried first and becomes the
        /// manual dialog's default. Defaults are rectangle 0, circle 1, sphere 2.
        /// </summary>
        private int rectangleExtractOrder;
        private int circleExtractOrder = 1;
        private int sphereExtractOrder = 2;
        /// <summary>
        /// Export options remembered between runs; offered to the user in the export dialog and
        /// copied into the report.
        /// </summary>
        private string dorsatraDocumentTitle;
        private bool dorsatraConvertToPdf;
        private bool dorsatraOpenPdf;
        private bool openPdf;

        /// <summary>
        /// Only stores the flag; nothing else in this class reads it.
        /// </summary>
        public bool OpenPdf
        {
            get
            {
                return openPdf;
            }
            set
            {
                openPdf = value;
            }
        }

        /// <summary>
        /// Exits before building controls when there is no current project; OnLoad and Dispose both
        /// check for that state.
        /// </summary>
        public TransformPointCloudReportCmdUI(Brimeto.Vce.UI.Interfaces.ICommand command, ReportDefinition reportDefinition = null)
            : base(command)
        {
            this.project = BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;
            this.reportDefinition = reportDefinition;
            if (project == null) return;
            InitializeComponent();

            Infragistics.Win.UltraWinToolbars.ToolBase[] tools;
            // Looks up the export command in the processor's list to borrow its caption and small
            // image for an extra toolbar button.
            var commandBase = BrimetoOffice.TheOffice.CommandProcessor.CommandList[Commands.Dorsatra.ExportDorsatraCmd.GUIDString] as Brimeto.Vce.UI.Interfaces.ICommand;
            if (commandBase != null)
            {
                // The key is derived from this command's key so that ToolClick can recognize the
                // button.
                this.export = new Infragistics.Win.UltraWinToolbars.ButtonTool(command.Key + "_ExportDorsatra");
                this.export.SharedProps.Caption = commandBase.CleanCaption();
                this.export.SharedProps.AppearancesSmall.Appearance.Image = commandBase.ImageSmall.ToBitmap(false);

                tools = new Infragistics.Win.UltraWinToolbars.ButtonTool[] { export };
                // Registering the tool on the hosting command is what makes the button appear.
                this.Command.InternalTools = tools;
            };
            // Only the designer columns are shown; without this, every public property of
            // ControlPointData would also get a column.
            dgvControlPoints.AutoGenerateColumns = false;
        }

        /// <summary>
        /// 帳票定義を設定する(報告書交換機能じゃない呼出から使用)
        /// </summary>
        /// <param name="reportDefinition"></param>
        public void SetReportDefinition(ReportDefinition reportDefinition)
        {
            // Must be called before Start or OK to take effect; GetMeasurementResults reads the
            // field each time it runs.
            this.reportDefinition = reportDefinition;
        }

        /// <summary>
        /// 画面ロード時に呼び出される
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skipped in the designer and when the constructor returned early, since controls or
            // the project are missing then.
            if (this.DesignMode || project == null) return;

            // 表示情報のセット
            isLoading = true;

            var contextMenuHandler = new Brimeto.Vce.UI.Controls.Wpf.SelectionContextMenuHandler();
            msControlPoints.ButtonContextMenu = contextMenuHandler;
            // Restricts the member selection to entities that resolve to coordinate points.
            msControlPoints.IsEntityValidCallback = IsValidateEntity;
            cbxPointCloud.ValidateSnapInCallback += PointCloudFeatureHelper.IsTargetPointCloudRegion;
            cbxPointCloud.SetEntityType(typeof(IExposedPointCloudRegion), true);
            // Selects a default region first; LoadConfigData below may then replace it with the
            // region saved for this project.
            cbxPointCloud.SelectFirstEntity();
            // Binding happens before LoadConfigData and RegisterEvents so that later list changes
            // are reflected in the grid.
            dgvControlPoints.DataSource = bindingList;

            LoadConfigData();
            // Subscribed last, after the rest of setup, while isLoading is still true.
            RegisterEvents();
            isLoading = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is null only when InitializeComponent never ran, in which case
                // nothing was subscribed or shown and there is nothing to tear down.
                if (components != null)
                {
                    // Highlights are hidden before the dialog closes and events are removed, so no
                    // handler repaints after teardown.
                    TearDownHighlight();
                    CloseExtractPointDialog();
                    TearDown();

                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        internal void ToolClick(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Null-safe key comparison: without the export button, no tool click matches.
            if (e.Tool.Key == (export?.Key))
            {
                // Runs the export command for the report type's GUID instead of a filled report
                // object.
                BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(GARTEBEX.UI.Commands.Dorsatra.ExportDorsatraCmd.GUIDString, false, typeof(GARTEBEX.UI.Reports.TransformPointCloudReport).GUID);
            }
        }

        #region 設定情報保存・復帰

        /// <summary>
        /// Per-project configuration keys. Changing any string makes previously saved values
        /// unreachable, and the next run falls back to defaults.
        /// </summary>
        private static readonly string siteNameKey = "TransformPointCloudReport_SiteName";
        private static readonly string scannerNameKey = "TransformPointCloudReport_Scanner";
        private static readonly string ordererNameKey = "TransformPointCloudReport_Orderer";
        private static readonly string workerNameKey = "TransformPointCloudReport_Worker";
        private static readonly string measuredDateKey = "TransformPointCloudReport_MeasuredDate";
        private static readonly string deviceNumberKey = "TransformPointCloudReport_DeviceNumber";
        private static readonly string workerCompanyKey = "TransformPointCloudReport_Company";
        private static readonly string checkerNameKey = "TransformPointCloudReport_Cheker";
        private static readonly string pointCloudKey = "TransformPointCloudReport_PointCloud";
        private static readonly string toleranceKey = "TransformPointCloudReport_Tolerance";
        private static readonly string useVerticalToleranceKey = "TransformPointCloudReport_UseVerticalTolerance";
        private static readonly string verticalToleranceKey = "TransformPointCloudReport_VerticalTolerance";
        private static readonly string circleOrderKey = "TransformPointCloudReport_ExtractOrderCircle";
        private static readonly string rectangleOrderKey = "TransformPointCloudReport_ExtractOrderRectangle";
        private static readonly string sphereOrderKey = "TransformPointCloudReport_ExtractOrderSphere";
        private static readonly string outputToDorsatraKey = "TransformPointCloudReport_OutputToDorsatra";
        private static readonly string dorsatraDocumentTitleKey = "TransformPointCloudReport_DorsatraDocumentTitle";
        private static readonly string dorsatraConvertToPdfKey = "TransformPointCloudReport_DorsatraConvertToPdf";
        private static readonly string dorsatraOpenPdfKey = "TransformPointCloudReport_DorsatraOpenPdf";

        /// <summary>
        /// 設定情報を保存
        /// </summary>
        private void SaveConfigData()
        {
            // Settings need both a project and its settings object; without either, nothing is
            // saved and no error is shown.
            if (project == null) return;
            var config = ConstructionCommandsSettings.ProvideObject(project);
            if (config == null) return;

            config.SetString(siteNameKey, tbxSiteNameValue.Text);
            config.SetString(scannerNameKey, tbxScannerNameValue.Text);
            config.SetString(ordererNameKey, tbxOrdererNameValue.Text);
            config.SetString(workerNameKey, tbxWorkerNameValue.Text);
            // A cleared date is stored as NaN, which LoadConfigData recognizes and skips, leaving
            // the picker unchanged.
            config.SetDouble(measuredDateKey, dtpMeasuredDate.NullableDateTime?.ToOADate() ?? double.NaN);
            config.SetString(deviceNumberKey, tbxDeviceNumberValue.Text);
            config.SetString(workerCompanyKey, tbxWorkerCompanyValue.Text);
            config.SetString(checkerNameKey, tbxCheckerNameValue.Text);
            // The region is remembered by serial number, so it is restored only if an entity with
            // that serial number still exists.
            config.SetUInt32(pointCloudKey, cbxPointCloud.SelectedSerialNumber());
            // An empty or invalid tolerance is not saved, so the previous stored value survives.
            if (!double.IsNaN(deTolerance.Distance)) config.SetDouble(toleranceKey, deTolerance.Distance);
            config.SetBoolean(useVerticalToleranceKey, checkUseVertcalTolerance.Checked);
            if (checkUseVertcalTolerance.Checked) // チェックしている場合は画面上の保存
            {
                // The vertical tolerance is saved only while its box is checked, keeping the last
                // used value otherwise.
                if (!double.IsNaN(deVerticalTolerance.Distance)) config.SetDouble(verticalToleranceKey, deVerticalTolerance.Distance);
            }
            // Saves the priorities as reordered by manual extractions, so the next session starts
            // with the last used method first.
            config.SetInt32(sphereOrderKey, sphereExtractOrder);
            config.SetInt32(circleOrderKey, circleExtractOrder);
            config.SetInt32(rectangleOrderKey, rectangleExtractOrder);

            // Towise出力
            config.SetBoolean(outputToDorsatraKey, checkOutputDorsatra.Checked);
            // Export options are saved only when export was requested; they may have been changed
            // in the export dialog during this run.
            if (checkOutputDorsatra.Checked)
            {
                config.SetString(dorsatraDocumentTitleKey, dorsatraDocumentTitle);
                config.SetBoolean(dorsatraConvertToPdfKey, dorsatraConvertToPdf);
                config.SetBoolean(dorsatraOpenPdfKey, dorsatraOpenPdf);
            }
        }

        /// <summary>
        /// 設定情報を復帰
        /// </summary>
        private void LoadConfigData()
        {
            if (project == null) return;
            var config = ConstructionCommandsSettings.ProvideObject(project);
            if (config == null) return;

            // Missing keys yield empty strings, so a new project starts with blank report fields.
            tbxSiteNameValue.Text = config.GetString(siteNameKey, "");
            tbxScannerNameValue.Text = config.GetString(scannerNameKey, "");
            tbxOrdererNameValue.Text = config.GetString(ordererNameKey, "");
            tbxWorkerNameValue.Text = config.GetString(workerNameKey, "");
            var measureDate = config.GetDouble(measuredDateKey, double.NaN);
            // Converts back from the OLE Automation date written by SaveConfigData; NaN means no
            // date was stored.
            if (!double.IsNaN(measureDate)) dtpMeasuredDate.Value = DateTime.FromOADate(measureDate);
            tbxDeviceNumberValue.Text = config.GetString(deviceNumberKey, "");
            tbxWorkerCompanyValue.Text = config.GetString(workerCompanyKey, "");
            tbxCheckerNameValue.Text = config.GetString(checkerNameKey, "");

            // 0 is the fallback when nothing was saved, which leaves the first entity chosen in
            // OnLoad selected, assuming no entity uses that serial.
            var selected = config.GetUInt32(pointCloudKey, 0);
            cbxPointCloud.SelectBySerialNumber(selected);

            // Both tolerances default to 0.055 and are interpreted by the distance editors with
            // the project passed in.
            deTolerance.SetDistance(config.GetDouble(toleranceKey, 0.055), project);
            checkUseVertcalTolerance.Checked = config.GetBoolean(useVerticalToleranceKey, false);

            // Always loaded, even when unchecked, so the editor holds the last value if the user
            // checks the box.
            deVerticalTolerance.SetDistance(config.GetDouble(verticalToleranceKey, 0.055), project);
            // Sets Enabled directly, since assigning Checked above may not raise CheckedChanged
            // when the value is unchanged.
            deVerticalTolerance.Enabled = this.checkUseVertcalTolerance.Checked;

            // Defaults match the field initializers; the three values are expected to be a
            // permutation of 0, 1 and 2 because the search uses them as array indices.
            rectangleExtractOrder = config.GetInt32(rectangleOrderKey, 0);
            circleExtractOrder = config.GetInt32(circleOrderKey, 1);
            sphereExtractOrder = config.GetInt32(sphereOrderKey, 2);

            // Towise出力
            checkOutputDorsatra.Checked = config.GetBoolean(outputToDorsatraKey, false);

            // Without a stored title, the command's cleaned caption is used.
            dorsatraDocumentTitle = config.GetString(dorsatraDocumentTitleKey, Command.CleanCaption());
            dorsatraConvertToPdf = config.GetBoolean(dorsatraConvertToPdfKey, false);
            dorsatraOpenPdf = config.GetBoolean(dorsatraOpenPdfKey, false);
        }

        #endregion 設定情報保存・復帰

        #region SearchPointGroup

        /// <summary>
        /// グループの折り畳み可否
        /// </summary>
        private void explorerBar_GroupCollapsing(object sender, CancelableGroupEventArgs e)
        {
            // Collapsing is allowed only for groups that show an expansion indicator; both groups
            // here show one, so both may collapse.
            e.Cancel = e.Group.Settings.ShowExpansionIndicator != Infragistics.Win.DefaultableBoolean.True;
        }

        /// <summary>
        /// 入力値変更時にエラー表示をクリア
        /// </summary>
        private void Control_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            var control = sender as Control;
            // Clearing uses an empty message, which removes the error mark for the control that
            // raised the change.
            if (control != null) this.errorProvider.SetError(control, "");
        }

        /// <summary>
        /// 鉛直許容値の使用切替
        /// </summary>
        private void checkUseVertcalTolerance_CheckedChanged(object sender, EventArgs e)
        {
            // The vertical tolerance is editable only while its box is checked; SetValueToReport
            // then falls back to the main tolerance.
            deVerticalTolerance.Enabled = checkUseVertcalTolerance.Checked;
        }

        /// <summary>
        /// ターゲット点が選択されたらリストに追加
        /// </summary>
        private void btnMemberSelected(object sender, EventArgs e)
        {
            // An empty selection shows an error on the picker rather than doing nothing.
            if (!msControlPoints.Any())
            {
                errorProvider.SetError(msControlPoints, StrongTypedStringTable.TransformPointCloudReportCmd_SelectPoints);
                return;
            }

            dgvControlPoints.SuspendLayout();
            // New rows are collected first so they can be sorted as a group before being appended
            // after existing rows.
            var controlPoints = new List<ControlPointData>();
            foreach (ISnapIn member in msControlPoints.SelectedMembers(project))
            {
                // Non-point members are skipped silently.
                if (!(member is Coordinates.Point position)) continue;

                var point = position.Position;
                // Points without a full 3D position cannot be searched for, so they are skipped.
                if (!point.Is3D) continue;
                // 既に登録しているものは除外する
                if (bindingList.Any(p => p.SerialNumber == position.SerialNumber)) continue;
                controlPoints.Add(new ControlPointData(position));
            }
            // Only the new batch is sorted, using NaturalSortText keys built from PointID;
            // existing rows keep their order. Example: existing P10, then adding P2 and P1 gives
            // P10, P1, P2.
            foreach (var member in controlPoints.OrderBy(x => new NaturalSortText(x.PointID))) bindingList.Add(member);

            dgvControlPoints.ResumeLayout();
            // Clearing the selection lets the same control be used for the next add or remove.
            msControlPoints.ResetSelection();
        }

        /// <summary>
        /// ターゲット点が削除されたらリストから削除
        /// </summary>
        private void btnMemberRemoved(object sender, EventArgs e)
        {
            // Same empty-selection error as adding.
            if (!msControlPoints.Any())
            {
                errorProvider.SetError(msControlPoints, StrongTypedStringTable.TransformPointCloudReportCmd_SelectPoints);
                return;
            }

            dgvControlPoints.SuspendLayout();
            foreach (ISnapIn member in msControlPoints.SelectedMembers(project))
            {
                ControlPointData p;
                // Matches by serial number, so members that were never added are ignored.
                p = bindingList.FirstOrDefault(a => a.SerialNumber == member.SerialNumber);
                if (p == null) continue;

                bindingList.Remove(p);
            }
            dgvControlPoints.ResumeLayout();
            msControlPoints.ResetSelection();
        }

        /// <summary>
        /// 計測点リスト内のボタンクリック
        /// </summary>
        private void dgvControlPoints_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header clicks and any index outside the list.
            if (e.RowIndex < 0 || e.RowIndex >= bindingList.Count) return;
            // Compares the clicked column with the columns' display positions to tell the delete
            // button from the detail button.
            if (e.ColumnIndex == clDelete.DisplayIndex)
            {
                // 削除ボタン押下
                bindingList.RemoveAt(e.RowIndex);
            }
            else if (e.ColumnIndex == clDetail.DisplayIndex)
            {
                // 詳細ボタン押下
                addExtractPointDialog(bindingList[e.RowIndex]);
            }
        }

        /// <summary>
        /// パネル上のセル変更時
        /// 計測点リスト内の座標計測値が変更されたら最新表示
        /// </summary>
        private void dgvControlPoints_SelectionChanged(object sender, EventArgs e)
        {
            // Redraws the markers for the newly selected rows.
            DisplaySearchTarget();
        }

        /// <summary>
        /// オフセット編集時
        /// </summary>
        private void dgvControlPoints_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Runs only for a real user edit on a data row; programmatic edits under isLoading are
            // never validated.
            if (isLoading || !dgvControlPoints.IsCurrentCellDirty || e.RowIndex < 0 || e.RowIndex >= bindingList.Count) return;
            // nullクリア
            this.errorProvider.SetError(dgvControlPoints, "");

            var value = e.FormattedValue as string;
            // Only the offset column is editable text that needs checking.
            if (e.ColumnIndex != clOffset.DisplayIndex) return;
            if (value == null) return;

            double d;
            // Empty or unparsable text, parsed with the current culture, cancels validation and
            // reverts the cell, so OffsetElevation never sees a bad value. Example: typing "abc"
            // restores the previous offset.
            if (string.IsNullOrEmpty(value) || !double.TryParse(value, out d))
            {
                e.Cancel = true;
                dgvControlPoints.CancelEdit();
            }
        }

        /// <summary>
        /// 画面上操作 オフセット編集時のコントロールキー操作追加
        /// </summary>
        private void dgvControlPoints_KeyDown(object sender, KeyEventArgs e)
        {
            // Shortcuts apply only with at least one selected row.
            if (isLoading || dgvControlPoints.SelectedRows.Count == 0) return;

            if (!e.Control) return;

            // Ctrl+D copies the offset of the selected row with the lowest index.
            if (e.KeyCode == Keys.D)
            {
                // 選択行のうち先頭行のオフセットを記憶する
                isLoading = true;
                // Commits a pending edit first so the copied value includes what was just typed;
                // isLoading stops CellValidating from cancelling it.
                if (dgvControlPoints.IsCurrentCellInEditMode) dgvControlPoints.EndEdit();

                isLoading = false;
                // Starts high so the loop finds the smallest selected index. Example: rows 4, 2
                // and 7 selected gives 2.
                int lastRowIndex = int.MaxValue;

                foreach (DataGridViewRow row in dgvControlPoints.SelectedRows)
                    if (row.Index < lastRowIndex) lastRowIndex = row.Index;

                if (lastRowIndex < 0 || lastRowIndex >= bindingList.Count) return;
                copiedOffsetElevation = bindingList[lastRowIndex].OffsetElevation;
            }
            else if (e.KeyCode == Keys.R)
            {
                // 記憶したオフセットを選択行に設定する
                if (double.IsNaN(copiedOffsetElevation)) return;

                // Ctrl+R writes the copied offset into every selected row.
                isLoading = true;
                // A pending edit is discarded rather than committed so it cannot overwrite the
                // pasted value.
                if (dgvControlPoints.IsCurrentCellInEditMode) dgvControlPoints.CancelEdit();

                dgvControlPoints.SuspendLayout();

                foreach (DataGridViewRow row in dgvControlPoints.SelectedRows)
                {
                    // Goes through the property, so the grid refreshes from PropertyChanged.
                    bindingList[row.Index].OffsetElevation = copiedOffsetElevation;
                }
                dgvControlPoints.ResumeLayout();
                isLoading = false;
            }
        }

        /// <summary>
        /// 手動計測ウィンドウ表示
        /// </summary>
        private void addExtractPointDialog(ControlPointData controlPoint)
        {
            // Replaces an existing dialog so only one is open at a time.
            if (extractPointDialog != null) CloseExtractPointDialog();

            // The callback runs when the dialog reports a point; it stores the point on the
            // captured row and formats it with the project's coordinate unit without a suffix.
            extractPointDialog = new TargetExtractionDialog(project, (point, extractType) =>
            {
                var coordinate = project.Units.Coordinate as Units.Coordinate;
                // Works on a copy so switching off the suffix does not change the project's shared
                // format settings.
                var properties = (coordinate.Properties as Units.CoordinateFormatProperties).Copy();
                properties.AddSuffix = false;
                controlPoint.ExtractedCoordinate = point;
                controlPoint.CoordianteText = coordinate.Format(point, properties);

                // 位置情報取得優先順位をずらす
                switch (extractType)
                {
                    // The chosen method moves to priority 0 and methods below the last place move
                    // back one. Example: rectangle 0, circle 1, sphere 2 and a circle extraction
                    // gives circle 0, rectangle 1, sphere 2. Starting from a permutation of 0 to
                    // 2, the result stays one.
                    case ExtractType.Circle:
                        // Already first, so nothing changes.
                        if (circleExtractOrder == 0) break;
                        circleExtractOrder = 0;
                        if (sphereExtractOrder < 2) sphereExtractOrder++;
                        if (rectangleExtractOrder < 2) rectangleExtractOrder++;
                        break;
                    case ExtractType.Sphere:
                        if (sphereExtractOrder == 0) break;
                        sphereExtractOrder = 0;
                        if (circleExtractOrder < 2) circleExtractOrder++;
                        if (rectangleExtractOrder < 2) rectangleExtractOrder++;
                        break;
                    case ExtractType.Rectangle:
                        if (rectangleExtractOrder == 0) break;
                        rectangleExtractOrder = 0;
                        if (circleExtractOrder < 2) circleExtractOrder++;
                        if (sphereExtractOrder < 2) sphereExtractOrder++;
                        break;
                }
            });
            // Opens the dialog on whichever method has priority 0, falling back to the enum's
            // default value if none does.
            extractPointDialog.DefaultExtractType =
                circleExtractOrder == 0 ? ExtractType.Circle :
                sphereExtractOrder == 0 ? ExtractType.Sphere :
                rectangleExtractOrder == 0 ? ExtractType.Rectangle : default(ExtractType);

            // Lets the dialog trigger a redraw of this panel's markers, which also draw the
            // dialog's current point.
            extractPointDialog.ShowHighlight = DisplaySearchTarget;
            // The closing handler redraws after OK and clears the field.
            extractPointDialog.FormClosing += ExtractPointDialog_FormClosing;
            // Shown modeless, owned by the main window, so the user can keep using the views.
            extractPointDialog.Show((IWin32Window)BrimetoOffice.TheOffice.MainWindow);
        }

        /// <summary>
        /// 手動計測ウィンドウを閉じる
        /// </summary>
        private void CloseExtractPointDialog()
        {
            // Safe to call repeatedly; nothing happens once the dialog is gone.
            if (extractPointDialog == null) return;

            // isLoading makes ExtractPointDialog_FormClosing return early, so a forced close does
            // not trigger a redraw; the field is cleared here instead.
            isLoading = true;
            extractPointDialog.Close();
            extractPointDialog = null;
            isLoading = false;
        }

        #region 位置情報取得ウィンドウ表示/非表示／選択変更時の処理

        private void RegisterEvents()
        {
            // Subscribing twice would run each handler twice per event.
            if (isRegisteredEvent) return;
            ModelEvents.EntityEdited += CheckControlPointChange;
            ModelEvents.EntityDeleting += CheckControlPointDelete;
            // Activating a different child window redraws the markers for the new view.
            BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate += CheckWindowActivate;
            if (project != null)
            {
                ((Units.Coordinate)project.Units.Coordinate).UnitChangeEvent += project_UnitChanged;
                ((Units.Linear)project.Units.Linear).LinearUnitChangeEvent += project_UnitChanged;
            }
            // When another command takes the top position, the manual dialog is closed.
            BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged += CommandHost_TopCommandChanged;
            isRegisteredEvent = true;
        }

        private void TearDown()
        {
            // Removes exactly the handlers added by RegisterEvents.
            if (!isRegisteredEvent) return;
            ModelEvents.EntityEdited -= CheckControlPointChange;
            if (project != null)
            {
                ((Units.Linear)project.Units.Linear).LinearUnitChangeEvent -= project_UnitChanged;
                ((Units.Coordinate)project.Units.Coordinate).UnitChangeEvent -= project_UnitChanged;
            }
            BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate -= CheckWindowActivate;
            ModelEvents.EntityDeleting -= CheckControlPointDelete;
            BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= CommandHost_TopCommandChanged;

            isRegisteredEvent = false;
        }

        /// <summary>
        /// Keeps a row in step with edits to its model point.
        /// </summary>
        private void CheckControlPointChange(object sender, EntityEventArgs e)
        {
            // Ignores edits made while the panel is running its own operations.
            if (isLoading) return;

            var match = bindingList.FirstOrDefault(a => a.SerialNumber == e.EntitySerialNumber);
            // Edits to entities not in the list are ignored.
            if (match == null) return;

            // Re-reads the entity from the project, since the event carries only the serial
            // number.
            if (!(project.Concordance.Lookup(e.EntitySerialNumber) is Coordinates.Point p)) return;
            // 点座標が変更されていたら差替え
            match.CheckChange(p);
            DisplaySearchTarget();
        }

        /// <summary>
        /// Drops the row when its model point is about to be deleted, so the list never refers to a
        /// missing entity.
        /// </summary>
        private void CheckControlPointDelete(object sender, EntityEventArgs e)
        {
            if (isLoading) return;

            var match = bindingList.FirstOrDefault(a => a.SerialNumber == e.EntitySerialNumber);
            if (match == null) return;

            // リストから削除
            bindingList.Remove(match);
        }

        /// <summary>
        /// Redraws markers when another child window is activated; DisplaySearchTarget returns
        /// early unless this command is on top.
        /// </summary>
        private void CheckWindowActivate(object obj, EventArgs args)
        {
            DisplaySearchTarget();
        }

        /// <summary>
        /// Reformats the coordinate text of measured rows after a coordinate or linear unit change;
        /// the stored coordinates stay as they are.
        /// </summary>
        private void project_UnitChanged(object unit)
        {
            if (!isLoading)
            {
                // Does nothing when no row has been measured.
                if (bindingList.Any(p => p.IsExtracted))
                {
                    // Set to true so the updates below are not handled again by other event
                    // handlers.
                    isLoading = true;
                    // 合図点表示更新
                    dgvControlPoints.SuspendLayout();
                    // The count is captured once; the loop only changes text and never adds or
                    // removes rows.
                    var orgCount = bindingList.Count;
                    var coordinate = project.Units.Coordinate as Units.Coordinate;
                    var properties = (coordinate.Properties as Units.CoordinateFormatProperties).Copy();
                    properties.AddSuffix = false;
                    for (var rowIndex = 0; rowIndex < orgCount; rowIndex++)
                    {
                        if (bindingList[rowIndex].IsExtracted) bindingList[rowIndex].CoordianteText = coordinate.Format(bindingList[rowIndex].ExtractedCoordinate, properties);
                    }
                    dgvControlPoints.ResumeLayout();
                    isLoading = false;
                }
            }
        }

        private void CommandHost_TopCommandChanged()
        {
            // Unlike CloseExtractPointDialog, this does not set isLoading, so the closing handler
            // runs and clears the field.
            extractPointDialog?.Close();
        }

        private void ExtractPointDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Skips the handling while CloseExtractPointDialog is closing the dialog itself.
            if (isLoading) return;
            // Redraws only after OK, so the row's newly extracted point appears.
            if (extractPointDialog.DialogResult == DialogResult.OK) DisplaySearchTarget();
            // Clearing the field stops LoadHighlightBag from drawing the dialog's point.
            extractPointDialog = null;
        }

        #endregion 位置情報取得ウィンドウ表示/非表示／選択変更時の処理

        private void dgvControlPoints_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only row header cells, at column index -1, are painted by hand.
            if (e.ColumnIndex >= 0) return;

            // The corner header at row index -1 keeps default painting.
            if (e.RowIndex < 0) return;
            // 行ヘッダ部分を塗りつぶす
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Background);
            Rectangle r = e.CellBounds;
            // Grows the text area by 2 pixels on each side so the number fits narrow headers.
            r.Inflate(2, 2);
            // 行番号を表示する
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), e.CellStyle.Font, r, e.CellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            // 既定の描画処理を行わないようにする
            e.Handled = true;
        }

        #endregion SearchPointGroup

        #region 開始終了処理

        /// <summary>
        /// OKボタン クリックイベント
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Disables both buttons during the run so it cannot start twice.
            isLoading = true;
            btnStart.Enabled = false;
            Ok.Enabled = false;
            // Closes the command only on success; on failure the buttons are enabled again and the
            // user can retry.
            if (GetMeasurementResults())
            {
                this.CloseCommand();
                return;
            }
            Ok.Enabled = true;
            btnStart.Enabled = true;
            isLoading = false;
        }

        /// <summary>
        /// キャンセルボタン クリックイベント
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (dgvControlPoints.IsCurrentCellInEditMode)
                dgvControlPoints.CancelEdit();

            CloseExtractPointDialog();
            CloseCommand();
        }

        /// <summary>
        /// 開始ボタン クリックイベント
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // 座標計算結果出力処理
            isLoading = true;
            // Same as OK but leaves the panel open whatever the result.
            btnStart.Enabled = false;
            Ok.Enabled = false;
            GetMeasurementResults();
            Ok.Enabled = true;
            btnStart.Enabled = true;
            isLoading = false;
        }

        /// <summary>
        /// 座標計算結果出力処理(バッチ用)
        /// </summary>
        /// <returns>成果物生成処理成功/失敗</returns>
        private bool GetMeasurementResults()
        {
            // Prefers the supplied definition and, if that yields no report of this type, creates
            // one from the report type's GUID.
            TransformPointCloudReport report = null;
            if (reportDefinition != null)
                report = ReportManager.CreateReport(reportDefinition, project) as TransformPointCloudReport;

            if (report == null)
                report = ReportManager.CreateReport(typeof(TransformPointCloudReport).GUID, project) as TransformPointCloudReport;

            // Without either report, an informational message is shown and nothing is output.
            if (report == null)
            {
                VceMessageBox.ShowInformation
                    (StrongTypedStringTable.FlatnessInspectionReportCmd_ReportDefinitionNotExist);
                return false;
            }

            // Validation runs after the report exists but before any dialog or transaction.
            if (!PrepareToOutputResult()) return false;

            // Export options are confirmed in a dialog; cancelling it, or a missing export folder,
            // aborts without output.
            if (this.checkOutputDorsatra.Checked)
            {
                // 汎用引出でなければ報告書交換を使用する
                if (!GARTEBEX.UI.Commands.Dorsatra.ExportDorsatraCmd.CheckExportFolderIsSetted(base.Command as CommandBaseJapan)) return false;
                var outputDorsatraDialog = new Commands.SubDialogs.OutputReportToDorsatraDialog(Command as CommandBaseJapan);
                outputDorsatraDialog.DocumentTitle = dorsatraDocumentTitle;
                outputDorsatraDialog.ConvertToPdf = dorsatraConvertToPdf;
                outputDorsatraDialog.OpenPdf = dorsatraOpenPdf;
                if (outputDorsatraDialog.ShowDialog(this) != DialogResult.OK) return false;
                // The dialog's choices are kept for this session and saved with the config after a
                // successful export.
                dorsatraDocumentTitle = outputDorsatraDialog.DocumentTitle;
                dorsatraConvertToPdf = outputDorsatraDialog.ConvertToPdf;
                dorsatraOpenPdf = outputDorsatraDialog.OpenPdf;
            }

            // 帳票に値をセット
            SetValueToReport(report);

            // 帳票出力
            var transactionManager = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;
            // Marks the start of one command-level undo unit named after the command's caption,
            // closed by AddEndMark below.
            project.TransactionManager.AddBeginMark(CommandGranularity.Command, base.Command.Caption);
            // The plan view container's graphics cache is paused during export and resumed in the
            // finally block.
            var worldView = (WorldView)project.GetMemberContainer(MandatoryContainers.PlanViewWindows);
            var transactMethod = new TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)transactionManager);
            try
            {
                using (new PostWaitCursor())
                {
                    try
                    {
                        worldView.PauseGraphicsCache(true);

                        // Hands the filled report to the export command, which produces the
                        // output.
                        BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand
                            (Dorsatra.ExportDorsatraCmd.GUIDString, false, report);

                        // Settings are saved before Commit, so they are part of the same
                        // transaction.
                        SaveConfigData();

                        // Commit is reached only if export and saving did not throw; Dispose runs
                        // in either case.
                        transactMethod.Commit();
                    }
                    finally
                    {
                        worldView.PauseGraphicsCache(false);
                    }
                }
            }
            finally
            {
                transactMethod.Dispose();
            }
            // Written after Dispose; an exception above skips this end mark.
            project.TransactionManager.AddEndMark(CommandGranularity.Command);

            // Success is whatever the report object reports after export, not whether the command
            // ran.
            return report.Successed;
        }

        /// <summary>
        /// 成果物の出力準備を行う
        /// </summary>
        private bool PrepareToOutputResult()
        {
            // An empty list expands the points group, if present, and shows an error next to the
            // point picker.
            if (this.bindingList.Any() == false)
            {
                if (explorerBar.Groups.Exists("SearchPointGroup"))
                    if (this.explorerBar.Groups["SearchPointGroup"].Expanded == false)
                        this.explorerBar.Groups["SearchPointGroup"].Expanded = true;
                errorProvider.SetError(this.msControlPoints, StrongTypedStringTable.TransformPointCloudReportCmd_AddVerificationPoints);
                return false;
            }
            // At least one row must have an extracted coordinate.
            if (this.bindingList.Where(p => p.IsExtracted).Any() == false)
            {
                VceMessageBox.Show(this, StrongTypedStringTable.TransformPointCloudReportCmd_ExtractMeasured);
                return false;
            }

            // When some rows are measured and some are not, the user may continue with only the
            // measured ones.
            if (bindingList.Any(p => !p.IsExtracted))
            {
                return VceMessageBox.ShowQuestionOKCancel(this, StrongTypedStringTable.TransformPointCloudReportCmd_SomethingNotExtracted) == DialogResult.OK;
            }
            return true;
        }

        /// <summary>
        /// 座標計測値結果出力の為の設定
        /// </summary>
        private void SetValueToReport(TransformPointCloudReport report)
        {
            // Copies the form's text fields and date into the report.
            report.SiteName = tbxSiteNameValue.Text;
            report.CheckerName = tbxCheckerNameValue.Text;
            report.ScannerName = tbxScannerNameValue.Text;
            report.WorkerName = tbxWorkerNameValue.Text;
            report.OrdererName = tbxOrdererNameValue.Text;
            report.MeasuredDate = dtpMeasuredDate.NullableDateTime;
            report.DeviceNumber = tbxDeviceNumberValue.Text;
            report.WorkerCompany = tbxWorkerCompanyValue.Text;
            // The tolerance is copied as is and may be NaN if the editor is empty.
            report.Tolerance = deTolerance.Distance;
            // Falls back to the main tolerance when the vertical one is unused or empty. Example:
            // unchecked with a main value of 0.055 gives 0.055 for both.
            if (checkUseVertcalTolerance.Checked && !double.IsNaN(deVerticalTolerance.Distance))
                report.VerticalTolerance = deVerticalTolerance.Distance;
            else
                report.VerticalTolerance = deTolerance.Distance;

            // Export options come from the fields updated by the export dialog, not from controls.
            report.OutputToDorsatra = checkOutputDorsatra.Checked;
            report.DorsatraDocumentTitle = dorsatraDocumentTitle;
            report.DorsatraConvertToPdf = dorsatraConvertToPdf;
            report.DorsatraOpenPdf = dorsatraOpenPdf;


            // Only measured rows are added, in list order, each with its ID, model position,
            // extracted position and offset.
            foreach (var control in bindingList.Where(p => p.IsExtracted))
                report.AddPoints(control.PointID, control.ControlPoint, control.ExtractedCoordinate,
                   control.OffsetElevation);
        }

        #endregion 開始終了処理
        #region ターゲット検索対象表示用の設定

        /// <summary>
        /// 手動計測点表示処理
        /// </summary>
        private void DisplaySearchTarget()
        {
            // Only the top command may draw, so a panel in the background never replaces another
            // command's highlights.
            if (!BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(Command)) return;
            base.ShowHighlights();
        }

        private void TearDownHighlight()
        {
            // Hides highlights only when this command is on top, matching the condition used when
            // showing them.
            if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(Command)) base.HideHighlights();
        }

        /// <summary>
        /// Called when highlights are shown; draws an orange cross at each selected row's model
        /// point, a red cross at its extracted point, and a red cross at the manual dialog's
        /// current point.
        /// </summary>
        protected override void LoadHighlightBag(ref OverlayBag bag, ViewWindowBase viewWindowBase,
            uint viewContainerSerialNumber)
        {
            // Nothing is drawn without a selected row, unless the manual dialog already holds a 3D
            // point.
            if (dgvControlPoints.SelectedRows.Count == 0 || !bindingList.Any())
            {
                if (extractPointDialog == null || !extractPointDialog.ExtractedCoordinate.Is3D) return;
            }
            // Only world view containers get markers.
            if (!(ViewHelper.GetContainerForView(viewWindowBase) is WorldView)) return;

            base.LoadHighlightBag(ref bag, viewWindowBase, viewContainerSerialNumber);
            var measureColor = Color.Orange;
            var extractColor = Color.Red;
            // Line width follows the global thickness scale with a minimum of 2. Example: scale
            // 1.5 gives 2.0, scale 3 gives 3.0.
            var thickness = EnvironmentGeneral.LineThicknessScale * 1.0;
            if (thickness < 2.0) thickness = 2.0;

            var rowCount = bindingList.Count;
            foreach (DataGridViewRow row in dgvControlPoints.SelectedRows)
            {
                var selectedIndex = row.Index;
                // Skips selected rows, such as a new-row placeholder, that have no list entry.
                if (selectedIndex < 0 || selectedIndex >= rowCount) continue;

                // 目印の設定
                // 測定点
                var controlpointMarker = bindingList[selectedIndex];
                bag.AddMarker(controlpointMarker.ControlPoint, GraphicMarkerTypes.Cross, measureColor.ToArgb(), string.Empty,
                    measureColor.ToArgb(), 0.0, thickness);
                //計測点
                if (controlpointMarker.IsExtracted)
                {
                    bag.AddMarker(controlpointMarker.ExtractedCoordinate, GraphicMarkerTypes.Cross,
                    extractColor.ToArgb(), string.Empty, extractColor.ToArgb(), 0.0, thickness);
                }
            }
            // Drawn regardless of the row selection, so a manual extraction in progress is always
            // visible.
            if (extractPointDialog != null && extractPointDialog.ExtractedCoordinate.Is3D)
            {
                // 測定ダイアログ用
                bag.AddMarker(extractPointDialog.ExtractedCoordinate, GraphicMarkerTypes.Cross,
                    extractColor.ToArgb(), string.Empty, extractColor.ToArgb(), 0.0, thickness);
            }
        }

        /// <summary>
        /// 点群からターゲット中心座標を抽出する
        /// </summary>
        private void SearchPointTargetingButton_Click(object sender, EventArgs e)
        {
            IScanningWorkflowsAdapter scanningWorkflowsAdapter;
            // Without the scanning service, the click does nothing and shows nothing.
            if (!((IManageLifetimeScope)Server.TheServer).TryResolveService<IScanningWorkflowsAdapter>(out scanningWorkflowsAdapter)) return;
            // Errors are shown next to the controls concerned.
            if (HasSearchConditionError()) return;

            var pointCloudRegion = cbxPointCloud.SelectedEntity() as IPointCloudRegion;
            var view = SelectEntityHelper.FindView();
            var worldView = project.GetMemberContainer(MandatoryContainers.PlanViewWindows) as WorldView;
            // Coordinate format copy without a suffix, as in the manual dialog callback.
            var coordinate = project.Units.Coordinate as Units.Coordinate;
            var properties = (coordinate.Properties as Units.CoordinateFormatProperties).Copy();
            properties.AddSuffix = false;

            try
            {
                using (new PostWaitCursor())
                {
                    // The large cloud warning is shown at most once per run.
                    var showMessageDialog = true;
                    CYRAREX_ProgressBar.Title = StrongTypedStringTable.Common_Processing;
                    UIEvents.RaiseBeforeDataProcessing(this, new UIEventArgs());
                    worldView.PauseGraphicsCache(true);
                    // Clears the global selection before each polygon selection, and again after
                    // each point.
                    GlobalSelection.Clear();

                    var count = bindingList.Count;
                    // Turns the priority fields into a try order: index 0 is tried first. Example:
                    // circle 0, rectangle 1, sphere 2 gives Circle, Rectangle, Sphere.
                    var extractTypeOrder = new ExtractType[3];
                    extractTypeOrder[circleExtractOrder] = ExtractType.Circle;
                    extractTypeOrder[sphereExtractOrder] = ExtractType.Sphere;
                    extractTypeOrder[rectangleExtractOrder] = ExtractType.Rectangle;

                    for (var index = 0; index < count; index++)
                    {
                        var controlpointMarker = bindingList[index].ControlPoint;
                        // Rows without a model position are skipped and keep any earlier result.
                        if (controlpointMarker.IsUndefined) continue;

                        // A new extractor per row, so points from one target are not mixed into
                        // the next.
                        var extractor = new TargetCoordinateExtractor(project);
                        extractor.ExtractTypeOrder = extractTypeOrder;
                        // The extractor's own search distance sets the half-width of the square
                        // selected around the point.
                        var radius = extractor.DistanceToExtractPointCloseToExpectingCoordinate;
                        // Selects a square around the control point in the view; GetPointInfos
                        // below is then called for the selected cloud.
                        CreatePolygonDraging(view, controlpointMarker, radius);

                        IPointCloudDatabase pointCloudDatabase = scanningWorkflowsAdapter.Provide(project);
                        // Identifies the cloud selected in the chosen region and asks the database
                        // for its point count.
                        Guid cloudId = ((IPrimaryIntegratorHost<IPointCloudRegionIntegration>)pointCloudRegion).Integration.GetSelectedCloudId();
                        long pointCount = ((IPrimaryIntegratorHost<IPointCloudDatabaseIntegration>)pointCloudDatabase).Integration.GetPointCount(cloudId);
                        // An empty cloud ID or zero points skips this row without changing its
                        // result.
                        if (cloudId == Guid.Empty) continue;
                        if (pointCount == 0L) continue;

                        // Applies only while handling the first row: above 20,000,000 points the
                        // user must confirm. Answering no returns immediately; the finally block
                        // still runs, but the trailing redraw is skipped.
                        if (index == 0 && showMessageDialog && pointCount > 20000000)
                        {
                            if (VceMessageBox.ShowWarningYesNo(this, StrongTypedStringTable.TargetExtractionDialog_ConfirmContinue, this.Text, true) != DialogResult.Yes)
                            {
                                return;
                            }
                            showMessageDialog = false;
                        }

                        ((IPrimaryIntegratorHost<IPointCloudDatabaseIntegration>)pointCloudDatabase).Integration.GetPointInfos(cloudId, pointInfo =>
                        {
                            // Each returned point is copied into a Point3D and fed to the
                            // extractor with its luminance.
                            var position = new Point3D(pointInfo.Coordinates.X, pointInfo.Coordinates.Y, pointInfo.Coordinates.Z);
                            extractor.AppendPoint(ref position, pointInfo.Luminance);
                        });
                        // Raises the expected position by the row's offset. Example: Z 12.300 with
                        // an offset of -0.150 gives 12.150.
                        if (!double.IsNaN(bindingList[index].OffsetElevation)) controlpointMarker = new Point3D(controlpointMarker.X, controlpointMarker.Y, controlpointMarker.Z + bindingList[index].OffsetElevation);
                        // The expected coordinate is set only when the adjusted point is 3D.
                        if (controlpointMarker.Is3D) extractor.ExpectingCoordinate = controlpointMarker;

                        Point3D measured;
                        // A failed extraction leaves the row's earlier result in place.
                        if (extractor.ExtractCoordinate(out measured))
                        {
                            bindingList[index].ExtractedCoordinate = measured;
                            bindingList[index].CoordianteText = coordinate.Format(measured, properties);
                        }
                        // Progress is the share of rows finished before this one. Example: with 4
                        // rows it reports 0, 25, 50 and 75, then 100 after the loop.
                        CYRAREX_ProgressBar.SetProgress((int)(100.0 * index / count));
                        GlobalSelection.Clear();
                    }
                    CYRAREX_ProgressBar.SetProgress(100);
                }
            }
            finally
            {
                // Always undoes the setup: ends data processing, resumes the graphics cache and
                // clears the progress title, even after an early return or an exception.
                UIEvents.RaiseAfterDataProcessing(this, new UIEventArgs());
                worldView.PauseGraphicsCache(false);
                CYRAREX_ProgressBar.Title = "";
            }
            this.dgvControlPoints.ResumeLayout();
            // Redraws markers so new results show for the selected rows.
            DisplaySearchTarget();
        }

        /// <summary>
        /// 点群抽出の実行条件を確認する
        /// </summary>
        /// <returns>エラーがある場合 true</returns>
        private bool HasSearchConditionError()
        {
            // Clears an old region error so only current problems are shown.
            this.errorProvider.SetError(cbxPointCloud, "");
            var pointCloudRegion = cbxPointCloud.SelectedEntity() as IPointCloudRegion;
            if (pointCloudRegion == null)
            {
                this.errorProvider.SetError(cbxPointCloud, StrongTypedStringTable.TransformPointCloudReportCmd_SelectPointCloud);
                return true;
            }
            // The row check uses the same message as PrepareToOutputResult.
            if (bindingList.Count == 0)
            {
                this.errorProvider.SetError(msControlPoints, StrongTypedStringTable.TransformPointCloudReportCmd_AddVerificationPoints);
                return true;
            }

            // Suspended here and resumed by the caller after the search.
            dgvControlPoints.SuspendLayout();
            var view = SelectEntityHelper.FindView();
            if (view == null)
            {
                this.errorProvider.SetError(cbxPointCloud, StrongTypedStringTable.CreateLinestringFromPointCloudCmd_Error_CannotFindPointCloud);
                return true;
            }

            // If the view's filter hides the region, the user must show it first.
            var viewFilters = (ViewFilterCollection)project.GetMemberContainer(MandatoryContainers.ViewFilters);
            var viewFilter = viewFilters?.Lookup(view.ViewFilter) as ViewFilter;
            if (viewFilter != null && !viewFilter.IsVisible((IRepresentGraphically)pointCloudRegion))
            {
                this.errorProvider.SetError(cbxPointCloud, StrongTypedStringTable.AccuracyVerificationTestReport_ShowPointCloud);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 点群が読み込まれているビューを使用して半径から矩形を作成する
        /// </summary>
        /// <param name="view"></param>
        /// <param name="center"></param>
        /// <param name="radius">半径[m]</param>
        private void CreatePolygonDraging(HoopsPlanView view, Point3D center, double radius)
        {
            // Corners of a square in the XY plane at Z 0, clockwise from the top left. Example:
            // center (100, 200) and radius 0.5 give (99.5, 200.5), (100.5, 200.5), (100.5, 199.5)
            // and (99.5, 199.5).
            var r0 = new Point3D(center.X - radius, center.Y + radius, 0.0);
            var r1 = new Point3D(center.X + radius, center.Y + radius, 0.0);
            var r2 = new Point3D(center.X + radius, center.Y - radius, 0.0);
            var r3 = new Point3D(center.X - radius, center.Y - radius, 0.0);

            var r = new Point3D[4];
            r[0] = r0;
            r[1] = r1;
            r[2] = r2;
            r[3] = r3;

            // The flag brackets the selection call, set before and cleared after, as a
            // drag-selected polygon would be.
            view.PolygonSelectionStarted = true;

            // 矩形をビューの座標系に変換して選択領域に設定する
            r = Matrix4D.Inverse(view.ViewCache.Transform).TransformPoints(r).ToArray();
            // Applies the transformed corners as the view's polygon selection.
            view.GetPolygonSelection(r);

            view.PolygonSelectionStarted = false;

            // Notifies listeners that the view changed after the selection.
            view.FireWindowViewChangedEvent();
        }

        #endregion ターゲット検索対象表示用の設定

        #region 図面処理周りの変更通知

        private bool IsValidateEntity(uint serialNumber)
        {
            // Used as the member picker's validity callback, so only serial numbers that resolve
            // to coordinate points can be picked.
            return project.Concordance.Lookup(serialNumber) is Coordinates.Point;
        }

        #endregion 図面処理周りの変更通知

        #region デザイナー

        /// <summary>
        /// Designer-created controls; null when the constructor returned before
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UltraExplorerBar explorerBar;
        private UltraExplorerBarContainerControl containerReportInfo;
        private StatusProvider errorProvider;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label lblMeasuredDate;
        private System.Windows.Forms.TextBox tbxWorkerNameValue;
        private System.Windows.Forms.Label lblWorkerName;
        private System.Windows.Forms.TextBox tbxOrdererNameValue;
        private System.Windows.Forms.Label lblOrdererName;
        private System.Windows.Forms.TextBox tbxScannerNameValue;
        private System.Windows.Forms.Label lblScannerName;
        private System.Windows.Forms.TextBox tbxSiteNameValue;
        private System.Windows.Forms.Label lblSiteName;
        private System.Windows.Forms.TextBox tbxCheckerNameValue;
        private System.Windows.Forms.Label lblCheckerName;
        private System.Windows.Forms.TextBox tbxWorkerCompanyValue;
        private System.Windows.Forms.Label lblWorkerCompany;
        private System.Windows.Forms.TextBox tbxDeviceNumberValue;
        private System.Windows.Forms.Label lblDeviceNumber;
        private NullableDateTimePicker dtpMeasuredDate;
        private UltraExplorerBarContainerControl containerSearchPoint;
        private System.Windows.Forms.Button btnSearchTarget;
        private System.Windows.Forms.DataGridView dgvControlPoints;
        private System.Windows.Forms.Label lblControlPoints;
        private System.Windows.Forms.GroupBox grpControlPoints;
        private System.Windows.Forms.Button btnRemovePoints;
        private System.Windows.Forms.Button btnAddPoints;
        private MemberSelection msControlPoints;
        private DistanceEdit deTolerance;
        private System.Windows.Forms.Label lblTolerance;
        private ComboBoxEntityPicker cbxPointCloud;
        private System.Windows.Forms.Label lblPointCloud;
        private System.Windows.Forms.DataGridViewTextBoxColumn clPointID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clCoordinate;
        private System.Windows.Forms.DataGridViewButtonColumn clDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn clOffset;
        private System.Windows.Forms.DataGridViewImageColumn clDelete;
        private DistanceEdit deVerticalTolerance;
        private System.Windows.Forms.CheckBox checkUseVertcalTolerance;
        private System.Windows.Forms.CheckBox checkOutputDorsatra;

        /// <summary>
        /// Builds the two explorer bar groups, report fields and point search, and wires the
        /// handlers. Grid columns bind by DataPropertyName to PointID, CoordianteText and
        /// OffsetElevation, shown with N3; the detail button and delete image columns are unbound
        /// and handled in CellClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransformPointCloudReportCmdUI));
            UltraExplorerBarGroup reportInfoGroup = new UltraExplorerBarGroup();
            UltraExplorerBarGroup searchPointGroup = new UltraExplorerBarGroup();
            this.containerReportInfo = new UltraExplorerBarContainerControl();
            this.tbxCheckerNameValue = new System.Windows.Forms.TextBox();
            this.lblCheckerName = new System.Windows.Forms.Label();
            this.tbxWorkerCompanyValue = new System.Windows.Forms.TextBox();
            this.lblWorkerCompany = new System.Windows.Forms.Label();
            this.tbxDeviceNumberValue = new System.Windows.Forms.TextBox();
            this.lblDeviceNumber = new System.Windows.Forms.Label();
            this.dtpMeasuredDate = new NullableDateTimePicker();
            this.lblMeasuredDate = new System.Windows.Forms.Label();
            this.tbxWorkerNameValue = new System.Windows.Forms.TextBox();
            this.lblWorkerName = new System.Windows.Forms.Label();
            this.tbxOrdererNameValue = new System.Windows.Forms.TextBox();
            this.lblOrdererName = new System.Windows.Forms.Label();
            this.tbxScannerNameValue = new System.Windows.Forms.TextBox();
            this.lblScannerName = new System.Windows.Forms.Label();
            this.tbxSiteNameValue = new System.Windows.Forms.TextBox();
            this.lblSiteName = new System.Windows.Forms.Label();
            this.containerSearchPoint = new UltraExplorerBarContainerControl();
            this.deVerticalTolerance = new DistanceEdit();
            this.checkUseVertcalTolerance = new System.Windows.Forms.CheckBox();
            this.btnSearchTarget = new System.Windows.Forms.Button();
            this.dgvControlPoints = new System.Windows.Forms.DataGridView();
            this.clPointID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clCoordinate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDetail = new System.Windows.Forms.DataGridViewButtonColumn();
            this.clOffset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.lblControlPoints = new System.Windows.Forms.Label();
            this.grpControlPoints = new System.Windows.Forms.GroupBox();
            this.btnRemovePoints = new System.Windows.Forms.Button();
            this.btnAddPoints = new System.Windows.Forms.Button();
            this.msControlPoints = new MemberSelection();
            this.deTolerance = new DistanceEdit();
            this.lblTolerance = new System.Windows.Forms.Label();
            this.cbxPointCloud = new ComboBoxEntityPicker();
            this.lblPointCloud = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.errorProvider = new StatusProvider(this.components);
            this.explorerBar = new UltraExplorerBar();
            this.checkOutputDorsatra = new System.Windows.Forms.CheckBox();
            this.ButtonPanel.SuspendLayout();
            this.containerReportInfo.SuspendLayout();
            this.containerSearchPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvControlPoints)).BeginInit();
            this.grpControlPoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.explorerBar.SuspendLayout();
            this.SuspendLayout();
            //
            // ButtonPanel
            //
            this.ButtonPanel.Controls.Add(this.btnStart);
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            this.ButtonPanel.Controls.SetChildIndex(this.Ok, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.Cancel, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnStart, 0);
            //
            // Cancel
            //
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // Ok
            //
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.btnOk_Click);
            //
            // containerReportInfo
            //
            this.containerReportInfo.Controls.Add(this.tbxCheckerNameValue);
            this.containerReportInfo.Controls.Add(this.lblCheckerName);
            this.containerReportInfo.Controls.Add(this.tbxWorkerCompanyValue);
            this.containerReportInfo.Controls.Add(this.lblWorkerCompany);
            this.containerReportInfo.Controls.Add(this.tbxDeviceNumberValue);
            this.containerReportInfo.Controls.Add(this.lblDeviceNumber);
            this.containerReportInfo.Controls.Add(this.dtpMeasuredDate);
            this.containerReportInfo.Controls.Add(this.lblMeasuredDate);
            this.containerReportInfo.Controls.Add(this.tbxWorkerNameValue);
            this.containerReportInfo.Controls.Add(this.lblWorkerName);
            this.containerReportInfo.Controls.Add(this.tbxOrdererNameValue);
            this.containerReportInfo.Controls.Add(this.lblOrdererName);
            this.containerReportInfo.Controls.Add(this.tbxScannerNameValue);
            this.containerReportInfo.Controls.Add(this.lblScannerName);
            this.containerReportInfo.Controls.Add(this.tbxSiteNameValue);
            this.containerReportInfo.Controls.Add(this.lblSiteName);
            resources.ApplyResources(this.containerReportInfo, "containerReportInfo");
            this.containerReportInfo.Name = "containerReportInfo";
            //
            // tbxCheckerNameValue
            //
            resources.ApplyResources(this.tbxCheckerNameValue, "tbxCheckerNameValue");
            this.tbxCheckerNameValue.Name = "tbxCheckerNameValue";
            //
            // lblCheckerName
            //
            resources.ApplyResources(this.lblCheckerName, "lblCheckerName");
            this.lblCheckerName.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckerName.Name = "lblCheckerName";
            //
            // tbxWorkerCompanyValue
            //
            resources.ApplyResources(this.tbxWorkerCompanyValue, "tbxWorkerCompanyValue");
            this.tbxWorkerCompanyValue.Name = "tbxWorkerCompanyValue";
            //
            // lblWorkerCompany
            //
            resources.ApplyResources(this.lblWorkerCompany, "lblWorkerCompany");
            this.lblWorkerCompany.BackColor = System.Drawing.Color.Transparent;
            this.lblWorkerCompany.Name = "lblWorkerCompany";
            //
            // tbxDeviceNumberValue
            //
            resources.ApplyResources(this.tbxDeviceNumberValue, "tbxDeviceNumberValue");
            this.tbxDeviceNumberValue.Name = "tbxDeviceNumberValue";
            //
            // lblDeviceNumber
            //
            resources.ApplyResources(this.lblDeviceNumber, "lblDeviceNumber");
            this.lblDeviceNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblDeviceNumber.Name = "lblDeviceNumber";
            //
            // dtpMeasuredDate
            //
            resources.ApplyResources(this.dtpMeasuredDate, "dtpMeasuredDate");
            this.dtpMeasuredDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMeasuredDate.Name = "dtpMeasuredDate";
            //
            // lblMeasuredDate
            //
            resources.ApplyResources(this.lblMeasuredDate, "lblMeasuredDate");
            this.lblMeasuredDate.BackColor = System.Drawing.Color.Transparent;
            this.lblMeasuredDate.Name = "lblMeasuredDate";
            //
            // tbxWorkerNameValue
            //
            resources.ApplyResources(this.tbxWorkerNameValue, "tbxWorkerNameValue");
            this.tbxWorkerNameValue.Name = "tbxWorkerNameValue";
            //
            // lblWorkerName
            //
            resources.ApplyResources(this.lblWorkerName, "lblWorkerName");
            this.lblWorkerName.BackColor = System.Drawing.Color.Transparent;
            this.lblWorkerName.Name = "lblWorkerName";
            //
            // tbxOrdererNameValue
            //
            resources.ApplyResources(this.tbxOrdererNameValue, "tbxOrdererNameValue");
            this.tbxOrdererNameValue.Name = "tbxOrdererNameValue";
            //
            // lblOrdererName
            //
            resources.ApplyResources(this.lblOrdererName, "lblOrdererName");
            this.lblOrdererName.BackColor = System.Drawing.Color.Transparent;
            this.lblOrdererName.Name = "lblOrdererName";
            //
            // tbxScannerNameValue
            //
            resources.ApplyResources(this.tbxScannerNameValue, "tbxScannerNameValue");
            this.tbxScannerNameValue.Name = "tbxScannerNameValue";
            //
            // lblScannerName
            //
            resources.ApplyResources(this.lblScannerName, "lblScannerName");
            this.lblScannerName.BackColor = System.Drawing.Color.Transparent;
            this.lblScannerName.Name = "lblScannerName";
            //
            // tbxSiteNameValue
            //
            resources.ApplyResources(this.tbxSiteNameValue, "tbxSiteNameValue");
            this.tbxSiteNameValue.Name = "tbxSiteNameValue";
            //
            // lblSiteName
            //
            resources.ApplyResources(this.lblSiteName, "lblSiteName");
            this.lblSiteName.BackColor = System.Drawing.Color.Transparent;
            this.lblSiteName.Name = "lblSiteName";
            //
            // containerSearchPoint
            //
            this.containerSearchPoint.Controls.Add(this.checkOutputDorsatra);
            this.containerSearchPoint.Controls.Add(this.deVerticalTolerance);
            this.containerSearchPoint.Controls.Add(this.checkUseVertcalTolerance);
            this.containerSearchPoint.Controls.Add(this.btnSearchTarget);
            this.containerSearchPoint.Controls.Add(this.dgvControlPoints);
            this.containerSearchPoint.Controls.Add(this.lblControlPoints);
            this.containerSearchPoint.Controls.Add(this.grpControlPoints);
            this.containerSearchPoint.Controls.Add(this.deTolerance);
            this.containerSearchPoint.Controls.Add(this.lblTolerance);
            this.containerSearchPoint.Controls.Add(this.cbxPointCloud);
            this.containerSearchPoint.Controls.Add(this.lblPointCloud);
            resources.ApplyResources(this.containerSearchPoint, "containerSearchPoint");
            this.containerSearchPoint.Name = "containerSearchPoint";
            //
            // deVerticalTolerance
            //
            resources.ApplyResources(this.deVerticalTolerance, "deVerticalTolerance");
            this.deVerticalTolerance.BackColor = System.Drawing.Color.Transparent;
            this.deVerticalTolerance.CursorStyle = CursorStyle.None;
            this.deVerticalTolerance.Name = "deVerticalTolerance";
            this.deVerticalTolerance.ShowCircleCursor = false;
            this.deVerticalTolerance.StatusProvider = null;
            //
            // checkUseVertcalTolerance
            //
            resources.ApplyResources(this.checkUseVertcalTolerance, "checkUseVertcalTolerance");
            this.checkUseVertcalTolerance.BackColor = System.Drawing.Color.Transparent;
            this.checkUseVertcalTolerance.Name = "checkUseVertcalTolerance";
            this.checkUseVertcalTolerance.UseVisualStyleBackColor = false;
            this.checkUseVertcalTolerance.CheckedChanged += new System.EventHandler(this.checkUseVertcalTolerance_CheckedChanged);
            //
            // btnSearchTarget
            //
            resources.ApplyResources(this.btnSearchTarget, "btnSearchTarget");
            this.btnSearchTarget.Name = "btnSearchTarget";
            this.btnSearchTarget.UseVisualStyleBackColor = true;
            this.btnSearchTarget.Click += new System.EventHandler(this.SearchPointTargetingButton_Click);
            //
            // dgvControlPoints
            //
            this.dgvControlPoints.AllowUserToAddRows = false;
            this.dgvControlPoints.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgvControlPoints, "dgvControlPoints");
            this.dgvControlPoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvControlPoints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.clPointID,
                this.clCoordinate,
                this.clDetail,
                this.clOffset,
                this.clDelete});
            this.dgvControlPoints.Name = "dgvControlPoints";
            this.dgvControlPoints.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvControlPoints.RowTemplate.Height = 21;
            this.dgvControlPoints.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvControlPoints.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvControlPoints_CellClick);
            this.dgvControlPoints.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvControlPoints_CellPainting);
            this.dgvControlPoints.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvControlPoints_CellValidating);
            this.dgvControlPoints.SelectionChanged += new System.EventHandler(this.dgvControlPoints_SelectionChanged);
            this.dgvControlPoints.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvControlPoints_KeyDown);
            //
            // clPointID
            //
            this.clPointID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clPointID.DataPropertyName = "PointID";
            this.clPointID.FillWeight = 100F;
            resources.ApplyResources(this.clPointID, "clPointID");
            this.clPointID.Name = "clPointID";
            this.clPointID.ReadOnly = true;
            //
            // clCoordinate
            //
            this.clCoordinate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clCoordinate.DataPropertyName = "CoordianteText";
            this.clCoordinate.FillWeight = 100F;
            resources.ApplyResources(this.clCoordinate, "clCoordinate");
            this.clCoordinate.Name = "clCoordinate";
            this.clCoordinate.ReadOnly = true;
            //
            // clDetail
            //
            this.clDetail.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.clDetail, "clDetail");
            this.clDetail.Name = "clDetail";
            this.clDetail.ReadOnly = true;
            this.clDetail.Text = "...";
            this.clDetail.UseColumnTextForButtonValue = true;
            //
            // clOffset
            //
            this.clOffset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clOffset.DataPropertyName = "OffsetElevation";
            dataGridViewCellStyle1.Format = "N3";
            this.clOffset.DefaultCellStyle = dataGridViewCellStyle1;
            this.clOffset.FillWeight = 100F;
            resources.ApplyResources(this.clOffset, "clOffset");
            this.clOffset.Name = "clOffset";
            //
            // clDelete
            //
            this.clDelete.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.clDelete, "clDelete");
            this.clDelete.Image = GARTEBEX.UI.Commands.Properties.Resources.Delete;
            this.clDelete.Name = "clDelete";
            this.clDelete.ReadOnly = true;
            //
            // lblControlPoints
            //
            resources.ApplyResources(this.lblControlPoints, "lblControlPoints");
            this.lblControlPoints.BackColor = System.Drawing.Color.Transparent;
            this.lblControlPoints.Name = "lblControlPoints";
            //
            // grpControlPoints
            //
            resources.ApplyResources(this.grpControlPoints, "grpControlPoints");
            this.grpControlPoints.BackColor = System.Drawing.Color.Transparent;
            this.grpControlPoints.Controls.Add(this.btnRemovePoints);
            this.grpControlPoints.Controls.Add(this.btnAddPoints);
            this.grpControlPoints.Controls.Add(this.msControlPoints);
            this.grpControlPoints.Name = "grpControlPoints";
            this.grpControlPoints.TabStop = false;
            //
            // btnRemovePoints
            //
            resources.ApplyResources(this.btnRemovePoints, "btnRemovePoints");
            this.btnRemovePoints.Name = "btnRemovePoints";
            this.btnRemovePoints.UseVisualStyleBackColor = true;
            this.btnRemovePoints.Click += new System.EventHandler(this.btnMemberRemoved);
            //
            // btnAddPoints
            //
            resources.ApplyResources(this.btnAddPoints, "btnAddPoints");
            this.btnAddPoints.Name = "btnAddPoints";
            this.btnAddPoints.UseVisualStyleBackColor = true;
            this.btnAddPoints.Click += new System.EventHandler(this.btnMemberSelected);
            //
            // msControlPoints
            //
            resources.ApplyResources(this.msControlPoints, "msControlPoints");
            this.msControlPoints.BackColor = System.Drawing.Color.Transparent;
            this.msControlPoints.Name = "msControlPoints";
            this.msControlPoints.StatusProvider = null;
            this.msControlPoints.ValueChanged += new ValueChangedEventHandler(this.Control_ValueChanged);
            //
            // deTolerance
            //
            resources.ApplyResources(this.deTolerance, "deTolerance");
            this.deTolerance.BackColor = System.Drawing.Color.Transparent;
            this.deTolerance.CursorStyle = CursorStyle.None;
            this.deTolerance.Name = "deTolerance";
            this.deTolerance.ShowCircleCursor = false;
            this.deTolerance.StatusProvider = null;
            //
            // lblTolerance
            //
            resources.ApplyResources(this.lblTolerance, "lblTolerance");
            this.lblTolerance.BackColor = System.Drawing.Color.Transparent;
            this.lblTolerance.Name = "lblTolerance";
            //
            // cbxPointCloud
            //
            this.cbxPointCloud.AllowNone = false;
            resources.ApplyResources(this.cbxPointCloud, "cbxPointCloud");
            this.cbxPointCloud.BackColor = System.Drawing.Color.Transparent;
            this.cbxPointCloud.GetEntities = null;
            this.cbxPointCloud.Name = "cbxPointCloud";
            this.cbxPointCloud.SelectOnAdd = true;
            this.cbxPointCloud.StatusProvider = null;
            this.cbxPointCloud.UseSelectionEngine = true;
            this.cbxPointCloud.ValueChanged += new ValueChangedEventHandler(this.Control_ValueChanged);
            //
            // lblPointCloud
            //
            resources.ApplyResources(this.lblPointCloud, "lblPointCloud");
            this.lblPointCloud.BackColor = System.Drawing.Color.Transparent;
            this.lblPointCloud.Name = "lblPointCloud";
            //
            // btnStart
            //
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.Name = "btnStart";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            //
            // explorerBar
            //
            this.explorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBar.AnimationEnabled = false;
            this.explorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.explorerBar.Controls.Add(this.containerReportInfo);
            this.explorerBar.Controls.Add(this.containerSearchPoint);
            resources.ApplyResources(this.explorerBar, "explorerBar");
            reportInfoGroup.Container = this.containerReportInfo;
            reportInfoGroup.Key = "ReportInfoGroup";
            reportInfoGroup.Settings.ContainerHeight = 214;
            reportInfoGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            reportInfoGroup.Settings.Style = GroupStyle.ControlContainer;
            resources.ApplyResources(reportInfoGroup, "reportInfoGroup");
            reportInfoGroup.ForceApplyResources = "";
            searchPointGroup.Container = this.containerSearchPoint;
            searchPointGroup.Key = "SearchPointGroup";
            searchPointGroup.Settings.ContainerHeight = 470;
            searchPointGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            searchPointGroup.Settings.Style = GroupStyle.ControlContainer;
            resources.ApplyResources(searchPointGroup, "searchPointGroup");
            searchPointGroup.ForceApplyResources = "";
            this.explorerBar.Groups.AddRange(new UltraExplorerBarGroup[] {
                reportInfoGroup,
                searchPointGroup});
            this.explorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
            this.explorerBar.GroupSettings.ItemAreaInnerMargins.Left = 0;
            this.explorerBar.GroupSettings.ItemAreaInnerMargins.Right = 0;
            this.explorerBar.GroupSettings.ItemAreaInnerMargins.Top = 0;
            this.explorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this.explorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this.explorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.explorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.explorerBar.GroupSpacing = 4;
            this.explorerBar.Margins.Bottom = 4;
            this.explorerBar.Margins.Left = 4;
            this.explorerBar.Margins.Right = 4;
            this.explorerBar.Margins.Top = 4;
            this.explorerBar.Name = "explorerBar";
            this.explorerBar.SettingsKey = "TransformPointCloudReportCmdUI.explorerBar";
            this.explorerBar.ShowDefaultContextMenu = false;
            this.explorerBar.TabStop = false;
            this.explorerBar.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBar.GroupCollapsing += new GroupCollapsingEventHandler(this.explorerBar_GroupCollapsing);
            //
            // checkOutputDorsatra
            //
            resources.ApplyResources(this.checkOutputDorsatra, "checkOutputDorsatra");
            this.checkOutputDorsatra.BackColor = System.Drawing.Color.Transparent;
            this.checkOutputDorsatra.Name = "checkOutputDorsatra";
            this.checkOutputDorsatra.UseVisualStyleBackColor = false;
            //
            // TransformPointCloudReportCmdUI
            //
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.explorerBar);
            this.Name = "TransformPointCloudReportCmdUI";
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this.explorerBar, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.explorerBar.ResumeLayout(false);
            this.containerReportInfo.ResumeLayout(false);
            this.containerReportInfo.PerformLayout();
            this.containerSearchPoint.ResumeLayout(false);
            this.containerSearchPoint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvControlPoints)).EndInit();
            this.grpControlPoints.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion デザイナー

    }
}
