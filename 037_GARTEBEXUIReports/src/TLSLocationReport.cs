/*
 * Builds a point location list report for laser scanner setups. Callers fill three PointData lists
 * (control points, benchmarks and scanner stations) through AddControlPoint, AddBenchmark and
 * AddScanner, then the report engine calls Write, which emits header values, one node per point
 * with its coordinates (plus scanner values for stations) and the symbol strings into an
 * IReportStream. Write also calls CaptureView, which renders the project's plan view under an
 * adjusted view filter to a temporary PNG, and DrawPict, which redraws that image onto a larger
 * bitmap and stamps each point's symbol and, optionally, its ID where it overlaps earlier IDs
 * least. The nested TLSLocationReportProperties exposes the three symbols and the ID flag in a
 * property grid; each edit goes through a Set method that writes and saves the report definition
 * when the value changed. ShowReport does nothing until a scanner point exists, and
 * RunPostProcessing optionally hands the finished document to an export helper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.DiskIO;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.GraphicsEngineHoops;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.License;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.Units;

namespace GARTEBEX.UI.Reports
{
    // TLS点位置一覧表クラス
    [ReportAttribute]
    [Guid("DC036A7B-A55C-495B-88A9-1712CB47781C")]
    public partial class TLSLocationReport : ReportBase, Brimeto.Vce.Interfaces.Report.IDocxReportExtension
    {
        // 点位置一覧図作成要素を格納
        public class PointData : INotifyPropertyChanged
        {
            // PropertyChanged イベント
            public event PropertyChangedEventHandler PropertyChanged;

            // OnPropertyChanged
            private void OnPropertyChanged(string propertyName = "")
            {
                // The delegate is copied to a local first, so a handler removed between the null
                // check and the call cannot leave a null reference to invoke.
                PropertyChangedEventHandler handler = this.PropertyChanged;
                if (handler == null)
                    return;
                handler((object)this, new PropertyChangedEventArgs(propertyName));
            }

            // シリアルNo
            private readonly uint m_SerialNumber;

            /// <summary>
            /// Set once from the source point in the constructor and left alone by ResetData, so it
            /// keeps the serial of the point this entry was built from even after its ID or
            /// position is refreshed.
            /// </summary>
            public uint SerialNumber => this.m_SerialNumber;
       
            // 点ID
            private string m_PointID;

            // 点座標
            private Point3D m_Coordinate;

            // 計測点高
            private double m_ScannerHegiht;

            // 照射数
            private double m_NumberOfIrradiation;

            // 水平観測可能範囲
            private double m_HorizontalMeasuredArea;

            // 高低観測可能範囲
            private double m_VerticalMeasuredArea;

            // 所要時間(接線方向)
            private double m_TangentMeasuredInterval;

            // 所要時間(放射方向)
            private double m_RadialMeasuredInterval;

            // 点ID
            public string PointID
            {
                get { return this.m_PointID; }
                // Plain setter that raises no PropertyChanged; bound listeners are only notified
                // through ResetData.
                set
                {
                    this.m_PointID = value;
                }
            }

            // 点座標
            public Point3D Coordinate
            {
                get { return this.m_Coordinate; }
                // Private setter, so only the constructor and ResetData can move the point.
                private set
                {
                    this.m_Coordinate = value;
                }
            }

            // 計測点高
            public double ScannerHegiht
            {
                get { return this.m_ScannerHegiht; }
                // Written straight into the report as PointCloudAttachmentHeight with no
                // formatting and no NaN check, unlike the angle and interval values.
                set
                {
                    this.m_ScannerHegiht = value;
                }
            }

            // 照射数
            public double NumberOfIrradiation
            {
                get { return this.m_NumberOfIrradiation; }
                // Emitted unformatted as PointCloudIrradiation, with no NaN check.
                set
                {
                    this.m_NumberOfIrradiation = value;
                }
            }

            // 水平観測可能範囲
            public double HorizontalMeasuredArea
            {
                get { return this.m_HorizontalMeasuredArea; }
                // Write treats NaN as an unknown range and emits an empty string; any other value,
                // including 0, is formatted with the project's angular unit.
                set
                {
                    this.m_HorizontalMeasuredArea = value;
                }
            }

            // 高低観測可能範囲
            public double VerticalMeasuredArea
            {
                get { return this.m_VerticalMeasuredArea; }
                // Same NaN rule as the horizontal range, but formatted with the project's vertical
                // angle unit.
                set
                {
                    this.m_VerticalMeasuredArea = value;
                }
            }

            // 所要時間(接線方向)
            public double TangentMeasuredInterval
            {
                get { return this.m_TangentMeasuredInterval; }
                // Held in minutes: Write multiplies it by 60 before output. NaN means no value and
                // produces an empty field.
                set
                {
                    this.m_TangentMeasuredInterval = value;
                }
            }

            // 所要時間(放射方向)
            public double RadialMeasuredInterval
            {
                get { return this.m_RadialMeasuredInterval; }
                // Same minute-to-second conversion and NaN rule as TangentMeasuredInterval.
                set
                {
                    this.m_RadialMeasuredInterval = value;
                }
            }

            // 点位置一覧表作成に必要な情報を設定
            public PointData(Brimeto.Vce.Coordinates.Point point)
            {
                // Only serial, position and ID come from the source point. Height, irradiation
                // count, ranges and intervals stay at 0.0 until a caller sets them, so an unfilled
                // entry prints as 0 values and "0.00" intervals rather than blanks, because only
                // NaN yields an empty field.
                this.m_SerialNumber = point.SerialNumber;
                this.Coordinate = point.Position;
                this.PointID = point.PointID;
            }

            // 点IDと座標を更新して変更を通知する
            public void ResetData(Brimeto.Vce.Coordinates.Point point)
            {
                this.PointID = point.PointID;
                this.Coordinate = point.Position;
                // An empty property name follows the INotifyPropertyChanged convention for "every
                // property may have changed", so listeners refresh all values, not just ID and
                // position.
                this.OnPropertyChanged("");
            }
        }

        // ReportProperties custom for TLSLocationReport
        private class TLSLocationReportProperties : ReportProperties
        {
            // 基準点図形文字列
            private PGObjectData m_PGOControlPointSymbol;

            // 水準点図形文字列
            private PGObjectData m_PGOBenchmarkSymbol;

            // 計測点図形文字列
            private PGObjectData m_PGOScannerSymbol;

            // 点IDを表示するか否か
            private PGObjectData m_PGODrawPointID;

            /// <summary>
            /// Builds the grid items for a report. The report passed in is the one whose fields
            /// seed the items and whose Set methods the change handlers call; GetProperties may
            /// pass a freshly created instance instead of itself.
            /// </summary>
            public TLSLocationReportProperties(ReportBase report)
                : base(report)
            {
                // Five inherited entries are taken out of the collection before anything is added,
                // so the grid shows the remaining base entries plus the four report-specific items
                // below.
                base.Remove(base.m_PGOAutomaticDisplayOptions);
                base.Remove(base.m_PGOShowViewFloated);
                base.Remove(base.m_PGOReportSelection);
                base.Remove(base.m_PGOReportHeader);
                base.Remove(base.m_PGOReportFooter);

                List<PGObjectData> objectDataList = new List<PGObjectData>();

                // Each item is seeded from the report's current field, so the grid opens with the
                // values InitializeSettings loaded or earlier edits left.
                this.m_PGOControlPointSymbol = new PGObjectData((object)((TLSLocationReport)m_Report).m_ControlPointSymbol, StrongTypedStringTable.TLSLocationReport_Prop_ControlPointSymbol, StrongTypedStringTable.TLSLocationReport_Prop_ControlPointSymbolDesc, "", (IEnumerable<Attribute>)null, false);
                // The handler pushes every edit straight back to the report's setter, which
                // persists it at once; Save only repeats the assignment to the fields.
                this.m_PGOControlPointSymbol.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(this.OnControlPointSymbolChange);
                objectDataList.Add(this.m_PGOControlPointSymbol);

                this.m_PGOBenchmarkSymbol = new PGObjectData((object)((TLSLocationReport)m_Report).m_BenchmarkSymbol, StrongTypedStringTable.TLSLocationReport_Prop_BenchmarkSymbol, StrongTypedStringTable.TLSLocationReport_Prop_BenchmarkSymbolDesc, "", (IEnumerable<Attribute>)null, false);
                this.m_PGOBenchmarkSymbol.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(this.OnBenchmarkSymbolChange);
                objectDataList.Add(this.m_PGOBenchmarkSymbol);

                this.m_PGOScannerSymbol = new PGObjectData((object)((TLSLocationReport)m_Report).m_ScannerSymbol, StrongTypedStringTable.TLSLocationReport_Prop_ScannerSymbol, StrongTypedStringTable.TLSLocationReport_Prop_ScannerSymbolDesc, "", (IEnumerable<Attribute>)null, false);
                this.m_PGOScannerSymbol.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(this.OnScannerSymbolChange);
                objectDataList.Add(this.m_PGOScannerSymbol);

                List<Attribute> list = new List<Attribute>();
                // Only the boolean item gets a custom TypeConverterAttribute (the boolean
                // converter type); the three symbol items pass null for their attributes.
                list.Add((Attribute)new TypeConverterAttribute(typeof(Brimeto.Properties.BooleanConverter)));

                this.m_PGODrawPointID = new PGObjectData((object)((TLSLocationReport)m_Report).m_DrawPointID, StrongTypedStringTable.TLSLocationReport_Prop_DrawPointID, StrongTypedStringTable.TLSLocationReport_Prop_DrawPointIDDesc, "", (IEnumerable<Attribute>)list, false);
                this.m_PGODrawPointID.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(this.OnDrawPointIDChange);
                objectDataList.Add(this.m_PGODrawPointID);

                // All four items are added in one call, in the order control point, benchmark,
                // scanner, point ID, which is the order they were built.
                this.AddPropertyObjects((IEnumerable<IPGObject>)objectDataList);
            }

            // 基準点図形文字列が変更された時の処理
            private void OnControlPointSymbolChange(object sender)
            {
                ((TLSLocationReport)m_Report).SetReportControlPointSymbol((string)this.m_PGOControlPointSymbol.Value);

                // SetDirty runs even when the setter skipped its write because the value had not
                // changed.
                this.SetDirty();
            }

            // 水準点図形文字列が変更された時の処理
            private void OnBenchmarkSymbolChange(object sender)
            {
                ((TLSLocationReport)m_Report).SetBenchmarkSymbol((string)this.m_PGOBenchmarkSymbol.Value);

                // Same pattern as the control point handler: persist through the report setter,
                // then mark the collection dirty.
                this.SetDirty();
            }

            // 計測点図形文字列が変更された時の処理
            private void OnScannerSymbolChange(object sender)
            {
                ((TLSLocationReport)m_Report).SetScannerSymbol((string)this.m_PGOScannerSymbol.Value);

                // Same pattern for the scanner symbol; the definition is already saved before
                // SetDirty is called.
                this.SetDirty();
            }

            // 点IDを表示するか否かが変更された時の処理
            private void OnDrawPointIDChange(object sender)
            {
                ((TLSLocationReport)m_Report).SetDrawPointID((bool)this.m_PGODrawPointID.Value);

                // The value is unboxed to bool before the setter compares it with the current
                // flag.
                this.SetDirty();
            }

            // 格納されたデータを保存する
            protected override bool Save()
            {
                ((TLSLocationReport)m_Report).m_ControlPointSymbol = (string)this.m_PGOControlPointSymbol.Value;

                ((TLSLocationReport)m_Report).m_BenchmarkSymbol = (string)this.m_PGOBenchmarkSymbol.Value;

                ((TLSLocationReport)m_Report).m_ScannerSymbol = (string)this.m_PGOScannerSymbol.Value;

                ((TLSLocationReport)m_Report).m_DrawPointID = (bool)this.m_PGODrawPointID.Value;

                // The fields are assigned directly here, bypassing the Set methods, so this step
                // itself does no definition write or SaveSettings call before base.Save runs.
                return base.Save();
            }
        }

        // 基準点の一覧
        private List<PointData> m_ControlPointList;

        // 水準点の一覧
        private List<PointData> m_BenchmarkList;

        // 計測点の一覧
        private List<PointData> m_ScannerList;

        // 基準点図形文字列設定値
        private string m_ControlPointSymbol;

        // 水準点図形文字列設定値
        private string m_BenchmarkSymbol;

        // 計測点図形文字列設定値
        private string m_ScannerSymbol;

        // 基準点図形文字列設定キー
        private const string pointSetDat = "ControlPointSymbol";
        // 水準点図形文字列設定キー
        private const string benchSetDat = "BenchmarkSymbol";
        // 計測点図形文字列設定キー
        private const string scannerSetDat = "ScannerSymbol";
        // 点ID表示設定キー
        private const string drawPointIDSet = "DrawPointID";

        // 点位置一覧表項目設定コマンド名
        private const string TLSReport = "TLSReport";

        // 撮影画像テンポラリファイル拡張子
        private const string captureExtension = ".png";

        // レポートプロパティ
        private TLSLocationReportProperties m_Properties;

        // 点IDを表示するか
        private bool m_DrawPointID = true;

        // 点IDフォント
        private const string FontType = "MS Gothic";

        // 描画サイズ設定
        private int minDist;//最小描画間隔
        private int maxDist;//最大描画幅
        /// <summary>
        /// Passed as the size argument of ViewCapture in CaptureView.
        /// </summary>
        private const int maxPixel = 600;//最大ピクセル数

        // 現場名
        private string m_SiteName;
        // レーザスキャナー名
        private string m_ScannerName;
        // 発注者名
        private string m_OrdererName;
        // 受注者名
        private string m_WorkerName;
        // 計測年月日
        private DateTime? m_MeasuredDate;
        // 機器番号
        private string m_DeviceNumber;

        /// <summary>
        /// Copied into the report under the WorkerCompany key.
        /// </summary>
        private string m_WorkerCompany;
        /// <summary>
        /// Copied into the report under the CheckerName key.
        /// </summary>
        private string m_CheckerName;

        // towise保存対象か
        private bool m_OutputToDorsatraExtension;
        // towise保存ファイル名
        private string _DorsatraDocumentTitle;
        // towise保存時にPDF化するか
        private bool m_ConvertPdf;
        // dorsatraPDF再生するか
        private bool m_OpenPdf;

        /// <summary>
        /// The header properties from here on are plain stores with no checks; Write adds each one
        /// to the root node as given.
        /// </summary>
        public string SiteName
        {
            get { return m_SiteName; }
            set
            {
                m_SiteName = value;
            }
        }

        public string ScannerName
        {
            get { return m_ScannerName; }
            set
            {
                m_ScannerName = value;
            }
        }

        public string OrdererName
        {
            get { return m_OrdererName; }
            set
            {
                m_OrdererName = value;
            }
        }

        public string WorkerName
        {
            get { return m_WorkerName; }
            set
            {
                m_WorkerName = value;
            }
        }

        /// <summary>
        /// Nullable. When it is unset, Write adds an empty MeasuredDate value instead of a
        /// formatted date.
        /// </summary>
        public DateTime? MeasuredDate
        {
            get { return m_MeasuredDate; }
            set
            {
                m_MeasuredDate = value;
            }
        }

        public string DeviceNumber
        {
            get { return m_DeviceNumber; }
            set
            {
                m_DeviceNumber = value;
            }
        }

        public string WorkerCompany
        {
            get { return m_WorkerCompany; }
            set
            {
                m_WorkerCompany = value;
            }
        }

        public string CheckerName
        {
            get { return m_CheckerName; }
            set
            {
                m_CheckerName = value;
            }
        }

        /// <summary>
        /// When false, RunPostProcessing returns false at once and no export happens.
        /// </summary>
        public bool OutputToDorsatra
        {
            get { return m_OutputToDorsatraExtension; }
            set
            {
                m_OutputToDorsatraExtension = value;
            }
        }

        /// <summary>
        /// Passed as the document title to the export call in RunPostProcessing. The constructor
        /// sets it to an empty string, so it is never null unless a caller assigns null.
        /// </summary>
        public string DorsatraDocumentTitle
        {
            get { return _DorsatraDocumentTitle; }
            set
            {
                _DorsatraDocumentTitle = value;
            }
        }

        /// <summary>
        /// Passed to the export call as its PDF conversion flag.
        /// </summary>
        public bool DorsatraConvertToPdf
        {
            get { return m_ConvertPdf; }
            set
            {
                m_ConvertPdf = value;
            }
        }

        /// <summary>
        /// Passed to the export call as its last flag, after the title.
        /// </summary>
        public bool DorsatraOpenPdf
        {
            get { return m_OpenPdf; }
            set
            {
                m_OpenPdf = value;
            }
        }

        // MacroWizard Defininition Success
        public bool Successed { get; private set; } = false;

        // Message from MacroWizard
        public string Message { get; private set; } = string.Empty;
    
        // LicenseCodes
        public override Feature[] LicenseCodes { get { return new Feature[1] { Feature.FL_Aio2 }; } }

        // Key
        public override string Key { get { return ("{DC036A7B-A55C-495B-88A9-1712CB47781C}"); } }

        // このレポートが対象とするファイルの形式
        public override ReportFormat SupportedReportFormats
        {
            get
            {
                // Docx is the only format offered. The class also implements the docx report
                // extension, whose RunPostProcessing runs after output.
                return ReportFormat.Docx;
            }
        }

        /// <summary>
        /// Host form for the off-screen plan view. CaptureView creates one on first use when none
        /// was supplied and keeps it for later captures.
        /// </summary>
        public Form DrawForm { get; set; }
        
        /// <summary>
        /// Serial of the view filter to capture with. Zero selects the collection's default filter.
        /// </summary>
        public uint CurrentFilterSerial { get; set; }

        // コンストラクタ
        public TLSLocationReport(Project project) : base(project)
        {
            // The lists start empty and grow only through the Add methods. ShowReport stays silent
            // until the scanner list has an entry.
            this.m_ControlPointList = new List<PointData>();
            this.m_BenchmarkList = new List<PointData>();
            this.m_ScannerList = new List<PointData>();

            // Symbols start as empty strings, not null, so the Set methods can call Equals on them
            // even before InitializeSettings runs.
            this.m_ControlPointSymbol = "";
            this.m_BenchmarkSymbol = "";
            this.m_ScannerSymbol = "";

            this.m_DrawPointID = true;

            // minDist is the starting font size in DrawPict, which doubles or halves it to suit
            // the captured image.
            this.minDist = 10;
            this.maxDist = 1000;

            this._DorsatraDocumentTitle = string.Empty;
            this.Message = string.Empty;

            // Display name and description come from the string table.
            this.m_Name = StrongTypedStringTable.TLSLocationReport_Name;
            this.m_Description = StrongTypedStringTable.TLSLocationReport_Description;
        }

        // 各設定値初期化処理
        public override void InitializeSettings(IReportDefinition definition)
        {
            // Base settings are applied first. Values are then read from the definition returned
            // by ReportHelper.GetDefaultDefenition, which replaces the argument, with the
            // string-table defaults passed for each symbol.
            base.InitializeSettings(definition);

            definition = ReportHelper.GetDefaultDefenition(this.Project as Project, definition);

            // 各々レポート定義ファイルを設定する
            this.m_ControlPointSymbol = definition.GetString(pointSetDat, StrongTypedStringTable.TLSLocationReport_ControlPointSymbolDefault);

            this.m_BenchmarkSymbol = definition.GetString(benchSetDat, StrongTypedStringTable.TLSLocationReport_BenchmarkSymbolDefault);

            this.m_ScannerSymbol = definition.GetString(scannerSetDat, StrongTypedStringTable.TLSLocationReport_ScannerSymbolDefault);

            #region TLS拡張用設定項目読み込み
            // The point ID flag is read with true as its default, matching the field's initial
            // value.
            this.m_DrawPointID = definition.GetBool(drawPointIDSet, true);
            #endregion
        }

        // 基準点図形文字列が変更された時の処理
        private void SetReportControlPointSymbol(string symbol)
        {
            // 値が変わったときのみにする
            if (!m_ControlPointSymbol.Equals(symbol))
            {
                // The definition is written and saved on every effective change, so the setting
                // persists even if the property collection is never saved.
                base.ReportDefinition.SetValue(pointSetDat, symbol);

                base.ReportDefinition.SaveSettings();

                // The field is updated last. If SetValue or SaveSettings throws, the field keeps
                // the old value, and a later attempt compares against it again.
                this.m_ControlPointSymbol = symbol;
            }
        }

        // 水準点図形文字列が変更された時の処理
        private void SetBenchmarkSymbol(string symbol)
        {
            // 値が変わったときのみにする
            if (!m_BenchmarkSymbol.Equals(symbol))
            {
                // Same compare, write, save and assign order as the control point setter, under
                // the benchmark key.
                base.ReportDefinition.SetValue(benchSetDat, symbol);

                base.ReportDefinition.SaveSettings();

                this.m_BenchmarkSymbol = symbol;
            }
        }

        // 計測点図形文字列が変更された時の処理
        private void SetScannerSymbol(string symbol)
        {
            // 値が変わったときのみにする
            if (!m_ScannerSymbol.Equals(symbol))
            {
                // Same compare, write, save and assign order, under the scanner key.
                base.ReportDefinition.SetValue(scannerSetDat, symbol);

                base.ReportDefinition.SaveSettings();

                this.m_ScannerSymbol = symbol;
            }
        }

        //点Idを図内に描画するかが変更された時の処理
        private void SetDrawPointID(bool id)
        {
            // 値が変わったときのみにする
            if (!m_DrawPointID.Equals(id))
            {
                // Equals on bool compares values, so setting the flag to its current value writes
                // nothing, while each real toggle writes and saves once.
                base.ReportDefinition.SetValue(drawPointIDSet, id);

                base.ReportDefinition.SaveSettings();

                m_DrawPointID = id;
            }
        }

        // このレポートが出力可能かを判定する
        public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
        {
            // プロジェクトファイルが開いている場合
            if (this.Project != null)
                return true;
            else
                return false;
        }

        // レポート作成開始処理(レポート項目・図形文字列等の各種設定を実施する)
        public override void ReportRenderingBegin(ReportRenderingBeginArgs e)
        {
            // With a definition, the TLSReport command is launched with the definition as its
            // single argument; otherwise it is launched with no arguments. Neither call passes a
            // completion handler.
            if (this.m_ReportDefinition != null)
            {
                // レポート項目を実行する
                InputSettings.CommandLauncher.Launch(TLSReport, (EventHandler)null, new object[] { base.ReportDefinition });
            }
            else
            {
                // 点位置一覧表項目設定コマンドを実行する
                InputSettings.CommandLauncher.Launch(TLSReport, (EventHandler)null);
            }
        }

        // レポート内容表示処理
        public override void ShowReport(IReportRenderingContext context)
        {
            // 計測点位置情報取得完了時
            if (this.m_ScannerList.Any())
                base.ShowReport(context);
        }

        // 点位置一覧表作成処理
        public override void Write(IReportStream stream, IReportRenderingContext context)
        {
            // 分類ノードを作成する
            IReportNode rootNode = stream.CreateRootNode("TLSLocationReport");

            // スキャン情報ノードを作成する

            rootNode.Add("ControlPointSymbol", this.SiteName);

            // The remaining header values are each added under their own key, in the order shown.
            rootNode.Add("ScannerName", this.ScannerName);

            rootNode.Add("OrdererName", this.OrdererName);

            rootNode.Add("WorkerName", this.WorkerName);

            DateTime? measuredDate = this.MeasuredDate;
            // The MeasuredDate key is added in both branches, so the node always carries it,
            // either formatted or empty.
            if (measuredDate.HasValue)
            {
                // A new ja-JP culture is built on each call and its calendar switched to
                // JapaneseCalendar. As a result, the year part of the pattern is the year within
                // the Japanese era rather than the Gregorian year, and the pattern contains no era
                // name.
                CultureInfo cultureInfo = new CultureInfo("ja-JP");

                cultureInfo.DateTimeFormat.Calendar = new JapaneseCalendar();

                rootNode.Add("MeasuredDate", this.MeasuredDate.Value.ToString("yyyy年M月d日", cultureInfo));
            }
            else
            {
                rootNode.Add("MeasuredDate", "");
            }

            rootNode.Add("DeviceNumber", this.DeviceNumber);

            rootNode.Add("WorkerCompany", this.WorkerCompany);

            rootNode.Add("CheckerName", this.CheckerName);

            // 基準点項目ノードを作成する
            IReportNode pointNode = rootNode.CreateChildNode("ControlPoint");

            // 基準点情報ノードを追加する
            foreach (var item in this.m_ControlPointList)
            {
                // 基準点点情報項目ノードを作成する
                IReportNode pointDataNode = pointNode.CreateChildNode("PointAttachmentType");

                // 点番号情報ノードを作成する
                pointDataNode.Add("PointNo", item.PointID);

                // Coordinates go into a Position child of the point node; see AddPositionToNode
                // for the keys.
                this.AddPositionToNode(pointDataNode, item.Coordinate);
            }

            // 水準点項目ノードを作成する
            IReportNode benchNode = rootNode.CreateChildNode("Benchmark");

            // 水準点情報ノードを追加する
            foreach (var item in this.m_BenchmarkList)
            {
                // 水準点点情報項目ノードを作成する
                IReportNode benchDataNode = benchNode.CreateChildNode("BenchmarkAttachmentType");

                // 点番号情報ノードを作成する
                benchDataNode.Add("PointNo", item.PointID);

                this.AddPositionToNode(benchDataNode, item.Coordinate);
            }

            // 計測点項目ノードを作成する
            IReportNode viewNode = rootNode.CreateChildNode("PointCloud");

            // 角度の表示書式を設定する
            VerticalAngleFormatProperties verticalAngleFormat = ((this.Project.Units.VerticalAngle as VerticalAngle).Properties as VerticalAngleFormatProperties).Copy();
            // The two format objects returned by Copy() are changed for the table:
            // SingleRevolution and the suffix are turned off for horizontal angles, and the suffix
            // and identifier are turned off for vertical angles.
            AngularFormatProperties angularFormat = ((this.Project.Units.Angular as Angular).Properties as AngularFormatProperties).Copy();
            angularFormat.SingleRevolution = false;
            angularFormat.AddSuffix = false;
            verticalAngleFormat.AddSuffix = false;
            verticalAngleFormat.AddIdentifier = false;

            // 計測任情報ノードを追加する
            foreach (var item in this.m_ScannerList)
            {
                // 計測点情報項目ノードを作成する
                IReportNode viewDataNode = viewNode.CreateChildNode("PointCloudAttachmentType");

                // 点番号情報ノードを作成する
                viewDataNode.Add("PointNo", item.PointID);

                // Scanner stations get the same Position child as the other point kinds, followed
                // by their scanner-specific values.
                this.AddPositionToNode(viewDataNode, item.Coordinate);

                // 高さ情報ノードを作成する
                viewDataNode.Add("PointCloudAttachmentHeight", item.ScannerHegiht);

                // 照射数情報ノードを作成する
                viewDataNode.Add("PointCloudIrradiation", item.NumberOfIrradiation);

                // 観測可能範囲情報ノードを作成する
                double num;
                // NaN gives an empty field. Any other value goes through the angular unit's Format
                // with the adjusted horizontal format.
                if (double.IsNaN(item.HorizontalMeasuredArea))
                    viewDataNode.Add("PointCloudObservationRange", "");
                else
                    viewDataNode.Add("PointCloudObservationRange", ((IUnit<AngularType, double>)this.Project.Units.Angular).Format(item.HorizontalMeasuredArea, angularFormat));

                // Same NaN rule, using the vertical angle unit and its adjusted format.
                if (double.IsNaN(item.VerticalMeasuredArea))
                    viewDataNode.Add("PointCloudObservationRangeAlt", "");
                else
                {
                    viewDataNode.Add("PointCloudObservationRangeAlt", ((IUnit<VerticalAngleType, double>)this.Project.Units.VerticalAngle).Format(item.VerticalMeasuredArea, verticalAngleFormat));
                }

                // 所要時間単位　分→秒

                // 所要時間(接線方向)情報ノードを作成する
                if (double.IsNaN(item.TangentMeasuredInterval))
                    viewDataNode.Add("PointCloudTangentInterval", "");
                else
                {
                    // Minutes are converted to seconds, rounded to three places with midpoints
                    // away from zero, then printed with two places in the current culture. For
                    // example, 2.5 becomes 150 and prints as 150.00, and 0.0123 becomes 0.738 and
                    // prints as 0.74.
                    num = Math.Round(item.TangentMeasuredInterval * 60.0, 3, MidpointRounding.AwayFromZero);

                    viewDataNode.Add("PointCloudTangentInterval", num.ToString("f2"));
                }

                // 所要時間(放射方向)情報ノードを作成する
                if (double.IsNaN(item.RadialMeasuredInterval))
                    viewDataNode.Add("PointCloudRadialInterval", "");
                else
                {
                    // Same conversion and formatting as the tangent interval.
                    num = Math.Round(item.RadialMeasuredInterval * 60.0, 3, MidpointRounding.AwayFromZero);

                    viewDataNode.Add("PointCloudRadialInterval", num.ToString("f2"));
                }
            }

            // 図面画像ファイル名を追加する
            string fileName = this.CaptureView();

            // CaptureView returns an empty string on each handled failure, so ImgFile is then
            // empty. The point nodes are already written by this point, and Successed is set only
            // after the symbol node below, so an exception anywhere in Write leaves it false.
            rootNode.Add("ImgFile", fileName);

            // 設定図形文字列情報ノードを作成する
            IReportNode smblNode = rootNode.CreateChildNode("AttachmentSymbol");

            // 基準点シンボルノードを作成する
            smblNode.Add("ControlPointSymbol", this.m_ControlPointSymbol);

            // 水準点シンボルノードを作成する
            smblNode.Add("BenchmarkSymbol", this.m_BenchmarkSymbol);

            // 計測点シンボルノードを作成する
            smblNode.Add("ScannerSymbol", this.m_ScannerSymbol);

            // 成功
            this.Successed = true;
        }

        // 座標ノードを追加する
        private void AddPositionToNode(IReportNode node, Point3D point)
        {
            // The child is named Position and carries X under EasternPoint, Y under NotrhPoint and
            // Z under HeightPoint.
            var child = node.CreateChildNode("Position");
            {
                child.Add("EasternPoint", point.X);

                child.Add("NotrhPoint", point.Y);

                child.Add("HeightPoint", point.Z);
            }
            return;
        }

        // CAD描画
        private string CaptureView()
        {
            // 描画ファイル名
            string drawFile = TemporalDirectory.GetTempFileName(TLSLocationReport.TLSReport, captureExtension);

            Project project = (Project)this.Project;

            // 描画対象のビュー座標範囲を取得する（基準点・水準点・計測点の最大最小値）
            var pointRange = this.GetMaxPointDist();
            // The range covers only X and Y over all three lists. See GetMaxPointDist for the
            // padding used when the corners coincide.
            Point3D minPoint = pointRange.minPt;
            Point3D maxPoint = pointRange.maxPt;

            // rangeX and rangeY size the camera window below and the pixel scale handed to
            // DrawPict.
            double rangeX = maxPoint.X - minPoint.X;
            double rangeY = maxPoint.Y - minPoint.Y;

            // HOOPS View作成
            IMemberManagement mgr = project.GetMemberContainer(MandatoryContainers.Entities);

            // The form is created once and reused, so repeated captures share one host form.
            if (this.DrawForm == null)
                this.DrawForm = new System.Windows.Forms.Form();

            // The plan view is disposed when the method leaves, including through the early and
            // error returns inside the block.
            using (HoopsPlanView hView = new HoopsPlanView(this.DrawForm))
            {

                hView.AttachProject(project, GraphicCacheType.Fancy, mgr);

                hView.BackColor = System.Drawing.Color.White;

                ///
                // Viewフィルタの作成
                ///
                // Viewフィルタコレクションを取得する
                ViewFilterCollection viewFilterCollection;

                viewFilterCollection = (ViewFilterCollection)project.GetMemberContainer(MandatoryContainers.ViewFilters);


                IViewFilter filter = null;

                // A nonzero CurrentFilterSerial picks that filter, and 0 falls back to the
                // collection default. A lookup that yields nothing or a non-IViewFilter ends the
                // capture.
                if (this.CurrentFilterSerial != 0)
                    filter = viewFilterCollection.Lookup(this.CurrentFilterSerial) as IViewFilter;
                else
                    filter = viewFilterCollection.Lookup(viewFilterCollection.DefaultViewFilterSerial) as IViewFilter;

                // This return happens before the try block, so the finally that removes the filter
                // from the collection does not run here, and no image file is returned.
                if (filter == null) return string.Empty;

                // Viewのフィルタ設定を修正する
                filter = ChangeImitationFilter(filter);

                // 表示するフィーチャーのタイプシリアルNoリスト
                List<uint> featureTypes = new System.Collections.Generic.List<uint>();

                // Every type serial already overridden in the working filter is collected. The
                // computed filter's types are then merged in, skipping duplicates.
                foreach (ITypeBasedRendering imitationtypesCbe in filter.ImitationTypeOverrides)
                    featureTypes.Add(imitationtypesCbe.ImitationTypeSerial);

                // 表示するフィーチャーのレイヤーシリアルNoリスト
                List<uint> featureLayers = new System.Collections.Generic.List<uint>();

                // Layer serials are collected the same way, first from the working filter, then
                // from the computed filter without duplicates.
                foreach (ILayerBasedRendering laysercbe in filter.LayerOverrides)
                    featureLayers.Add(laysercbe.LayerSerial);

                // コンピューテドフィルタが存在するなら、レイヤーとタイプを合わせる
                ComputedViewFilter cf = viewFilterCollection.Lookup(ComputedViewFilter.serialNumber) as ComputedViewFilter;

                // コンピューテドフィルタが存在するなら
                if (cf != null)
                {
                    // コンピューテドフィルタのタイプをリストに加える
                    foreach (ITypeBasedRendering imitationtypesCbe in cf.ImitationTypeOverrides)
                        if (!featureTypes.Contains(imitationtypesCbe.ImitationTypeSerial))
                            featureTypes.Add(imitationtypesCbe.ImitationTypeSerial);

                    // コンピューテドフィルタのレイヤーをリストに加える
                    foreach (ILayerBasedRendering layercbe in cf.LayerOverrides)
                        if (!featureLayers.Contains(layercbe.LayerSerial))
                            featureLayers.Add(layercbe.LayerSerial);
                }

                // 点群と点のフィーチャーは図面に描画しないため非表示にする
                foreach (var featureType in featureTypes)
                {
                    // フィーチャー表示設定がなかった場合用の防御
                    if (filter.ImitationTypeOverrides[featureType] == null)
                        filter.ImitationTypeOverrides.Add(featureType);

                    // Types are resolved through the project concordance. Serials that do not
                    // resolve to an ImitationEntityType keep whatever override they have.
                    var type = project.Concordance.Lookup(featureType) as ImitationEntityType;

                    if (type != null)
                    {
                        // Point cloud scan types are hidden, and so are the three point type
                        // handles tested next. Every other type keeps its visibility, because the
                        // continue skips the second hide.
                        if (type is PointCloudScanImitationType)
                            filter.ImitationTypeOverrides[featureType].Visible = false;

                        if (type.TypeHandle != Brimeto.Vce.Core.ImitationTypeAdministrator.PointTypeHandle && type.TypeHandle != Brimeto.Vce.Core.ImitationTypeAdministrator.StakedPointTypeHandle && type.TypeHandle != Brimeto.Vce.Core.ImitationTypeAdministrator.AveragePointTypehandle)
                            continue;

                        filter.ImitationTypeOverrides[featureType].Visible = false;
                    }
                }

                // 各レイヤーの表示設定を用意する
                foreach (var layer in featureLayers)
                {
                    // レイヤー表示設定がなかった場合用の防御
                    if (filter.LayerOverrides[layer] == null)
                        filter.LayerOverrides.Add(layer);
                }

                // The view is switched to the working filter by serial. The same serial is removed
                // from the collection in the outer finally after capture.
                hView.ViewFilter = filter.SerialNumber;

                // 表示範囲を設定する
                hView.SetTransformationMatrix(
                    minPoint.X,
                    minPoint.Y - rangeY,
                    maxPoint.X + rangeX,
                    maxPoint.Y);

                // The transformation and the camera use the same window: from minX to maxX plus
                // rangeX, and from minY minus rangeY to maxY. That is twice the point range on
                // each axis, extending right and down. For X 100..200 and Y 50..80, the window is
                // X 100..300 and Y 20..80.
                hView.SetCameraToArea(
                    minPoint.X,
                    minPoint.Y - rangeY,
                    maxPoint.X + rangeX,
                    maxPoint.Y);

                // 撮影
                using (ViewCaptureClass vc = hView.GetViewCaptureUtility())
                {
                    // The outer try handles failures of capture and drawing, and its finally
                    // removes the working filter whatever the outcome.
                    try
                    {
                        // 現在の設定
                        LineDisplayType lineDisplayTypeBack = LineDisplayType.NoDisplay;
                        // The backups start as NoDisplay and the enum default and are used only
                        // when grid lines were found.
                        ScaleDisplayType scaleBarTypeBack = default(ScaleDisplayType);

                        // PlanViewタイプ測量図ビュー剥き出し対象
                        GridLines gl = null;

                        // 現在のViewがある場合
                        if (hView.ProjectViewContainer != null)
                        {
                            // viewがWorldViewの場合
                            if (hView.ProjectViewContainer is WorldView)
                            {
                                // 情報を取得
                                gl = (hView.ProjectViewContainer as WorldView).GridLines;
                            }
                        }

                        // glがnullで無ければ
                        if (gl != null)
                        {
                            // 座標の現在の状態を記憶
                            lineDisplayTypeBack = gl.LineDisplayType;
                            scaleBarTypeBack = gl.ScaleBarType;
                        }

                        // The inner try ensures the grid line and scale bar settings are restored
                        // after capture, even when ViewCapture or DrawPict throws.
                        try
                        {
                            // glがnullで無ければ
                            if (gl != null)
                            {
                                // gl座標を非表示にする
                                gl.LineDisplayType = LineDisplayType.NoDisplay;
                                gl.ScaleBarType = ScaleDisplayType.NoDisplay;
                            }

                            // The image is written to drawFile, with maxPixel as the size
                            // argument. A zero width is treated as a failed capture.
                            Size captureSize = vc.ViewCapture(drawFile, hView.BackColor, (uint)maxPixel, true);

                            if (captureSize.Width == 0)
                            {
                                // Shows a string-table error and returns an empty name. Both
                                // finally blocks still run, so the grid lines are restored and the
                                // filter is removed.
                                VceMessageBox.ShowError(StrongTypedStringTable.FinishedSurfaceReport_Error_FailedToCaptureView);
                                return string.Empty;
                            }
                            else
                            {
                                // 図面の解像度を計算
                                double x = captureSize.Width / (rangeX * 1000);
                                // x and y are pixels per range times 1000 on each axis. For
                                // example, 600 pixels over a range of 100 gives 0.006. The divisor
                                // is a double, so the int sizes divide in floating point.
                                double y = captureSize.Height / (rangeY * 1000);

                                // 描画処理関数
                                this.DrawPict(drawFile, new Point3D(minPoint.X, maxPoint.Y), x, y);
                            }
                        }
                        finally
                        {
                            if (gl != null)
                            {
                                // gl座標を戻す
                                gl.LineDisplayType = lineDisplayTypeBack;
                                // The grid line and scale bar settings saved above are put back on
                                // every path through the inner try.
                                gl.ScaleBarType = scaleBarTypeBack;
                            }
                        }
                    }
                    catch (System.OutOfMemoryException)
                    {
                        // Out of memory is handed to the view's handler without a return, so the
                        // method goes on to return drawFile.
                        hView.HoopsOutOfMemoryException();
                    }
                    catch (System.ComponentModel.Win32Exception winex)
                    {
                        // Win32 failures, and below them any other exception, show their message
                        // and return an empty name.
                        VceMessageBox.ShowError(winex.Message);
                        return string.Empty;
                    }
                    catch (System.Exception ex)
                    {
                        VceMessageBox.ShowError(ex.Message);
                        return string.Empty;
                    }
                    finally
                    {
                        // Runs after any catch, so the working filter's serial leaves the
                        // collection on every path that reached the capture block.
                        viewFilterCollection.Remove(filter.SerialNumber);
                    }
                }
            }

            // 描画ファイルのフルパスを返す
            return drawFile;
        }

        /// <summary>
        /// Reopens the captured PNG, draws it shifted onto a new bitmap with a label margin, stamps
        /// each point's symbol and optionally its ID, and saves the result over the same file.
        /// minPoint is the world point (minX, maxY) of the capture's top-left, and x and y are the
        /// per-axis pixel scales from CaptureView.
        /// </summary>
        private void DrawPict(string filePath, Point3D minPoint, double x, double y)
        {
            // 縦横の解像度の小さい方を縮尺とする
            var scale = Math.Min(x, y);

            // Image.FromFile keeps the file locked until the image is disposed, which is why the
            // image is disposed before the new bitmap is saved to the same path.
            System.Drawing.Image image = System.Drawing.Image.FromFile(filePath);

            int i = this.minDist;

            int imageWidth = image.Width;
            int imageHeight = image.Height;

            // 画像の大きさに合わせて文字サイズを決める
            int longSide = Math.Max(imageHeight, imageWidth);

            // The font size starts at minDist and doubles until it reaches a 120th of the longer
            // side, then halves while it exceeds the shorter side. For a 2400 by 600 image, 10
            // becomes 20 (2400 / 120 = 20), which fits the 600 side. For 600 by 400, it stays 10.
            while (i < longSide / 120)
                i *= 2;

            int shortSide = Math.Min(imageHeight, imageWidth);

            while (i > shortSide)
                i /= 2;

            // 凡例の項目の幅と高さの最大値を求める
            SizeF text01Size = this.GetStringLengths(this.m_ControlPointSymbol, i);
            SizeF text02Size = this.GetStringLengths(this.m_BenchmarkSymbol, i);
            SizeF text03Size = this.GetStringLengths(this.m_ScannerSymbol, i);
            // The range is computed again rather than taken from CaptureView; the same lists give
            // the same result.
            var tmpPt = this.GetMaxPointDist();
            Point3D minPt = tmpPt.Item1;
            Point3D maxPt = tmpPt.Item2;

            float width = Math.Max(Math.Max(text01Size.Width, text02Size.Width), text03Size.Width);
            // The margin width is the widest symbol plus the longest point ID, or plus 11 when IDs
            // are off. The margin height is the tallest symbol or ID height, with 11 standing in
            // for the ID when IDs are off. Both are floored to whole pixels.
            width += this.m_DrawPointID ? this.GetMaxPointSize(i).Width : 11;
            float heigh = Math.Max(Math.Max(text01Size.Height, text02Size.Height), text03Size.Height);
            heigh = Math.Max(heigh, this.m_DrawPointID ? this.GetMaxPointSize(i).Height : 11);
            width = (float)Math.Floor(width);
            heigh = (float)Math.Floor(heigh);

            double rangeX = maxPt.X - minPt.X;
            double rangeY = maxPt.Y - minPt.Y;

            // The bitmap size on each axis is (int)(range × scale) plus (int)(1000 × margin) for
            // that axis.
            using (var tmpimg = new Bitmap((int)(rangeX * scale) + (int)(1000 * width), (int)(rangeY * scale) + (int)(1000 * heigh)))
            {
                //図面の描画
                var graphics = Graphics.FromImage(tmpimg);
                using (ImageAttributes imageAttributes = new ImageAttributes())
                {
                    // The threshold sets each color channel fully on or off around the 0.1 cutoff,
                    // so the pasted drawing keeps only saturated colors.
                    imageAttributes.SetThreshold(0.1f, ColorAdjustType.Bitmap);
                    // The source rectangle starts at minus the margin, which moves the drawing
                    // right and down by the margin on the new bitmap.
                    var distX = (int)-width;
                    var distY = (int)-heigh;

                    // 縮尺の基準にならなかった方向の余白を中央に寄せる
                    if (x > y)
                        distX += (int)(imageWidth - rangeX * 1000 * scale) / 2;
                    else
                        distY += (int)(imageHeight - rangeY * 1000 * scale) / 2;

                    // Before drawing, half the spare pixels on the axis whose scale was not chosen
                    // are added to that source offset. For a 600 by 300 image with ranges 100 by
                    // 100, x = 0.006, y = 0.003 and scale = 0.003. The drawing then fills 100 ×
                    // 1000 × 0.003 = 300 of the 600 pixels, so 150 is added to distX.
                    graphics.DrawImage(image, new System.Drawing.Rectangle(0, 0, image.Width, image.Height), distX, distY, imageWidth, imageHeight, GraphicsUnit.Pixel, imageAttributes);
                    //図面描画位置を算出
                    minPoint.X -= (int)(width) / scale;
                    // The world origin moves left by the margin width and north by the margin
                    // height, each divided by scale, to match the shifted image.
                    minPoint.Y += (int)(heigh) / scale;

                    //基準点座標
                    List<PointData>[] list = new List<PointData>[3];

                    //対応するシンボル
                    string[] text = new string[3];

                    // Each comparison bumps the index of the narrower symbol, or the second one on
                    // a tie, so the three indices become 0, 1 and 2 with the widest symbol first.
                    // Widths 30, 10 and 20 give control 0, scanner 1 and benchmark 2. Equal widths
                    // give control 0, benchmark 1 and scanner 2.
                    int i1 = 0;
                    int i2 = 0;
                    int i3 = 0;

                    if (text01Size.Width < text02Size.Width)
                        i1++;
                    else
                        i2++;

                    if (text01Size.Width < text03Size.Width)
                        i1++;
                    else
                        i3++;

                    if (text02Size.Width < text03Size.Width)
                        i2++;
                    else
                        i3++;

                    // Each list is paired with its own symbol at the rank found above, so the loop
                    // draws whole groups in order of symbol width.
                    list[i1] = this.m_ControlPointList;
                    text[i1] = this.m_ControlPointSymbol;

                    list[i2] = this.m_BenchmarkList;
                    text[i2] = this.m_BenchmarkSymbol;

                    list[i3] = this.m_ScannerList;
                    text[i3] = this.m_ScannerSymbol;

                    // One font of size i, the same size used for the margin measurements, serves
                    // every symbol and ID.
                    System.Drawing.Font tmpLengthFont = new System.Drawing.Font(TLSLocationReport.FontType, (float)i);

                    // 点IDの配置候補
                    var aps = new List<AttachmentPoint>() { AttachmentPoint.MiddleRight, AttachmentPoint.MiddleLeft, AttachmentPoint.TopCenter, AttachmentPoint.BottomCenter };

                    // 描画済みの点ID矩形
                    var textList = new List<(RectangleF rect, string id)>();

                    // Candidates are tried in the order MiddleRight, MiddleLeft, TopCenter,
                    // BottomCenter. textList gathers only ID rectangles drawn so far, across all
                    // three groups, so symbols are not part of the clash test.
                    for (int j = 0; j < 3; j++)
                    {
                        string sym = text[j];
                        SizeF symSize = graphics.MeasureString(sym, tmpLengthFont);

                        // symX and symY shift the origin by the symbol size divided by 1000 ×
                        // scale. A point then maps to pixel ((X − symX) × scale, (symY − Y) ×
                        // scale); Y is reversed because world Y grows north while pixel Y grows
                        // down.
                        var symX = minPoint.X + symSize.Width / (1000 * scale);
                        var symY = minPoint.Y - symSize.Height / (1000 * scale);

                        //座標を探索し、描く
                        foreach (var item in list[j])
                        {
                            var coorX = (float)((item.Coordinate.X - symX) * scale);
                            var coorY = (float)(scale * (symY - item.Coordinate.Y));
                            // The symbol is drawn with its top-left at the mapped pixel, and that
                            // pixel is also the anchor passed to GetAttachmentPointRect.
                            graphics.DrawString(sym, tmpLengthFont, System.Drawing.Brushes.Black, coorX, coorY);

                            // An empty rectangle means no clash-free placement has been found yet;
                            // the check after the candidate loop relies on that.
                            RectangleF layoutRectangle = new RectangleF();

                            //点ID描画するなら
                            if (this.m_DrawPointID)
                            {
                                // Centering in both directions puts the ID in the middle of
                                // whichever rectangle is chosen for it.
                                var format = new StringFormat();

                                format.Alignment = StringAlignment.Center;

                                format.LineAlignment = StringAlignment.Center;

                                List<(RectangleF rect, double score, AttachmentPoint attp)> ans = new List<(RectangleF rect, double score, AttachmentPoint attp)>();

                                for (int k = 0; k <= aps.Count - 1; k++)
                                {
                                    // Turns a rectangle into a closed four-corner PolySeg so that
                                    // rectangles can be tested with PolySeg.Intersect. It is
                                    // rebuilt on each candidate but holds no state.
                                    Func<RectangleF, PolySeg> createPoly = (rectanglef) =>
                                    {
                                        var minPtAPI = new Point3D(rectanglef.Left, rectanglef.Bottom);

                                        var maxPtAPI = new Point3D(rectanglef.Right, rectanglef.Top);

                                        // 検出箇所外形
                                        PolySeg polySeg = new PolySeg();

                                        //描画矩形ポリゴン作成
                                        polySeg.Add(minPtAPI);
                                        polySeg.Add(new Point3D(maxPtAPI.X, minPtAPI.Y));
                                        polySeg.Add(maxPtAPI);
                                        polySeg.Add(new Point3D(minPtAPI.X, maxPtAPI.Y));
                                        polySeg.Close(false);

                                        return polySeg;
                                    };

                                    // Candidate rectangle for this attachment point, sized to the
                                    // ID and placed relative to the symbol.
                                    RectangleF tmpstrLength = this.GetAttachmentPointRect(item.PointID, tmpLengthFont, graphics, sym, new Point3D(coorX, coorY), aps[k]);

                                    // 描画矩形ポリゴン作成
                                    PolySeg primaryPolySeg = createPoly(tmpstrLength);

                                    // 重なり情報リスト
                                    var overlaps = new List<(RectangleF rect, double score, string Id)>();

                                    // Each earlier ID rectangle is tested for crossings with the
                                    // candidate's outline. Only rectangles whose outlines cross
                                    // are measured for overlap.
                                    foreach (var layoutcbe in textList)
                                    {
                                        PolySeg layoutCbe = createPoly(layoutcbe.rect);

                                        // 交点を検出
                                        Intersections integrator = new Intersections();

                                        if (layoutCbe.Intersect(primaryPolySeg, integrator))
                                        {
                                            // 両矩形の角の点
                                            var corners = new List<Point3D>()
                                            {
                                                new Point3D(tmpstrLength.Left, tmpstrLength.Bottom),
                                                new Point3D(tmpstrLength.Right, tmpstrLength.Top),
                                                new Point3D(layoutcbe.rect.Left, layoutcbe.rect.Bottom),
                                                new Point3D(layoutcbe.rect.Right, layoutcbe.rect.Top)
                                            };

                                            double overlap = 0.0;

                                            // With 2 or 4 crossings the overlap is a rectangle,
                                            // and the middle two of the four sorted corner values
                                            // on each axis give its sides. For X spans 0..10 and
                                            // 6..16, the sorted values are 0, 6, 10 and 16, so the
                                            // overlap width is 10 − 6 = 4.
                                            if (integrator.Count == 2 || integrator.Count == 4)
                                            {
                                                var tabIns = corners.OrderBy(v => v.X).ToArray();
                                                var leftPoint = tabIns[1].X;
                                                var rightPoint = tabIns[2].X;

                                                var tabPoint = corners.OrderBy(v => v.Y).ToArray();
                                                var topPoint = tabPoint[1].Y;
                                                var bottomPoint = tabPoint[2].Y;


                                                overlap = Math.Abs(leftPoint - rightPoint) * Math.Abs(topPoint - bottomPoint);
                                            }
                                            // 交点が3点の場合は小さい方の矩形の面積
                                            else if (integrator.Count == 3)
                                            {
                                                double cbeArea = tmpstrLength.Width * tmpstrLength.Height;
                                                double recArea = layoutcbe.rect.Width * layoutcbe.rect.Height;

                                                overlap = (cbeArea > recArea) ? recArea : cbeArea;
                                            }

                                            // A zero overlap, from a crossing count other than 2,
                                            // 3 or 4 or a zero-size side, is not recorded, so such
                                            // a candidate can still count as clash-free.
                                            if (overlap != 0.0)
                                                overlaps.Add((tmpstrLength, overlap, layoutcbe.id));
                                        }
                                    }

                                    // 重なり無しの場合。
                                    if (overlaps.Count == 0)
                                    { 
                                        // The first clash-free candidate is taken at once, and
                                        // later candidates are not scored.
                                        layoutRectangle = tmpstrLength;
                                        break;
                                    }

                                    // 重なりの合計
                                    var scoreSum = 0.0;

                                    // Otherwise the candidate's score is the sum of its overlap
                                    // areas with every clashing ID, and it is kept as a fallback.
                                    foreach (var anste in overlaps)
                                        scoreSum += anste.score;
                                    

                                    // 配置候補として記録する
                                    ans.Add((tmpstrLength, scoreSum, aps[k]));
                                
                                }

                                // 重なりの無い配置が無ければ重なりの最も少ない配置にする
                                if (layoutRectangle.IsEmpty)
                                    layoutRectangle = ans.OrderBy(v => v.score).First().rect;

                                // 点IDを描画
                                graphics.DrawString(item.PointID, tmpLengthFont, System.Drawing.Brushes.Black, layoutRectangle, format);
                                //　文字列矩形情報を追加
                                textList.Add((layoutRectangle, item.PointID));
                            }
                        }
                    }

                    // 描画したファイルを保存し、使用したものを破棄
                    image.Dispose();
                    // The composed bitmap replaces the capture at the same path, so the file name
                    // CaptureView returns now holds the annotated drawing.
                    tmpimg.Save(filePath);
                    graphics.Dispose();
                }
            }
        }

        // 配置位置に応じた点IDの描画矩形を求める
        private RectangleF GetAttachmentPointRect(string pointID, System.Drawing.Font font, Graphics graphics, string symbol, Point3D position, AttachmentPoint attachmentPoint)
        {
            // シンボルのサイズ
            SizeF symbolSize = graphics.MeasureString(symbol, font);

            // 点IDのサイズ
            SizeF idSize = graphics.MeasureString(pointID, font);
            // The rectangle always has the ID's measured size; only its top-left corner depends on
            // the attachment point, measured from the symbol's top-left.
            double width = idSize.Width;
            double height = idSize.Height;

            double left;
            double top;

            // Left options end the ID at the symbol's left edge, Right options start it at the
            // symbol's right edge, and Center options start it at the symbol's left edge. Top
            // options end it at the symbol's top, Middle options share that top, and Bottom
            // options start below the symbol. With a 20 by 12 symbol at (100, 50) and a 30 by 12
            // ID, MiddleRight gives (120, 50) and TopCenter gives (100, 38).
            switch (attachmentPoint)
            {
                case AttachmentPoint.TopLeft:
                    left = position.X - width;
                    top = position.Y - height;
                    break;
                case AttachmentPoint.TopCenter:
                    left = position.X;
                    top = position.Y - height;
                    break;
                case AttachmentPoint.TopRight:
                    left = position.X + symbolSize.Width;
                    top = position.Y - height;
                    break;
                case AttachmentPoint.MiddleLeft:
                    left = position.X - width;
                    top = position.Y;
                    break;
                case AttachmentPoint.MiddleRight:
                    left = position.X + symbolSize.Width;
                    top = position.Y;
                    break;
                case AttachmentPoint.BottomLeft:
                    left = position.X - width;
                    top = position.Y + symbolSize.Height;
                    break;
                case AttachmentPoint.BottomCenter:
                    left = position.X;
                    top = position.Y + symbolSize.Height;
                    break;
                case AttachmentPoint.BottomRight:
                    left = position.X + symbolSize.Width;
                    top = position.Y + symbolSize.Height;
                    break;
                default:
                    // Any other attachment value moves the rectangle left by half the symbol width
                    // and down by half its height.
                    left = position.X - symbolSize.Width / 2f;
                    top = position.Y + symbolSize.Height / 2f;
                    break;
            }

            return new RectangleF((float)left, (float)top, (float)width, (float)height);
        }

        // 文字列の幅と高さを求める
        private SizeF GetStringLengths(string symbol, float size)
        {
            // Measures with the Graphics of a 1 by 1 bitmap, so the result depends only on the
            // string, the report font and the size.
            var icon = new Bitmap(1, 1);

            // Graphicsオブジェクトを作成する
            Graphics g = Graphics.FromImage(icon);

            // ポイントIDのサイズを求める
            SizeF strSize = g.MeasureString(symbol, new System.Drawing.Font(TLSLocationReport.FontType, size));

            return strSize;

        }

        // 点座標一番長いもののサイズを求める
        private SizeF GetMaxPointSize(float size)
        {
            // The longest ID is chosen by character count and only that one is measured. With no
            // points, or only empty IDs, an empty string is measured.
            var length = 0;

            var idst = string.Empty;

            foreach (var item1 in m_ControlPointList)
            {
                var item = item1.PointID;
                // Strict greater-than keeps the first ID of a given length, searching control
                // points, then benchmarks, then scanners.
                if (item.Length > length)
                {
                    length = item.Length;
                    idst = item;
                }
            }

            foreach (var item1 in m_BenchmarkList)
            {
                var item = item1.PointID;
                if (item.Length > length)
                {
                    length = item.Length;
                    idst = item;
                }
            }

            foreach (var item1 in m_ScannerList)
            {
                var item = item1.PointID;
                if (item.Length > length)
                {
                    length = item.Length;
                    idst = item;
                }
            }

            // ポイントIDのサイズを求める
            return GetStringLengths(idst, size);
        }

        // 全点の座標の最小値と最大値
        private (Point3D minPt, Point3D maxPt) GetMaxPointDist()
        {
            Point3D minPt = new Point3D();
            Point3D maxPt = new Point3D();

            // The search starts from ±999999999 sentinels, so any coordinate within that magnitude
            // replaces them. Z is not examined.
            minPt.X = 999999999;
            minPt.Y = 999999999;
            maxPt.X = -999999999;
            maxPt.Y = -999999999;

            // The lambda captures minPt and maxPt and updates them in place as it walks each list.
            Action<List<PointData>> getMinMax = (a) =>
            {
                foreach(var item in a)
                {
                    var pt = item.Coordinate;
                    if (pt.X < minPt.X)
                        minPt.X = pt.X;

                    if(pt.X > maxPt.X)
                        maxPt.X = pt.X;

                    if (pt.Y < minPt.Y)
                        minPt.Y = pt.Y;

                    if (pt.Y > maxPt.Y)
                        maxPt.Y = pt.Y;
                }
            };

            getMinMax(m_ControlPointList);
            getMinMax(m_BenchmarkList);
            getMinMax(m_ScannerList);

            // When IsDuplicate holds for the two corners, as when there is a single point, each
            // corner moves 50 units outward on X and Y. This gives a 100 by 100 range instead of
            // zero, and the divisions in CaptureView and DrawPict depend on a nonzero range.
            if(minPt.IsDuplicate(maxPt)) {
                minPt = new Point3D(minPt.X - 50, minPt.Y - 50);
                maxPt = new Point3D(maxPt.X + 50, maxPt.Y + 50);
            }

            return (minPt, maxPt);
        }

        // レポート変更プロパティ取得
        public override PGObjectCollection GetProperties()
        {
            // カスタマイズされたレポートの場合
            if (base.ReportDefinition.IsCustomerReport)
            {
                // 本クラスのインスタンスを生成する
                ReportBase reportBase = ReportManager.CreateReport(this.m_ReportDefinition.ReportGuid, this.Project as Project);

                // 本クラスのインスタンスが生成出来たら
                if (reportBase != null)
                {
                    // 本クラス定義ファイルの情報でオブジェクトを作成する
                    this.m_Properties = new TLSLocationReportProperties(reportBase);
                }
            }

            // 図形設定オブジェクトが作成されて居ない時には
            if (this.m_Properties == null)
            {
                // 本クラス定義ファイルの情報でオブジェクトを作成する
                this.m_Properties = new TLSLocationReportProperties(this);
            }

            // For a customer report, the object is rebuilt on every call around a new instance
            // created from the definition's report GUID, so grid edits go to that instance's
            // fields and definition. Otherwise the cached object built on this report is reused.
            // If creation returns null, any earlier object is returned.
            return this.m_Properties;
        }

        // 基準点情報を追加する
        public void AddControlPoint(PointData pd)
        {
            // There is no duplicate check, so adding the same PointData twice lists it and draws
            // it twice.
            this.m_ControlPointList.Add(pd);
        }

        // 水準点情報を追加する
        public void AddBenchmark(PointData pd)
        {
            // Benchmarks are drawn and listed in insertion order, like the other two lists.
            this.m_BenchmarkList.Add(pd);
        }

        // 計測点局情報を追加する
        public void AddScanner(PointData pd)
        {
            // Adding the first scanner point is what lets ShowReport call the base implementation.
            this.m_ScannerList.Add(pd);
        }

        #region "======== Public Implements ========"
        public bool RunPostProcessing(string outputFilePath)
        {
            // With output turned off, the method reports false and leaves the file alone.
            if (!this.OutputToDorsatra)
            {
                return false;
            }

            // The export helper receives the project, the output path, the PDF flag, the title and
            // the open flag, in that order, and its result is returned unchanged.
            return ExportReportToDorsatraExtension.ExportWordToDorsatra(this.Project, outputFilePath, this.DorsatraConvertToPdf, this.DorsatraDocumentTitle, this.DorsatraOpenPdf);
        }
        #endregion
    }
}
