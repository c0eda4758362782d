/*
 * Collects report header fields and three point lists (control points, benchmarks and scanner
 * points, each with per-scanner measurement values) and turns them into a TLSLocationReport. The
 * constructor creates the lists and builds the controls only when a project is open; OnLoad then
 * binds the lists to the grids, restores the last-used header values from the project's settings,
 * and subscribes to model edit and delete events so the lists follow changes to the underlying
 * points. The add and remove buttons move selected Point entities into or out of a list, and the
 * vertical-angle editor measures a zenith angle through a sequence of three picks with rubber
 * cursors. Create and OK both call CreateData, which validates, optionally asks for export
 * options, fills the report, saves the settings and runs the export inside a transaction. The
 * _isNoPointChanged flag is raised during loading and report creation so that the event handlers
 * return early.
 */
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using GARTEBEX.UI.Commands.Controls;
using GARTEBEX.UI.Commands.Properties;
using GARTEBEX.UI.Commands.Dorsatra;
using GARTEBEX.UI.Commands.SubDialogs;
using GARTEBEX.UI.Reports;
using System;
using System.Collections.Generic;
using Infragistics.Win;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.Controls;
using ControlBoolean = Brimeto.Vce.Units.ControlBoolean;
using Brimeto.Vce.UI.Controls.Adapters;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.UIManager;
using GARTEBEX.UI.Commands.SubDialogs;
using BrimetoOffice = Brimeto.Vce.UI.UIManager.BrimetoOffice;
using GARTEBEX.UI.Commands.TargetExtraction;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Sdk;

namespace GARTEBEX.UI.Commands
{
    /// <summary>
    /// TLS位置報告書出力コマンドのUI
    /// </summary>
    public partial class TLSLocationReportCmdUI : CommandUI
    {
        #region フィールド

        /// <summary>
        /// 報告書定義
        /// </summary>
        private ReportDefinition _reportDefinition;
        
        /// <summary>
        /// プロジェクト
        /// </summary>
        private readonly Project _pj;

        /// <summary>
        /// Pointが変更された場合の処理に入らない為のフラグ
        /// </summary>
        private bool _isNoPointChanged = false;
        
        /// <summary>
        /// ボタン
        /// </summary>
        private ButtonTool _buttonTool;

        /// <summary>
        /// 処理を重ねて実行しない為のフラグ
        /// </summary>
        private bool _isNoExcute = false;

        /// <summary>
        /// 点指定時のカーソル表示の制御に使用（HOOPSと2D）
        /// </summary>
        private AnchoredCursorBase _cursor;

        /// <summary>
        /// 制御点一覧
        /// </summary>
        readonly BindingList<TLSLocationReport.PointData> _lstControlPoint;

        /// <summary>
        /// ベンチマーク一覧
        /// </summary>
        readonly BindingList<TLSLocationReport.PointData> _lstBenchmark;

        /// <summary>
        /// 利用器械点一覧
        /// </summary>
        readonly BindingList<TLSLocationReport.PointData> _lstScanner;

        /// <summary>
        /// Towise連係 ドキュメントタイトル
        /// </summary>
        private string _dorsatraDocumentTitle;

        /// <summary>
        /// Towise連係 PDFに変換
        /// </summary>
        private bool _dorsatraConvertToPdf;

        /// <summary>
        /// Towise連係 PDFをオープン
        /// </summary>
        private bool _dorsatraOpenPdf;

        /// <summary>
        /// プロファイル　サイト名
        /// </summary>
        private const string KeySiteName = "TLSLocationReport_SiteName";

        /// <summary>
        /// プロファイル　器機名
        /// </summary>
        private const string KeyScanner = "TLSLocationReport_Scanner";

        /// <summary>
        /// プロファイル　依頼者名
        /// </summary>
        private const string KeyOrderer = "TLSLocationReport_Orderer";

        /// <summary>
        /// プロファイル　測定者
        /// </summary>
        private const string KeyWorker = "TLSLocationReport_Worker";

        /// <summary>
        /// プロファイル　測定日
        /// </summary>
        private const string KeyMeasuredDate = "TLSLocationReport_MeasuredDate";

        /// <summary>
        /// プロファイル　レーザー番号
        /// </summary>
        private const string KeyDeviceNumber = "TLSLocationReport_DeviceNumber";

        /// <summary>
        /// プロファイル　測量会社名
        /// </summary>
        private const string KeyCompany = "TLSLocationReport_Company";

        /// <summary>
        /// プロファイル　検査者
        /// </summary>
        private const string KeyChecker = "TLSLocationReport_Cheker";

        /// <summary>
        /// プロファイル　Towise連係 出力有無
        /// </summary>
        private const string KeyDorsatraOutputToDorsatra = "TLSLocationReport_OutputToDorsatra";

        /// <summary>
        /// プロファイル　Towise連係 ドキュメントタイトル
        /// </summary>
        private const string KeyDorsatraDocumentTitle = "TLSLocationReport_DorsatraDocumentTitle";
        
        /// <summary>
        /// プロファイル　Towise連係 PDFに変換
        /// </summary>
        private const string KeyDorsatraConvertToPdf = "TLSLocationReport_DorsatraConvertToPdf";

        /// <summary>
        /// プロファイル　Towise連係 PDFをオープン
        /// </summary>
        private const string KeyDorsatraOpenPdf = "TLSLocationReport_DorsatraOpenPdf";

        #endregion フィールド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="command">コマンドインスタンス</param>
        /// <param name="reportDefinition"></param>
        public TLSLocationReportCmdUI(ICommand command, ReportDefinition reportDefinition = null)
            : base(command)
        {
            // The lists are created before the project check, so these readonly fields are never
            // null, even when the constructor returns early and no controls are built.
            _lstControlPoint = new BindingList<TLSLocationReport.PointData>();
            _lstBenchmark = new BindingList<TLSLocationReport.PointData>();
            _lstScanner = new BindingList<TLSLocationReport.PointData>();

            // This is null when no project is current. The constructor then returns before
            // InitializeComponent, so OnLoad, GetSettings and RefSettings each test _pj before
            // they touch any control.
            _pj = BrimetoOffice.TheOffice.CurrentProject == null ? null : BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            _reportDefinition = reportDefinition;

            if (_pj == null)
                return;

            // The controls declared in the designer part exist only when this line is reached.
            InitializeComponent();
        }

        /// <summary>
        /// 報告書定義を設定する
        /// </summary>
        /// <param name="reportDefinition"></param>
        public void SetReportDefinition(ReportDefinition reportDefinition)
        {
            // CreateData tries this definition first. When it is null, or does not produce a
            // TLSLocationReport, CreateData falls back to a lookup by the report type's GUID.
            _reportDefinition = reportDefinition;
        }

        /// <summary>
        /// OnLoad
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Without a project, InitializeComponent never ran and every control field is null, so
            // nothing below may run.
            if (DesignMode || _pj == null)
                return;

            // The flag stays raised for the whole setup, so model-event and cursor handlers fired
            // while control values are being set return at once. It is lowered again at the end of
            // OnLoad.
            _isNoPointChanged = true;

            // With automatic generation off, each grid shows only its two designer columns; the ID
            // column reads PointID through its DataPropertyName.
            dgvControlPoint.AutoGenerateColumns = false;
            dgvBenchmark.AutoGenerateColumns = false;
            dgvScanner.AutoGenerateColumns = false;

            // The report command is looked up by key. When it is missing, no tool button is
            // created, and ToolClick then compares every clicked key against null.
            var reportCommand = (ICommand)BrimetoOffice.TheOffice.CommandProcessor.CommandList["TLSLocationReportCommand"];

            if (reportCommand != null)
            {
                if (Command != null)
                {
                    // The tool key is the command key followed by "Tool"; ToolClick uses this key
                    // to recognise its own button.
                    _buttonTool = new ButtonTool(Command.Key + "Tool");

                    // The caption and small image are taken from the report command, not from this
                    // dialog's command.
                    _buttonTool.SharedProps.Caption = reportCommand.CleanCaption();
                    _buttonTool.SharedProps.AppearancesSmall.Appearance.Image = 
                        reportCommand.ImageSmall.ToBitmap(false);

                    // This button becomes the only internal tool of the dialog's command.
                    Command.InternalTools = new[] { _buttonTool };
                }
            }

            // グリッドソース
            dgvControlPoint.DataSource = _lstControlPoint;
            // The grids are bound to BindingLists, so every Add, Remove or RemoveAt on a list
            // shows up in its grid without a manual refresh.
            dgvBenchmark.DataSource = _lstBenchmark;
            dgvScanner.DataSource = _lstScanner;

            // Turns off the identifier and the prefix in the vertical-angle display. The second
            // setting needs the cast to AngularDesignerProperties.
            vaVerticalAngle.FormatProperty.AddIdentifier = ControlBoolean.False;
            ((AngularDesignerProperties)vaVerticalAngle.FormatProperty).AddPrefix = ControlBoolean.False;

            // Both interval editors show three decimals.
            deRadialMeasuredInterval.FormatProperty.NumberOfDecimals = 3;
            deTangentMeasuredInterval.FormatProperty.NumberOfDecimals = 3;

            // A single handler instance is shared by all three selection controls.
            var contextMenuHandler = new SelectionContextMenuHandler();

            smControlPoint.ButtonContextMenu = contextMenuHandler;
            smBenchmark.ButtonContextMenu = contextMenuHandler;
            smScanner.ButtonContextMenu = contextMenuHandler;

            // Settings are restored while _isNoPointChanged is still raised, so filling the text
            // boxes and the date picker triggers no point handling.
            GetSettings();

            // RegModelEvents guards itself with _isNoExcute, so a second load does not subscribe
            // the handlers twice.
            RegModelEvents();

            _isNoPointChanged = false;
        }

        #endregion コンストラクタ
        
        #region ボタンクリックイベント

        /// <summary>
        /// ツールクリック
        /// </summary>
        /// <param name="eventArgs">イベント引数</param>
        internal void ToolClick(ToolClickEventArgs eventArgs)
        {
            // Clicks from any other tool are ignored. When _buttonTool is null, the key is
            // compared with null.
            if (eventArgs.Tool.Key != (_buttonTool == null ? (string)null : _buttonTool.Key))
            {
                return;
            }
            // Runs the report command again and passes the report type's GUID as its argument.
            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("TLSLocationReportCommand", false, new object[] { typeof(TLSLocationReport).GUID });
        }

        #endregion

        #region コマンド参照及び、イベント登録

        /// <summary>
        /// 設定の引き渡し
        /// </summary>
        private void GetSettings()
        {
            if (_pj == null)
                return;

            // Settings are stored per project. When no settings object is returned, the controls
            // keep their designer values.
            var settings = ConstructionCommandsSettings.ProvideObject(_pj);

            if (settings == null)
                return;

            // Each text field falls back to an empty string when its key has never been saved.
            txtSiteName.Text = settings.GetString(KeySiteName, "");
            txtScanner.Text = settings.GetString(KeyScanner, "");

            txtOrderer.Text = settings.GetString(KeyOrderer, "");
            txtWorker.Text = settings.GetString(KeyWorker, "");

            // The date is stored as an OLE Automation double, whose integer part counts days and
            // whose fraction is the time of day. NaN means "no date"; RefSettings writes NaN when
            // the picker is empty, and in that case the picker is left untouched.
            var measuredDate = settings.GetDouble(KeyMeasuredDate, double.NaN);

            if (double.IsNaN(measuredDate) == false)
            {
                dtpMeasuredDate.Value = DateTime.FromOADate(measuredDate);
            }

            txtDeviceNumber.Text = settings.GetString(KeyDeviceNumber, "");
            txtWorkerCompany.Text = settings.GetString(KeyCompany, "");

            txtChecker.Text = settings.GetString(KeyChecker, "");

            // Without a stored title, the command's cleaned caption becomes the default document
            // title for the export dialog.
            _dorsatraDocumentTitle = settings.GetString(KeyDorsatraDocumentTitle, Command.CleanCaption());
            _dorsatraConvertToPdf = settings.GetBoolean(KeyDorsatraConvertToPdf, false);
            _dorsatraOpenPdf = settings.GetBoolean(KeyDorsatraOpenPdf, false);
            // The check box decides whether CreateData runs the export folder check and shows the
            // export dialog.
            chkIsRelation.Checked = settings.GetBoolean(KeyDorsatraOutputToDorsatra, false);
        }

        /// <summary>
        /// Writes the current field values back under the same keys GetSettings reads. CreateData
        /// calls it only after validation and after the export dialog has been accepted, so a
        /// cancelled or invalid run saves nothing.
        /// </summary>
        private void RefSettings()
        {
            if (_pj == null)
                return;

            var settings = ConstructionCommandsSettings.ProvideObject(_pj);

            if (settings == null)
            {
                return;
            }

            settings.SetString(KeySiteName, txtSiteName.Text);
            settings.SetString(KeyWorker, txtWorker.Text);
            settings.SetString(KeyOrderer, txtOrderer.Text);
            // An empty picker is saved as NaN, which GetSettings then skips when it restores the
            // date.
            settings.SetDouble(KeyMeasuredDate, dtpMeasuredDate.NullableDateTime == null ? double.NaN : dtpMeasuredDate.NullableDateTime.GetValueOrDefault().ToOADate());
            settings.SetString(KeyDeviceNumber, txtDeviceNumber.Text);
            settings.SetString(KeyScanner, txtScanner.Text);
            settings.SetString(KeyCompany, txtWorkerCompany.Text);
            settings.SetString(KeyChecker, txtChecker.Text);

            settings.SetBoolean(KeyDorsatraOutputToDorsatra, chkIsRelation.Checked);

            // The export options are written only when the check box is ticked, so an unticked run
            // keeps the title and PDF flags saved by an earlier run.
            if (chkIsRelation.Checked)
            {
                settings.SetString(KeyDorsatraDocumentTitle, _dorsatraDocumentTitle);
                settings.SetBoolean(KeyDorsatraConvertToPdf, _dorsatraConvertToPdf);
                settings.SetBoolean(KeyDorsatraOpenPdf, _dorsatraOpenPdf);
            }
        }
        
        /// <summary>
        /// モデル 建物要素削除 モデル 建物要素更新
        /// </summary>
        private void RegModelEvents()
        {
            // _isNoExcute marks that the handlers are already subscribed. It becomes true after
            // the first subscription, so later calls do nothing.
            if (_isNoExcute == false)
            {
                ModelEvents.EntityDeleting += DeleteEntity;
                ModelEvents.EntityEdited += ModifyEntity;

                _isNoExcute = true;
            }
        }

        /// <summary>
        /// モデル 建物要素更削除  モデル 建物要素更新
        /// </summary>
        private void RemoveModelEvents()
        {
            // Called from Dispose when disposing with components. It unsubscribes only if
            // RegModelEvents subscribed, then resets the flag so a later RegModelEvents can
            // subscribe again.
            if (_isNoExcute)
            {
                ModelEvents.EntityEdited -= ModifyEntity;
                ModelEvents.EntityDeleting -= DeleteEntity;

                _isNoExcute = false;
            }
        }

        /// <summary>
        /// モデル 建物要素更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="p"></param>
        private void ModifyEntity(object sender, EntityEventArgs p)
        {
            //チェック
            if (_isNoPointChanged)
            {
                // Edits made while loading or while a report is being created leave the lists
                // unchanged.
                return;
            }

            // The entity is looked up by serial number; any entity that is not a Point is ignored.
            var point = _pj.Concordance.Lookup(p.EntitySerialNumber) as Brimeto.Vce.Coordinates.Point;

            if (point == null)
            {
                return;
            }

            {
                // The same point may sit in several lists, so each list is searched separately and
                // every matching row is refreshed from the model point through ResetData.
                var targetPoint = _lstControlPoint.FirstOrDefault(a => a.SerialNumber == p.EntitySerialNumber);

                if (targetPoint != null)
                {
                    //テータ修正する
                    targetPoint.ResetData(point);
                }
            }

            //Benchmark
            {
                var targetPoint = _lstBenchmark.FirstOrDefault(a => a.SerialNumber == p.EntitySerialNumber);

                if (targetPoint != null)
                {
                    //テータ修正する
                    targetPoint.ResetData(point);
                }
            }

            //Scanner
            {
                var targetPoint = _lstScanner.FirstOrDefault(a => a.SerialNumber == p.EntitySerialNumber);

                // Returning here is the same as skipping the last block; no work follows it.
                if (targetPoint == null)
                    return;

                //テータ修正する
                targetPoint.ResetData(point);
            }
        }

        /// <summary>
        /// モデル 建物要素更削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="p"></param>
        private void DeleteEntity(object sender, EntityEventArgs p)
        {
            //チェック
            if (_isNoPointChanged == false)
            {
                // A deleted entity is removed from every list that holds it. Removing it from the
                // BindingList also removes the grid row.
                var targetPoint = _lstControlPoint.FirstOrDefault(a => a.SerialNumber == p.EntitySerialNumber);

                if (targetPoint != null)
                {
                    _lstControlPoint.Remove(targetPoint);
                }

                var targetBenchMark = _lstBenchmark.FirstOrDefault(a => a.SerialNumber == p.EntitySerialNumber);

                if (targetBenchMark != null)
                {
                    _lstBenchmark.Remove(targetBenchMark);
                }

                var targetScanner = _lstScanner.FirstOrDefault(a => a.SerialNumber == p.EntitySerialNumber);

                if (targetScanner != null)
                {
                    _lstScanner.Remove(targetScanner);
                }
            }
        }

        #endregion コマンド参照及び、イベント登録

        #region コンボボックス編集イベント処理

        /// <summary>
        /// ValueChanged
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void BaseValueChange(object sender, ValueChangedEventArgs e)
        {
            // Clears the error text that AddPoint, RemovePoint or CheckInput set on this selection
            // control, as soon as its selection changes.
            var control = sender as Control;

            if (control != null)
            {
                StatusProvider.SetError(control, "");
            }
        }

        #endregion コンボボックス編集イベント処理

        #region カスタム処理

        /// <summary>
        /// LinearEditGotFocus
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void VerticalAngleEditGotFocus(object sender, EventArgs e)
        {
            // Focusing the editor starts the angle sequence from the selected scanner point (see
            // SetCursor).
            if (_isNoPointChanged)
            {
                return;
            }
            
            SetCursor();
        }

        /// <summary>
        /// LinearEditExit
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void VerticalAngleEditLostFocus(object sender, EventArgs e)
        {
            // Nothing is done while the dialog is being disposed, because the editor and cursor
            // may already be gone.
            if (_isNoPointChanged || IsDisposed || Disposing)
            {
                return;
            }

            //錨を切る
            if (vaVerticalAngle != null)
            {
                // Losing focus drops both the pending anchor and the cursor, so the next focus
                // starts the pick sequence over from SetCursor.
                vaVerticalAngle.ClearAnchorPoint();
            }

            _cursor = null;
        }

        /// <summary>
        /// LinearEditAnchorPointChanged
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void LinearEditAnchorPointChanged(object sender, EventArgs e)
        {
            // Each pick moves a three-state sequence forward: no cursor, then a line cursor
            // holding a centre, then an angle cursor holding centre and start, after which the
            // angle is computed. The flag raised below makes any nested call made while this
            // handler clears the anchor point return at once.
            if (_isNoPointChanged)
            {
                return;
            }

            _isNoPointChanged = true;

            StatusProvider.SetError(vaVerticalAngle, "");

            //錨に値がない場合
            if (vaVerticalAngle.AnchorPoint == null)
            {
                // With no anchor there is nothing to track, so the cursor is dropped.
                _cursor = null;
            }
            //3D点でない場合
            else if (vaVerticalAngle.AnchorPoint.Position.Is3D == false)
            {
                //クリア
                vaVerticalAngle.ClearAnchorPoint();
            }
            //錨が空の場合
            else if (_cursor == null)
            {
                //新たに作成する。
                _cursor = new RubberLineCursorZWrapper(vaVerticalAngle.AnchorPoint, new InputSettingsAdapter());
                // First state: the picked 3D point becomes the centre. The anchor is cleared so
                // the editor waits for the next pick instead of keeping this one.
                vaVerticalAngle.ClearAnchorPoint();
            }
            else
            {
                // Second state: a line cursor exists, either from the first pick or from
                // SetCursor, where its Start is the scanner point raised by the scanner height.
                var verticalAngleRubberLineCursor = _cursor as RubberLineCursorZWrapper;

                if (verticalAngleRubberLineCursor != null)
                {
                    var anchorPoint = vaVerticalAngle.AnchorPoint;
                    
                    //同じだと、作成しない。
                    if (anchorPoint.Position.IsDuplicate(verticalAngleRubberLineCursor.Start))
                    {
                        // A pick at the same position as the centre cannot define an arm. It is
                        // discarded and the line cursor is kept. The flag must be lowered here
                        // because this return skips the reset at the end.
                        vaVerticalAngle.ClearAnchorPoint();
                        _isNoPointChanged = false;
                        return;
                    }

                    //２点目を抑える
                    _cursor = new RubberAngleCursorWrapper(new MousePosition(anchorPoint.SendingView, verticalAngleRubberLineCursor.Start, anchorPoint.CoordinateSystem), vaVerticalAngle.AnchorPoint.Position, new InputSettingsAdapter())
                    {
                       Style = AngleStyle.Zenith,
                    };

                    // The new pick is the start arm, and the earlier Start stays as the centre of
                    // the angle cursor. The anchor is cleared and the previous anchor is set to
                    // Undefined.
                    vaVerticalAngle.ClearAnchorPoint();
                    vaVerticalAngle.PreviousAnchorPoint = Point3D.Undefined;
                }
                else
                {
                    // Third state: the pick fixes the second arm, and the angle between the two
                    // arms is computed.
                    var verticalAngleRubberAngleCursor = _cursor as RubberAngleCursorWrapper;

                    if (verticalAngleRubberAngleCursor != null)
                    {
                        var center = verticalAngleRubberAngleCursor.Center;
                        var start = verticalAngleRubberAngleCursor.Start;
                        var pos = vaVerticalAngle.AnchorPoint.Position;
                        // A pick on the centre or on the start would give a zero-length arm, so it
                        // is ignored and the angle cursor stays active.
                        if (pos.IsDuplicate(center) || pos.IsDuplicate(start))
                        {
                            vaVerticalAngle.ClearAnchorPoint();
                            _isNoPointChanged = false;
                            return;
                        }
                        // Only the X and Y differences count here. Each arm becomes a pair
                        // (horizontal distance, height difference from the centre), so the angle
                        // is measured in the vertical plane of each arm.
                        var distance = Math.Sqrt((center.X - start.X) * (center.X - start.X) +
                                             (center.Y - start.Y) * (center.Y - start.Y));
                        // Example: centre (0,0,0), start (10,0,0) and pick (3,4,5) give v2 =
                        // (10,0) and v1 = (5,5), so the included angle is π/4.
                        var winkleBase = Math.Sqrt((center.X - pos.X) * (center.X - pos.X) + (center.Y - pos.Y) * (center.Y - pos.Y));
                        var v2 = new Vector3D(distance, start.Z - center.Z);
                        var v1 = new Vector3D(winkleBase, pos.Z - center.Z);
                        // 計算度数
                        var degree = Vector3D.IncludedAngle(v2, v1);
                        // Any angle above π is folded back into 0..π; for example 3π/2 becomes
                        // π/2.
                        while (degree > Math.PI)
                        {
                            degree = Math.PI * 2 - degree;
                        }
                        // Once the angle is in the editor, the cursor is rebuilt from the selected
                        // scanner point, so another measurement can start at once from the second
                        // state.
                        vaVerticalAngle.SetAngle(degree, _pj);
                        vaVerticalAngle.ClearAnchorPoint();
                        _cursor = null;
                        SetCursor();
                    }
                }
            }

            // Normal exit. The early returns above lower the flag themselves.
            _isNoPointChanged = false;
         }

        /// <summary>
        /// カーソルの表示
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void VerticalAngleEditShowGdiCursor(object sender, GdiCursorEventArgs e)
        {
            // Nothing is drawn until a cursor exists, or while the flag is raised.
            if (_isNoPointChanged || _cursor == null)
            {
                return;
            }

            // The cursor is drawn for the view and the mouse position that come with the event.
            GestureDispatcher.PushVisibleCursor(_cursor.Show((System.Collections.ICollection)null, e.MessagingView, e.MousePosition));
        }

        /// <summary>
        /// 展開表示のグループは折りたたませない
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CancelableGroupEventArgs"/> instance containing the event data.</param>
        private void UltraExplorerBarGroupCollapsing(object sender, CancelableGroupEventArgs e)
        {
            // The collapse is cancelled only for groups whose expansion indicator is not True.
            // Both designer groups set it to True, so neither of them is blocked.
            e.Cancel = e.Group.Settings.ShowExpansionIndicator != DefaultableBoolean.True;
        }

        #endregion カスタム処理

        #region クリックイベント

        /// <summary>
        /// DrawCellEventHandler
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dgvPoint_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only row header cells of data rows are painted here (column −1, row ≥ 0). Each shows
            // its 1-based row number, so row index 0 shows "1".
            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {
                // Paints every part except the foreground content, so the number drawn next is not
                // painted over.
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All ^ DataGridViewPaintParts.ContentForeground);

                var cellBounds = e.CellBounds;

                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), e.CellStyle.Font,
                cellBounds, e.CellStyle.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);

                cellBounds.Inflate(-2, -2);

                // Marks the cell as handled so the grid skips its own painting of this header.
                e.Handled = true;
            }
        }

        /// <summary>
        /// btnAddControlPoint_Click
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnAddControlPoint_Click(object sender, EventArgs e)
        {
            // The same AddPoint and RemovePoint helpers serve all three tabs; only the selection
            // control, grid and list differ.
            AddPoint(smControlPoint, dgvControlPoint, _lstControlPoint);
        }

        /// <summary>
        /// btnClearControlPoint_Click
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnClearControlPoint_Click(object sender, EventArgs e)
        {
            RemovePoint(smControlPoint, dgvControlPoint, _lstControlPoint);
        }

        /// <summary>
        /// dgvControlPoint_CellClick
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dgvControlPoint_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header row (index −1) or beyond the list are ignored. Because
            // the grid is bound directly to the list, a row index is also a list index.
            if (e.RowIndex < 0 || e.RowIndex >= _lstControlPoint.Count)
            {
                return;
            }

            // A click in the delete-image column removes that row's point; clicks in the ID column
            // do nothing.
            if (e.ColumnIndex == colControlPointDeleteImage.DisplayIndex)
            {
                _lstControlPoint.RemoveAt(e.RowIndex);
            }
        }

        /// <summary>
        /// btnBenchmarkPoint_Click
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnBenchmarkPoint_Click(object sender, EventArgs e)
        {
            AddPoint(smBenchmark, dgvBenchmark, _lstBenchmark);
        }

        /// <summary>
        /// btnBenchmarkClearPoint_Click
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnBenchmarkClearPoint_Click(object sender, EventArgs e)
        {
            RemovePoint(smBenchmark, dgvBenchmark, _lstBenchmark);
        }

        /// <summary>
        /// dgvBenchmark_CellClick
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dgvBenchmark_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _lstBenchmark.Count)
            {
                return;
            }

            if (e.ColumnIndex == colBenchmarkDeleteImage.DisplayIndex)
            {
                _lstBenchmark.RemoveAt(e.RowIndex);
            }
        }

        /// <summary>
        /// btnScannerPoint_Click
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnScannerPoint_Click(object sender, EventArgs e)
        {
            AddPoint(smScanner, dgvScanner, _lstScanner);
        }

        /// <summary>
        /// btnScannerClearPoint_Click
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnScannerClearPoint_Click(object sender, EventArgs e)
        {
            RemovePoint(smScanner, dgvScanner, _lstScanner);
        }

        /// <summary>
        /// dgvScanner_CellClick
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dgvScanner_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _lstScanner.Count)
            {
                return;
            }

            if (e.ColumnIndex == colScannerDeleteImage.DisplayIndex)
            {
                _lstScanner.RemoveAt(e.RowIndex);
            }
        }

        /// <summary>
        /// dgvScanner_SelectionChanged
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dgvScanner_SelectionChanged(object sender, EventArgs e)
        {
            // This needs a selected row and a non-empty list; otherwise the detail editors keep
            // their values.
            if (dgvScanner.SelectedRows.Count == 0 || _lstScanner.Any() == false)
            {
                return;
            }

            // Only the first selected row is loaded into the detail editors, even when several
            // rows are selected.
            var scannerIndex = dgvScanner.SelectedRows[0].Index;

            if (scannerIndex < 0)
            {
                return;
            }

            if (scannerIndex >= _lstScanner.Count)
            {
                return;
            }

            var scanner = _lstScanner[scannerIndex];
            
            // Copies the scanner's stored values into the editors, so an edit followed by
            // btnScannerBatch writes them back.
            aeSD.SetAngle(scanner.HorizontalMeasuredArea, _pj);
            vaVerticalAngle.SetAngle(scanner.VerticalMeasuredArea, _pj);
            nipNumberOfIrradiation.Value = scanner.NumberOfIrradiation;
            deTangentMeasuredInterval.SetDistance(scanner.TangentMeasuredInterval, _pj);
            deRadialMeasuredInterval.SetDistance(scanner.RadialMeasuredInterval, _pj);
            edScannerHegiht.SetElevation(scanner.ScannerHegiht, _pj);
        }

        /// <summary>
        /// btnScannerBatch_Click
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnScannerBatch_Click(object sender, EventArgs e)
        {
            if (dgvScanner.SelectedRows.Count == 0 || _lstScanner.Any() == false)
            {
                return;
            }

            //現在の値（Number Of Irradiation、Horizontal Measured Area、Vertical Measured Area、Tangent Measured Interval、Radial Measured Interval、Scanner Hegiht）で更新する
            var scannerHegiht = edScannerHegiht.Elevation;
            var numberOfIrradiation = nipNumberOfIrradiation.Value;
            var horizontalMeasuredArea = aeSD.Angle;
            var verticalMeasuredArea = vaVerticalAngle.Angle;
            var tangentMeasuredInterval = deTangentMeasuredInterval.Distance;
            var radialMeasuredInterval = deRadialMeasuredInterval.Distance;

            // The editor values are read once, before the loop, so every selected row receives the
            // same six values. Row indexes outside the list are skipped.
            foreach (var selectIndex in dgvScanner.SelectedRows)
            {
                var scannerIndex = ((DataGridViewRow)selectIndex).Index;

                if (scannerIndex < 0)
                {
                    continue;
                }

                if (scannerIndex >= _lstScanner.Count)
                {
                    continue;
                }

                var scanner = _lstScanner[scannerIndex];

                scanner.ScannerHegiht = scannerHegiht;
                scanner.NumberOfIrradiation = numberOfIrradiation;
                scanner.HorizontalMeasuredArea = horizontalMeasuredArea;
                scanner.VerticalMeasuredArea = verticalMeasuredArea;
                scanner.TangentMeasuredInterval = tangentMeasuredInterval;
                scanner.RadialMeasuredInterval = radialMeasuredInterval;
            }
        }

        #endregion クリックイベント

        #region ボタンクリック

        /// <summary>
        /// btnCreateClick
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnCreateClick(object sender, EventArgs e)
        {
            // Raising the flag keeps model edits made during report creation from changing the
            // lists. Disabling both buttons blocks a second click while CreateData runs.
            _isNoPointChanged = true;

            Ok.Enabled = false;
            btnCreate.Enabled = false;

            //報告書作成領域
            CreateData();

            // The buttons are re-enabled whatever CreateData returns, and the dialog stays open so
            // more reports can be made.
            Ok.Enabled = true;
            btnCreate.Enabled = true;

            _isNoPointChanged = false;
        }

        /// <summary>
        /// BtnOkClick
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void BtnOkClick(object sender, EventArgs e)
        {
            // Unlike Create, OK closes the command only when CreateData succeeds. On failure the
            // buttons come back and the dialog stays open for correction.
            _isNoPointChanged = true;

            Ok.Enabled = false;
            btnCreate.Enabled = false;

            //報告書作成領域
            if (CreateData())
            {
                // The command is closed with the flag still raised and the buttons still disabled.
                CloseCommand();
                return;
            }

            Ok.Enabled = true;
            btnCreate.Enabled = true;

            _isNoPointChanged = false;
        }

        /// <summary>
        /// BtnCancelClick
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void BtnCancelClick(object sender, EventArgs e)
        {
            // Cancel closes the command without saving any settings.
            CloseCommand();
        }

        #endregion ボタンクリック

        #region プライベートメソッド

        /// <summary>
        /// 選択中の器械点からラバーカーソル処理を行う
        /// </summary>
        private void SetCursor()
        {
            // Without a selected scanner row, _cursor is left as it was.
            if (dgvScanner.SelectedRows.Count > 0)
            {
                var index = dgvScanner.SelectedRows[0].Index;
                
                if (index >= _lstScanner.Count)
                {
                    return;
                }
                
                var point = _lstScanner[index].Coordinate;

                // A point without a 3D position cannot anchor the cursor.
                if (point.Is3D == false)
                {
                    return;
                }

                IViewSupportsCursor view = null;
                // The view is chosen in this order: a 2D view that is not a limit-slicer view,
                // then a 3D view, then a station view. If none of these supports a cursor, no
                // cursor is created.
                var activeView = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView;
                var view2d = activeView as Hoops2dView;

                if (view2d != null)
                {
                    if (view2d.IsLimitSlicerView() == false)
                    {
                        view = view2d.View as IViewSupportsCursor;
                    }
                }

                if (view == null)
                {
                    var view3d = activeView as Brimeto.Vce.UI.Hoops.Hoops3dView;

                    if (view3d != null)
                    {
                        view = view3d.View as IViewSupportsCursor;
                    }
                }

                if (view == null)
                {
                    var stationView = activeView as HoopsStationView;

                    if (stationView != null)
                    {
                        view = stationView.View as IViewSupportsCursor;
                    }
                }

                if (view == null)
                {
                    return;
                }

                // The world-view container's coordinate system is used for the cursor position.
                var cs = (((WorldView)_pj.GetMemberContainer(MandatoryContainers.WorldView)).CoordinateSystemDefinition);

                // When a scanner height is set, it is added to Z. For example, Z 12.0 with height
                // 1.5 puts the anchor at Z 13.5. A NaN height leaves the point unchanged.
                if (double.IsNaN(edScannerHegiht.Elevation) == false)
                {
                    point = new Point3D(point.X, point.Y, point.Z + edScannerHegiht.Elevation);
                }

                var pos = new MousePosition(view, point, cs);

                // This line cursor is the second state of the sequence in
                // LinearEditAnchorPointChanged, so the next pick becomes the start arm around this
                // raised scanner point.
                _cursor = new RubberLineCursorZWrapper(pos, new InputSettingsAdapter());
            }
        }

        /// <summary>
        /// 点の追加を行う
        /// </summary>
        /// <param name="slmSnapInForDrawMember">点の選択</param>
        /// <param name="gridPoint">該当の点一覧</param>
        /// <param name="lstAddPoint">該当の追加する点一覧</param>
        private void AddPoint(MemberSelection slmSnapInForDrawMember, DataGridView gridPoint, BindingList<TLSLocationReport.PointData> lstAddPoint)
        {
            // With nothing selected, an error is shown on the selection control and the list stays
            // unchanged.
            if (slmSnapInForDrawMember.Any() == false)
            {
                StatusProvider.SetError(slmSnapInForDrawMember, StrongTypedStringTable.TLSLocationReport_SelectPoints);
                return;
            }
            
            gridPoint.SuspendLayout();

            //追加した点（重複する点は除く）
            var lstCalcPoint = new List<TLSLocationReport.PointData>();

            // Keeps only Point entities with a 3D position whose serial number is not already in
            // the list.
            foreach (ISnapIn entitySnapIn in slmSnapInForDrawMember.SelectedMembers(_pj))
            {
                var position = entitySnapIn as Brimeto.Vce.Coordinates.Point;

                if (position == null)
                    continue;

                var point = position.Position;

                if (point.Is3D == false)
                {
                    continue;
                }

                if (lstAddPoint.Any(a => a.SerialNumber == entitySnapIn.SerialNumber))
                {
                    continue;
                }

                lstCalcPoint.Add(new TLSLocationReport.PointData(position));
            }

            // Only the newly added points are sorted, in natural order of PointID (so "P2" comes
            // before "P10"), and they are appended after the existing rows; the whole list is not
            // re-sorted.
            foreach (var point in lstCalcPoint.OrderBy(x => new NaturalSortText(x.PointID)))
            {
                lstAddPoint.Add(point);
            }

            gridPoint.ResumeLayout();

            // The selection is cleared after adding, so a second click needs a new selection.
            slmSnapInForDrawMember.ResetSelection();
        }

        /// <summary>
        /// 点の削除を行う
        /// </summary>
        /// <param name="slmSnapInForDrawMember">点の選択</param>
        /// <param name="gridPoint">該当の点一覧</param>
        /// <param name="lstAddPoint">該当の追加する点一覧</param>
        private void RemovePoint(MemberSelection slmSnapInForDrawMember, DataGridView gridPoint, BindingList<TLSLocationReport.PointData> lstAddPoint)
        {
            // Removes each list entry whose serial number matches a selected member. Selected
            // members that are not in the list are ignored.
            if (slmSnapInForDrawMember.Any() == false)
            {
                StatusProvider.SetError(slmSnapInForDrawMember, StrongTypedStringTable.TLSLocationReport_SelectPoints);
                return;
            }
            
            gridPoint.SuspendLayout();

            foreach (ISnapIn entitySnapIn in slmSnapInForDrawMember.SelectedMembers(_pj))
            {
                var point = lstAddPoint.FirstOrDefault(a => a.SerialNumber == entitySnapIn.SerialNumber);

                if (point != null)
                {
                    lstAddPoint.Remove(point);
                }
            }

            gridPoint.ResumeLayout();

            slmSnapInForDrawMember.ResetSelection();
        }

        /// <summary>
        /// 報告書の作成処理
        /// </summary>
        private bool CreateData()
        {
            // Returns false, before any settings are saved or a transaction is opened, when no
            // report can be created, when validation fails, when the export folder check fails, or
            // when the export dialog is not accepted. Otherwise it returns the report's Successed
            // flag.
            TLSLocationReport report = null;

            if (_reportDefinition != null)
            {
                // The supplied definition is tried first; the lookup by the report type's GUID is
                // used only if that gives no TLSLocationReport.
                report = ReportManager.CreateReport(_reportDefinition, _pj) as TLSLocationReport;
            }

            if (report == null)
            {
                report = ReportManager.CreateReport(typeof(TLSLocationReport).GUID, _pj) as TLSLocationReport;
            }

            // 報告書定義が見つからない。
            if (report == null)
            {
                VceMessageBox.ShowInformation(StrongTypedStringTable.FlatnessInspectionReportCmd_ReportDefinitionNotExist);
                return false;
            }

            // 入力値のチェック
            if (CheckInput() == false)
            {
                // CheckInput has already shown its own error and switched tabs.
                return false;
            }
            
            // Towise出力が必要かどうかのチェック
            if (chkIsRelation.Checked == true)
            {
                // When the export folder check fails, creation stops here.
                if (ExportDorsatraCmd.CheckExportFolderIsSetted(Command as CommandBaseJapan) == false)
                {
                    return false;
                }
                
                // The dialog is filled with the remembered title and PDF options. Only an OK
                // result copies its values back into the fields, which RefSettings later saves.
                var outputReportToDorsatraForm = new OutputReportToDorsatraDialog(Command as CommandBaseJapan)
                {
                    DocumentTitle = _dorsatraDocumentTitle,
                    ConvertToPdf = _dorsatraConvertToPdf,
                    OpenPdf = _dorsatraOpenPdf
                };

                if (outputReportToDorsatraForm.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }

                _dorsatraDocumentTitle = outputReportToDorsatraForm.DocumentTitle;
                _dorsatraConvertToPdf = outputReportToDorsatraForm.ConvertToPdf;
                _dorsatraOpenPdf = outputReportToDorsatraForm.OpenPdf;
            }

            // レポートへ値を設定
            RefDefaultParam(report);
            
            // レポート出力処理
            _pj.TransactionManager.AddBeginMark(CommandGranularity.Command, Command.Caption);

            // The graphics cache is paused for the whole export and drawing step and resumed in
            // the finally block, even if an exception is thrown.
            var worldView = (WorldView)_pj.GetMemberContainer(MandatoryContainers.WorldView);

            // A temporary 2D view serves as the drawing target, and the transaction wrapper and
            // the wait cursor are disposed when the block ends.
            using (var workView = new Hoops2dView())
            using (var commit = new TransactMethodCall((ITransactionCollector)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager))
            using (new PostWaitCursor())
            {
                try
                {
                    worldView.PauseGraphicsCache(true);

                    // 設定を保存する。
                    RefSettings();
 
                    // TowiseをExportする。
                    BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("ExportDorsatraCommand", false, new object[] { report });

                    // The report gets the view filter of the active view, or 0 when none applies
                    // (see GetViewFilterSerial).
                    report.CurrentFilterSerial = GetViewFilterSerial();

                    // 作図を行う。
                    report.DrawForm = workView;
                    
                    // The commit is reached only when every step above finished without an
                    // exception.
                    commit.Commit();
                }
                finally
                {
                    worldView.PauseGraphicsCache(false);
                }
            }

            // Closes the command-level transaction group opened before the using block.
            _pj.TransactionManager.AddEndMark(CommandGranularity.Command);

            //作図結果
            return report.Successed;
        }

        /// <summary>
        /// ビューフィルターの取得
        /// </summary>
        /// <returns>ビューフィルター</returns>
        private uint GetViewFilterSerial()
        {
            // Returns the filter of a plan view inside a 2D view that is not a limit-slicer view,
            // otherwise the filter of a 3D view, and 0 when neither applies.
            var view = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView;

            var hoops2dView = view as Hoops2dView;

            if (hoops2dView != null)
            {
                if (hoops2dView.IsLimitSlicerView() == false)
                {
                    var planView = hoops2dView.View as HoopsPlanView;

                    if (planView != null)
                    {
                        return planView.ViewFilter;
                    }
                }
            }

            var hoops3dView = view as Brimeto.Vce.UI.Hoops.Hoops3dView;

            if (hoops3dView != null)
            {
                var hoopsView = hoops3dView.View as Brimeto.Vce.UI.HoopsControls.Hoops3dView;

                if (hoopsView != null)
                {
                    return hoopsView.ViewFilter;
                }
            }
            
            return 0;
        }
        
        /// <summary>
        /// 各グリッドの値が妥当かのチェックを行う。
        /// </summary>
        /// <returns>true:全部有効 false:エラーがあり</returns>
        private bool CheckInput()
        {
            // At least one scanner point is required. Empty control-point and benchmark lists pass
            // this check.
            if (_lstScanner.Any() == false)
            {
                StatusProvider.SetError(smScanner, StrongTypedStringTable.TLSLocationReport_AddScanner);

                //作成領域へ
                tabTarget.SelectedTab = tpgDetail;

                return false;
            }

            return true;
        }

        /// <summary>
        /// レポートの設定
        /// </summary>
        /// <param name="report">レポートインスタンス</param>
        private void RefDefaultParam(TLSLocationReport report)
        {
            // The header fields are copied as typed. MeasuredDate is null when the picker is
            // empty.
            report.SiteName = txtSiteName.Text;
            report.CheckerName = txtChecker.Text;
            report.OrdererName = txtOrderer.Text;
            report.MeasuredDate = dtpMeasuredDate.NullableDateTime;
            report.DeviceNumber = txtDeviceNumber.Text;
            report.WorkerName = txtWorker.Text;
            report.ScannerName = txtScanner.Text;
            report.WorkerCompany = txtWorkerCompany.Text;
            
            // Points are passed in the order of their grid rows.
            foreach (var point in _lstControlPoint)
            {
                report.AddControlPoint(point);
            }

            foreach (var point in _lstBenchmark)
            {
                report.AddBenchmark(point);
            }

            foreach (var point in _lstScanner)
            {
                report.AddScanner(point);
            }
            // The export settings passed to the report are the ones the dialog may have just
            // updated.
            report.OutputToDorsatra = chkIsRelation.Checked;
            
            report.DorsatraOpenPdf = _dorsatraOpenPdf;
            report.DorsatraConvertToPdf = _dorsatraConvertToPdf;
            report.DorsatraDocumentTitle = _dorsatraDocumentTitle;
        }

        #endregion プライベートメソッド

        #region カーソル

        /// <summary>
        /// 始点を保持するラバーラインカーソル
        /// </summary>
        private class RubberLineCursorZWrapper : RubberLineCursor
        {
            /// <summary>
            /// Keeps the anchor position as Start, because LinearEditAnchorPointChanged reads it as
            /// the centre of the angle cursor it builds next.
            /// </summary>
            public RubberLineCursorZWrapper(MousePosition anchor, IInputSettings inputSettings)
                : base(anchor, inputSettings, (IServiceProvider)null)
            {
                Start = anchor.Position;
            }

            /// <summary>
            /// 始点
            /// </summary>
            public Point3D Start { get; set; }
        }

        /// <summary>
        /// 中心と始点を保持するラバー角度カーソル
        /// </summary>
        private class RubberAngleCursorWrapper : RubberAngleCursor
        {
            private Vector3D _startVector = Vector3D.Invalid;

            /// <summary>
            /// The centre arrives as a MousePosition, because the base cursor needs its view and
            /// coordinate system. The start arrives as a plain Point3D.
            /// </summary>
            public RubberAngleCursorWrapper(MousePosition center, Point3D start, IInputSettings inputSettings)
                : base(center, start, inputSettings, (IServiceProvider)null)
            {
                Center = center.Position;
                Start = start;
            }

            /// <summary>
            /// 中心
            /// </summary>
            public Point3D Center { get; set; }

            /// <summary>
            /// 始点
            /// </summary>
            public Point3D Start { get; set; }

            /// <summary>
            /// Views that support I2DProjection use the base drawing. A 3D view gets the custom
            /// arm-and-arc drawing below, and any other view draws nothing.
            /// </summary>
            protected override void DrawAnchored(IViewSupportsCursor view, System.Drawing.Point anchor, System.Drawing.Point current)
            {
                if (view is I2DProjection)
                {
                    base.DrawAnchored(view, anchor, current);
                    return;
                }

                var hoopsView = view as Brimeto.Vce.UI.HoopsControls.Hoops3dView;

                if (hoopsView == null)
                {
                    return;
                }

                // Start is converted to page coordinates and truncated to whole pixels.
                var startPage = hoopsView.ConvertProjectToPage(Start);
                var startPoint = new System.Drawing.Point((int)startPage.X, (int)startPage.Y);

                _startVector = new Vector3D(startPoint.X - anchor.X, anchor.Y - startPoint.Y);

                // Y is flipped (anchor.Y − y) so the angles run counter-clockwise as on paper.
                // Negative results are then moved into 0..2π.
                var startAngle = Math.Atan2(anchor.Y - startPoint.Y, startPoint.X - anchor.X);
                var currentAngle = Math.Atan2(anchor.Y - current.Y, current.X - anchor.X);

                if (startAngle < 0)
                {
                    startAngle += Math.PI * 2;
                }

                if (currentAngle < 0)
                {
                    currentAngle += Math.PI * 2;
                }

                // The arms are swapped when needed so that the counter-clockwise sweep from
                // startPoint to current is at most π. For example, a start at 10° and a current at
                // 350° differ by 340° > π, so they swap and the sweep is 20°.
                if (currentAngle > startAngle)
                {
                    if (currentAngle - startAngle > Math.PI)
                    {
                        var temp = current;
                        current = startPoint;
                        startPoint = temp;
                    }
                }
                else if (startAngle - currentAngle < Math.PI)
                {
                    var temp = current;
                    current = startPoint;
                    startPoint = temp;
                }

                // The anchor is both the vertex of the angle and the anchor argument.
                var instruction = new AngleArcInstruction(view, startPoint, anchor, current, anchor);

                // The arc and lines use the cursor's colour and are pushed in XOR form.
                instruction.SetComputedColor(CursorColor);

                PushInstruction(instruction.Xor());
            }

            /// <summary>
            /// 角度の線と円弧の描画
            /// </summary>
            private class AngleArcInstruction : DrawingInstruction
            {
                private System.Drawing.Point _start;
                private System.Drawing.Point _vertex;
                private System.Drawing.Point _end;
                private System.Drawing.Point _anchor;

                public AngleArcInstruction(IViewSupportsCursor view, System.Drawing.Point start, System.Drawing.Point vertex, System.Drawing.Point end, System.Drawing.Point anchor)
                    : base(view)
                {
                    _start = start;
                    _vertex = vertex;
                    _end = end;
                    _anchor = anchor;
                }

                protected override void DoPenMovement(IViewNativeDrawingInstructions drawing)
                {
                    // The arc radius is one third of the shorter arm. Arms of 90 px and 60 px give
                    // 30 and 20, so the radius is 20.
                    var endLength = Math.Sqrt(Math.Pow(_vertex.X - _end.X, 2.0) + Math.Pow(_vertex.Y - _end.Y, 2.0)) / 3.0;
                    var startLength = Math.Sqrt(Math.Pow(_vertex.X - _start.X, 2.0) + Math.Pow(_vertex.Y - _start.Y, 2.0)) / 3.0;
                    var radius = endLength > startLength ? startLength : endLength;

                    // The polyline start–vertex–end draws both arms of the angle.
                    var points = new[] { _start, _vertex, _end };

                    drawing.DrawLine(points);

                    var arcStart = new System.Drawing.Point();
                    // Each arc end lies on its arm at radius distance from the vertex, in the
                    // direction given by Atan2.
                    arcStart.X = _vertex.X + (int)(radius * Math.Cos(Math.Atan2(_start.Y - _vertex.Y, _start.X - _vertex.X)));
                    arcStart.Y = _vertex.Y + (int)(radius * Math.Sin(Math.Atan2(_start.Y - _vertex.Y, _start.X - _vertex.X)));

                    var arcEnd = new System.Drawing.Point();
                    arcEnd.X = _vertex.X + (int)(radius * Math.Cos(Math.Atan2(_end.Y - _vertex.Y, _end.X - _vertex.X)));
                    arcEnd.Y = _vertex.Y + (int)(radius * Math.Sin(Math.Atan2(_end.Y - _vertex.Y, _end.X - _vertex.X)));

                    // The arc is drawn in the square of side twice the radius centred on the
                    // vertex, between the two points on the arms.
                    drawing.DrawArc(_vertex.X - (int)radius, _vertex.Y - (int)radius, _vertex.X + (int)radius, _vertex.Y + (int)radius, arcStart.X, arcStart.Y, arcEnd.X, arcEnd.Y);
                }
            }
        }

        #endregion カーソル
    }
}
