/*
 * Loads and saves the finished-surface report's standard sets and work-name entries, kept together
 * as one XML-serialized object in a fixed file under the user's application data folder.
 * SerializeSettings writes that file and sets the saved-settings command key. DeserializeSettings
 * reads the file back, returns an empty object when the file is missing or unreadable, and tops up
 * older automatically located files with built-in defaults. LoadSettings is the reading entry
 * point: it starts from the deserialized file, then either fills gaps with defaults or converts
 * legacy per-index command-setting keys into StandardSetting objects. SerializeSettings does not
 * set the serialized flag, so a caller that wants later loads to skip the legacy conversion must
 * also call SaveSerializedFlag. GetDefaultSettings builds the built-in sets a given file version
 * lacks, and SummaryEarthworkType derives one work-name entry per distinct name from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using Brimeto.Vce.Interfaces;
using GARTEBEX.ViewModel.Helpers;
using GARTEBEX.UI.Reports;
using Brimeto.DiskIO;

namespace GARTEBEX.UI.Commands.ClientSupport
{
    #region 「竣工面レポート」集計のための設定一覧定義
    /// <summary>
    /// 「竣工面レポート」集計のための設定一覧定義。
    /// 設定一覧情報は、標準セットと作業名称リストの情報がこのクラスにシリアライズ化された形で保存され、保存並びに読込はこちらのクラス経由となる。
    /// ※以前のように個別にシリアライズ化して保存、保存を行わなくてよい。
    /// </summary>
    public class FinishedSurfaceReportSettings
    {
        #region シリアライズファイル名
        /// <summary>
        /// シリアライズデータファイル名
        /// </summary>
        internal const string FileName = "FinishedSurfaceReportSettings.fsrsettings";

        /// <summary>
        /// シリアライズデータファイル名が格納されるディレクトリパス
        /// </summary>
        internal static readonly string SettingPath = SearchPath.UserAppDataPath;
        #endregion

        #region 次期バージョンをサポートするための追加情報
        /// <summary>
        /// BSA11.30互換バージョンのファイルバージョン
        /// </summary>
        private const int FILE_VERSION_BSA1130 = 1;

        /// <summary>
        /// シリアライズデータファイルバージョン
        /// </summary>
        private int m_fileVersion = FILE_VERSION_BSA1130;
        #endregion

        #region シリアライズによる設定ファイル保存機能(旧版)
        #region 旧設定ファイルの保存キー
        /// <summary>
        /// 標準セットのシリアライズデータ（ファイル名）を保存するコマンド設定キー
        /// </summary>
        private const string KEY_SETTINGS_SAVED_SETTINGS = "FinishedSurfaceReportCmd_StandardSettingsSavedSettings";

        /// <summary>
        /// 標準セットのバージョンを保存するコマンド設定キー
        /// </summary>
        private const string KEY_SETTINGS_VERSION = "FinishedSurfaceReportCmd_StandardSettingsVersion";

        /// <summary>
        /// 標準セット数（Count）を保存するコマンド設定キー
        /// </summary>
        private const string KEY_SETTINGS_COUNT = "FinishedSurfaceReportCmd_StandardSettingsCount";

        /// <summary>
        /// 標準セット名（Name）を保存するコマンド設定キーのフォーマット
        /// </summary>
        private const string KEY_SETTINGS_ITEM_NAME = "FinishedSurfaceReportCmd_StandardSettingsName_{0}";

        /// <summary>
        /// 標準セットタイトル（Title）を保存するコマンド設定キーのフォーマット
        /// </summary>
        private const string KEY_SETTINGS_ITEM_TITLE = "FinishedSurfaceReportCmd_StandardSettingsTitle_{0}";

        /// <summary>
        /// 標準セット作業種類（EarthworkType）を保存するコマンド設定キーのフォーマット
        /// </summary>
        private const string KEY_SETTINGS_ITEM_EARTHWORK_TYPE = "FinishedSurfaceReportCmd_StandardSettingsEarthworkType_{0}";

        /// <summary>
        /// 標準セット高低差算出方法（IsSlope）を保存するコマンド設定キーのフォーマット
        /// </summary>
        private const string KEY_SETTINGS_ITEM_IS_SLOPE = "FinishedSurfaceReportCmd_StandardSettingsIsSlope_{0}";

        /// <summary>
        /// 標準セットデータ中の目標を囲む線の描画有無（HighlightBoundary）を保存するコマンド設定キーのフォーマット
        /// </summary>
        private const string KEY_SETTINGS_ITEM_HIGHLIGHT_BOUNDARY = "FinishedSurfaceReportCmd_StandardSettingsHighlightBoundary_{0}";

        /// <summary>
        /// 設定ファイル保存フラグ（シリアライズ化して設定ファイルを保存しているかどうかのフラグ。以降はこの値を使用する。）
        /// </summary>
        private const string KEY_SAVE_SERIALIZED_FLAG = "FinishedSurfaceReportCmd_StandardSettingsSerialized";

        /// <summary>
        /// 標準セット面積算出方法（PositiveAndNegativeAverage）を保存するコマンド設定キーのフォーマット
        /// </summary>
        private const string KEY_SETTINGS_ITEM_POSITIVE_AND_NEGATIVE_AVERAGE = "PositiveAndNegativeAverage_{0}";

        /// <summary>
        /// 標準セット許容値（平均許容誤差、AverageTolerance）を保存するコマンド設定キーのフォーマット
        /// </summary>
        private const string KEY_SETTINGS_ITEM_AVG_TOLERANCE = "FinishedSurfaceReportCmd_StandardSettingsAverageTolerance_{0}";

        /// <summary>
        /// 標準セット最大許容値（最大平均許容誤差、MaxAverageTolerance）を保存するコマンド設定キーのフォーマット
        /// </summary>
        private const string KEY_SETTINGS_ITEM_MAX_AVG_TOLERANCE = "FinishedSurfaceReportCmd_StandardSettingsMaxAverageTolerance_{0}";

        /// <summary>
        /// 標準セット最小許容値（最小平均許容誤差、MinAverageTolerance）を保存するコマンド設定キーのフォーマット
        /// </summary>
        private const string KEY_SETTINGS_ITEM_MIN_AVG_TOLERANCE = "FinishedSurfaceReportCmd_StandardSettingsMinAverageTolerance_{0}";

        /// <summary>
        /// 標準セット最大許容値（MaximumTolerance）を保存するコマンド設定キーのフォーマット
        /// </summary>
        private const string KEY_SETTINGS_ITEM_MAX_TOLERANCE = "FinishedSurfaceReportCmd_StandardSettingsMaximumTolerance_{0}";

        /// <summary>
        /// 標準セット最小許容値（MinimumTolerance）を保存するコマンド設定キーのフォーマット
        /// </summary>
        private const string KEY_SETTINGS_ITEM_MIN_TOLERANCE = "FinishedSurfaceReportCmd_StandardSettingsMinimumTolerance_{0}";


        /// <summary>
        /// 標準セットの最小必要集計データ数（MinRequiredDataCount）を保存するコマンド設定キーのフォーマット
        /// </summary>
        private const string KEY_SETTINGS_ITEM_MIN_REQUIRED_DATA_COUNT = "FinishedSurfaceReportCmd_StandardSettingsMinRequiredDataCount_{0}";

        /// <summary>
        /// 標準セットの最大許容不良データ数比率（MaxRejectableDataRatio）を保存するコマンド設定キーのフォーマット
        /// </summary>
        private const string KEY_SETTINGS_ITEM_MAX_REJECTABLE_DATA_RATIO = "FinishedSurfaceReportCmd_StandardSettingsMaxRejectableDataRatio_{0}";

        #endregion

        #region フィールド
        /// <summary>
        /// Standard sets held by this object; both constructors assign a list here, so it starts
        /// non-null.
        /// </summary>
        private List<StandardSetting> m_settings;
        /// <summary>
        /// Work-name entries kept alongside the sets; on its legacy path LoadSettings adds to this
        /// same list object by reference, so the returned object sees those additions.
        /// </summary>
        private List<EarthworkItem> m_earthworkItems;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// シリアライズ化のデフォルトコンストラクタ
        /// </summary>
        public FinishedSurfaceReportSettings()
        {
            // XmlSerializer calls this parameterless constructor before it fills in properties, so
            // both lists start empty rather than null, and DeserializeSettings can return a bare
            // instance as the empty result for a missing or unreadable file.
            var setting = new List<StandardSetting>();
            var items = new List<EarthworkItem>();
            Settings = setting;
            EarthworkItems = items;
       }
        /// <summary>
        /// 初期設定を指定数の標準セットの設定一覧で定義する
        /// </summary>
        /// <param name="settings">初期設定する標準セットの設定一覧</param>
        /// <param name="earthworks">初期設定する作業名称の設定一覧</param>
        public FinishedSurfaceReportSettings(IEnumerable<StandardSetting> settings, IEnumerable<EarthworkItem> earthworks)
        {
            // ToList copies each sequence into a new list, so adding or removing entries later
            // does not touch the caller's collections, though the StandardSetting and
            // EarthworkItem instances themselves are shared; a null argument makes ToList throw
            // ArgumentNullException. FileVersion keeps the field's initial value, so any file
            // SerializeSettings writes through this constructor is stamped as version 1.
            Settings = settings.ToList();
            EarthworkItems = earthworks.ToList();
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// 標準セットの設定一覧
        /// </summary>
        public List<StandardSetting> Settings
        {
            // A public read/write property, so XmlSerializer writes and reads the list under this
            // name; the private backing field is not serialized on its own.
            get { return m_settings; }
            set { m_settings = value; }
        }

        /// <summary>
        /// 作業名称の設定一覧
        /// </summary>
        public List<EarthworkItem> EarthworkItems
        {
            // Serialized the same way as Settings, so the work names are written to and read from
            // the same file.
            get { return m_earthworkItems; }
            set { m_earthworkItems = value; }
        }

        /// <summary>
        /// シリアライズデータファイルバージョンを取得/設定する
        /// </summary>
        public int FileVersion
        {
            // Serialized with the lists, so the number stored in the file is what
            // DeserializeSettings compares with 1 to decide whether defaults must be merged in; a
            // file without this element keeps the constructor's value of 1.
            get { return m_fileVersion; }
            set { m_fileVersion = value; }
        }
        #endregion

        /// <summary>
        /// シリアライズ化のフラグ値を保存する(2.0で対応したシリアライズ化/非シリアライズ化データの区別。bool値保存の統一化に合わせるため、小文字値は使用しない。)
        /// </summary>
        /// <param name="commandSettings">保存先のコマンド設定</param>
        public static void SaveSerializedFlag(ICommandSettings commandSettings)
        {
            // Once this key is true, LoadSettings no longer takes the legacy per-index conversion
            // path, even if the saved-settings key is also set.
            commandSettings.SetBoolean(KEY_SAVE_SERIALIZED_FLAG, true);
        }

        /// <summary>
        /// シリアライズ化のフラグ値を取得する(2.0で対応したシリアライズ化/非シリアライズ化データの区別。)
        /// </summary>
        /// <param name="commandSettings">保存先のコマンド設定</param>
        /// <returns>シリアライズ化のフラグ値</returns>
        public static bool GetSaveSerializedFlag(ICommandSettings commandSettings)
        {
            // Reads the same key and reports false when it has never been written.
            return commandSettings.GetBoolean(KEY_SAVE_SERIALIZED_FLAG, false);
        }

        #region 設定一覧をシリアライズ化してXMLファイルに保存する
        /// <summary>
        /// 設定一覧をシリアライズ化してXMLファイルに保存する
        /// </summary>
        /// <param name="commandSettings">保存するコマンド設定</param>
        /// <param name="settings">保存する設定一覧</param>
        /// <param name="earthworks">保存する作業名称一覧</param>
        public static void SerializeSettings(ICommandSettings commandSettings, IEnumerable<StandardSetting> settings, IEnumerable<EarthworkItem> earthworks)
        {
            //// ディレクトリがなければ作成
            if (!Directory.Exists(SettingPath))
                Directory.CreateDirectory(SettingPath);

            //// シリアライズ化
            var outData = new FinishedSurfaceReportSettings(settings, earthworks);
            // The output is always the fixed file name under SettingPath; unlike
            // DeserializeSettings, this method takes no other location.
            var fileName = Path.Combine(SettingPath, FileName);
            // The whole FinishedSurfaceReportSettings object is serialized, so Settings,
            // EarthworkItems and FileVersion end up together in one XML document.
            var serializer = new XmlSerializer(typeof(FinishedSurfaceReportSettings));
            //// XMLファイルへ保存
            using (var streamWriter = new StreamWriter(fileName, false, Encoding.UTF8))
            {
                // The writer was opened with append set to false, so each call replaces the whole
                // previous file instead of adding to it.
                serializer.Serialize(streamWriter, outData);
                streamWriter.Flush();
            }

            //// 作成したか否かのフラグを設定
            commandSettings.SetBoolean(KEY_SETTINGS_SAVED_SETTINGS, true);
        }
        #endregion

        #region XMLファイルから設定一覧をデシリアライズ化する
        /// <summary>
        /// XMLファイルから設定一覧をデシリアライズ化する
        /// </summary>
        /// <param name="fileName">対象XMLファイルのパス（指定がない場合はデフォルトファイルになる）</param>
        /// <returns>パースしたFinishedSurfaceReportSettingsオブジェクト</returns>
        public static FinishedSurfaceReportSettings DeserializeSettings(string fileName = null)
        {
            //// フォルダ名指定がない場合は補正する
            var path = string.IsNullOrEmpty(fileName) ? Path.Combine(SettingPath, FileName) : fileName;

            /// 指定ファイルがなければ空の設定ファイルを設定して終了。
            if (!File.Exists(path))
                return new FinishedSurfaceReportSettings();

            //// 読込
            var serializer = new XmlSerializer(typeof(FinishedSurfaceReportSettings));
            // With character checking off, the reader does not reject characters outside the XML
            // character range, so one such character in a saved name or title does not send the
            // whole file to the empty fallback.
            var readerSettings = new XmlReaderSettings { CheckCharacters = false };
            // Any exception raised while opening, checking or deserializing, such as an I/O error
            // or malformed XML, is swallowed by the empty catch, and control reaches the empty
            // result at the end.
            try
            {
                // The file is read as UTF-8, the same encoding SerializeSettings writes.
                using (var streamReader = new StreamReader(path, Encoding.UTF8))
                using (var reader = XmlReader.Create(streamReader, readerSettings))
                {
                    //// パースできなければ空の設定ファイルを初期値に設定して終了。
                    if (serializer.CanDeserialize(reader))
                    {
                        // CanDeserialize checks the document's root element, and the as-cast turns
                        // a result of any other type into null; either failure falls through to
                        // the empty fallback below.
                        var result = serializer.Deserialize(reader) as FinishedSurfaceReportSettings;
                        //// 対象クラスでパースできなければ空の設定ファイルを初期値に設定して終了。
                        if (result != null)
                        {
                            //// 自動復元の場合は初期設定ファイル互換対応を行う
                            if (string.IsNullOrEmpty(fileName) && result.FileVersion < FILE_VERSION_BSA1130)
                            {
                                // Only the automatically located file is upgraded, because an
                                // explicit fileName returns its contents untouched.
                                // GetDefaultSettings is asked for the defaults a file of this
                                // version lacks: version 0 yields only the dredging set, while a
                                // negative version yields all twelve built-in sets.
                                List<EarthworkItem> items;
                                var standards = GetDefaultSettings(out items, result.FileVersion);
                                foreach (var s in standards)
                                {
                                    var tmp = s;
                                    // A default is added only when no stored set has exactly the
                                    // same Name (ordinal, case-sensitive comparison), so a stored
                                    // set that shares a default's name is kept as stored and never
                                    // overwritten.
                                    if (result.Settings.Any(a => string.Equals(a.Name, tmp.Name)) )
                                        continue;

                                    // Defaults are appended after the stored sets, so the stored
                                    // order is kept and new defaults follow it.
                                    result.Settings.Add(tmp);
                                }
                                foreach (var e in items)
                                {
                                    var tmp = e;
                                    // Work names are merged the same way and match on Name only,
                                    // so an existing entry with a different Worktype or Type keeps
                                    // its own values.
                                    if (result.EarthworkItems.Any(a => string.Equals(a.Name, tmp.Name)) )
                                        continue;

                                    result.EarthworkItems.Add(tmp);
                                }
                            }

                            // The merged result still carries the file's old FileVersion, so the
                            // same merge runs again on every load until SerializeSettings writes a
                            // fresh version 1 file.
                            return result;
                        }
                    }
                }
            }
            catch
            {
            }

            // Reached when the root element does not match, when the cast yields null, or after a
            // swallowed exception; callers cannot tell these cases apart from a missing file.
            return new FinishedSurfaceReportSettings();
        }
        #endregion

        #region 設定の読込(互換取得処理)
        /// <summary>
        /// 互換情報を含む設定情報の読込を行う。
        /// </summary>
        /// <param name="commandSettings">読込元のコマンド設定</param>
        /// <returns>読み込んだ設定一覧</returns>
        public static FinishedSurfaceReportSettings LoadSettings(ICommandSettings commandSettings)
        {
            //// シリアライズファイルの設定を取り込む
            var finishedSurfaceReportSettings = DeserializeSettings();

            //// 工種リストの初期設定を外部からリストを取得し登録
            List<EarthworkItem> earthworkItems = finishedSurfaceReportSettings.EarthworkItems;

            //// 互換情報があれば処理を行う。
            if (commandSettings.GetBoolean(KEY_SETTINGS_SAVED_SETTINGS) == false || commandSettings.GetBoolean(KEY_SAVE_SERIALIZED_FLAG, false) == true)
            {
                //// シリアライズファイルの読込に失敗しているなら初期設定データの完全セットを最優先する
                if (!finishedSurfaceReportSettings.Settings.Any())
                {
                    //// 標準セットの初期データをファイルから作成して登録
                    finishedSurfaceReportSettings.Settings.AddRange(GetDefaultSettings(out earthworkItems));
                }
                //// 工種リストがなければ初期データをファイルから作成して登録
                else if (!earthworkItems.Any())
                {
                    //// 作業名称の初期データをファイルから作成して登録
                    GetDefaultSettings(out earthworkItems);
                }

                //// このフェーズでは標準セットのデータをマージする
                return new FinishedSurfaceReportSettings(finishedSurfaceReportSettings.Settings, earthworkItems);
            }
            else
            {
                //// 標準セットの初期データをファイルから作成して登録
                //// 作業名称の初期データをファイルから作成して登録
                List<EarthworkItem> items;
                // Reached only when the saved-settings key is true and the serialized flag is
                // false, which means the sets are stored in legacy per-index keys. Asking for
                // version 0 defaults returns only the dredging set, so the road and river defaults
                // are not added on this path.
                var standards = GetDefaultSettings(out items, 0);
                // Defaults are appended only under names the deserialized sets do not already use.
                foreach (var f in standards)
                {
                    var tmp = f;
                    if (finishedSurfaceReportSettings.Settings.Any(a => String.Equals(a.Name, tmp.Name)))
                        continue;
                    finishedSurfaceReportSettings.Settings.Add(tmp);
                }

                // earthworkItems is the deserialized object's own EarthworkItems list, so these
                // additions land directly in the object returned at the end of this branch.
                foreach (var e in items)
                {
                    var tmp = e;
                    if (earthworkItems.Any(a => String.Equals(a.Name, tmp.Name)))
                        continue;
                    earthworkItems.Add(tmp);
                }

                int iNumStandardList;
                // Every path through the version checks below sets this flag before it is read, so
                // no value carries over from the previous index; true selects the symmetric split
                // of the single legacy tolerance.
                bool ToleranceFlag = true;
                // Holds the single legacy average tolerance that older saves stored in place of
                // separate upper and lower values.
                double dNotUseTolerance = (double)0.0;
                // Number of legacy per-index entries; each index from 0 up to one less than this
                // count is probed for a name key.
                iNumStandardList = commandSettings.GetInt32(KEY_SETTINGS_COUNT);

                for (int index = 0; index < iNumStandardList; index++)
                {
                    // Each key is formed by putting the index into its format, so every field of
                    // one legacy set shares the same numeric suffix.
                    string itemKey = string.Format(KEY_SETTINGS_ITEM_NAME, index);
                    // An index whose name is missing or empty is skipped, so gaps in the legacy
                    // numbering drop out without ending the loop.
                    string itemName = commandSettings.GetString(itemKey);
                    if (!string.IsNullOrEmpty(itemName))
                    {
                        var setting = new StandardSetting();
                        // Sets converted from legacy keys are always marked unprotected.
                        setting.Protected = false;
                        setting.Name = itemName;

                        itemKey = string.Format(KEY_SETTINGS_ITEM_TITLE, index);
                        setting.Title = commandSettings.GetString(itemKey);
                        if (string.IsNullOrEmpty(setting.Title))
                        {
                            // A missing title falls back to the set's name, so every converted set
                            // has a non-empty Title.
                            setting.Title = setting.Name;
                        }
                        
                        //// 作業種類を設定する。保存されていなければ互換設定から調整する
                        if (commandSettings.GetInt32(KEY_SETTINGS_VERSION) != 1)
                        {
                            // Every stored version other than 1, including 0 and 9 or later, keeps
                            // per-index keys for earthwork type, slope and area method; the stored
                            // integer is cast to the legacy EarthworkType enum and then converted.
                            itemKey = string.Format(KEY_SETTINGS_ITEM_EARTHWORK_TYPE, index);
                            setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType((FinishedSurfaceReport.EarthworkType)commandSettings.GetInt32(itemKey));
                            itemKey = string.Format(KEY_SETTINGS_ITEM_IS_SLOPE, index);
                            setting.IsSlope = commandSettings.GetBoolean(itemKey, false);
                            itemKey = string.Format(KEY_SETTINGS_ITEM_POSITIVE_AND_NEGATIVE_AVERAGE, index);
                            // A missing area-method key reads as true, which later selects the
                            // symmetric tolerance split.
                            ToleranceFlag = commandSettings.GetBoolean(itemKey, true);

                        }
                        else
                        {
                            //// 以下は旧データからの変換として不足情報を保完する処理
                            if (setting.Name == StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadCuttingFlat)
                            {
                                // Version 1 saved no type, slope or area method, so they are
                                // recovered by comparing the name with the built-in default names;
                                // the match must be exact, so a renamed or numbered copy falls
                                // through to the final else.
                                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RoadCutting);
                                setting.IsSlope = false;
                                ToleranceFlag = true;
                            }
                            else if (setting.Name == StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadCuttingSlope)
                            {
                                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RoadCutting);
                                setting.IsSlope = true;
                                ToleranceFlag = true;
                            }
                            else if (setting.Name == StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadSubgradeFillingCrown)
                            {
                                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RoadSubgradeFilling);
                                setting.IsSlope = false;
                                ToleranceFlag = true;
                            }
                            else if (setting.Name == StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadSubgradeFillingSlope)
                            {
                                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RoadSubgradeFilling);
                                setting.IsSlope = true;
                                ToleranceFlag = true;
                            }
                            else if (setting.Name == StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadSubbaseFillingCrown)
                            {
                                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RoadSubbaseFilling);
                                setting.IsSlope = false;
                                ToleranceFlag = true;
                            }
                            else if (setting.Name == StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadSubbaseFillingSlope)
                            {
                                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RoadSubbaseFilling);
                                setting.IsSlope = true;
                                ToleranceFlag = true;
                            }
                            else if (setting.Name == StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverCuttingFlat)
                            {
                                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RiverCutting);
                                setting.IsSlope = false;
                                ToleranceFlag = true;
                            }
                            else if (setting.Name == StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverCuttingSlope)
                            {
                                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RiverCutting);
                                setting.IsSlope = true;
                                ToleranceFlag = true;
                            }
                            else if (setting.Name == StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverFillingCrown)
                            {
                                // The three river-filling sets are the only ones recovered with
                                // the flag false, which later maps the single legacy tolerance
                                // onto one side only.
                                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RiverFilling);
                                setting.IsSlope = false;
                                ToleranceFlag = false;
                            }
                            else if (setting.Name == StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverFillingSlope1)
                            {
                                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RiverFilling);
                                setting.IsSlope = true;
                                ToleranceFlag = false;
                            }
                            else if (setting.Name == StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverFillingSlope2)
                            {
                                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RiverFilling);
                                setting.IsSlope = true;
                                ToleranceFlag = false;
                            }
                            else
                            {
                                // Any name that matches no built-in default is treated as flat
                                // river cutting with the symmetric tolerance split.
                                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RiverCutting);
                                setting.IsSlope = false;
                                ToleranceFlag = true;
                            }

                        }
                        
                        itemKey = string.Format(KEY_SETTINGS_ITEM_HIGHLIGHT_BOUNDARY, index);
                        // Boundary highlighting defaults to off when its key was never stored.
                        setting.HighlightBoundary = commandSettings.GetBoolean(itemKey, false);

                        //// ジオメトリからの面積算出式をバージョンによって処理を変える
                        if (commandSettings.GetInt32(KEY_SETTINGS_VERSION) >= 9)
                        {
                            // From stored version 9 on, the upper and lower average tolerances are
                            // stored separately and read as they are, so ToleranceFlag is not
                            // used.
                            itemKey = string.Format(KEY_SETTINGS_ITEM_MAX_AVG_TOLERANCE, index);
                            setting.MaxAverageTolerance = commandSettings.GetDouble(itemKey);
                            itemKey = string.Format(KEY_SETTINGS_ITEM_MIN_AVG_TOLERANCE, index);
                            setting.MinAverageTolerance = commandSettings.GetDouble(itemKey);
                        }
                        else
                        {
                            //// BSA10.40までは、面積算出式で許容誤差の利用方法を切り替えていた。BSA10.50からは、プラス、マイナスの同時利用になる。
                            itemKey = string.Format(KEY_SETTINGS_ITEM_AVG_TOLERANCE, index);
                            // Older saves hold one average tolerance, and its meaning depends on
                            // the area method that ToleranceFlag selects.
                            dNotUseTolerance = commandSettings.GetDouble(itemKey);
                            if (ToleranceFlag)
                            {
                                //// スライス交点式平均
                                setting.MaxAverageTolerance = Math.Abs(dNotUseTolerance);
                                setting.MinAverageTolerance = -Math.Abs(dNotUseTolerance);
                            }
                            else
                            {
                                // One-sided split: the sign of the stored value picks which bound
                                // it becomes, and the other bound is set to 0; a stored 0.0 takes
                                // the non-negative branch.
                                if (dNotUseTolerance >= 0.0)
                                {
                                    //// 正負面積算出式
                                    setting.MaxAverageTolerance = dNotUseTolerance;
                                    // For example, a stored 0.2 gives an upper bound of 0.2 and a
                                    // lower bound of 0.0.
                                    setting.MinAverageTolerance = 0.0;
                                }
                                else
                                {
                                    //// 面積加重平均算出式
                                    setting.MaxAverageTolerance = 0.0;
                                    // For example, a stored -0.3 gives an upper bound of 0.0 and a
                                    // lower bound of -0.3, the same shape as the built-in
                                    // river-filling slope defaults.
                                    setting.MinAverageTolerance = dNotUseTolerance;
                                }
                            }
                        }

                        itemKey = string.Format(KEY_SETTINGS_ITEM_MAX_TOLERANCE, index);
                        // The overall bounds are read from their keys for every version; only
                        // version 0 then has their signs adjusted below.
                        setting.MaximumTolerance = commandSettings.GetDouble(itemKey);
                        itemKey = string.Format(KEY_SETTINGS_ITEM_MIN_TOLERANCE, index);
                        setting.MinimumTolerance = commandSettings.GetDouble(itemKey);

                        //// BSA10.40以降に追加された設定アイテム。以前のバージョンのバックアップだった場合はプロパティにならないように既定値を入れる。
                        if (commandSettings.GetInt32(KEY_SETTINGS_VERSION) == 0)
                        {
                            // Forces the upper bound to be non-negative and the lower bound
                            // non-positive: a stored maximum of -0.5 becomes 0.5 and a stored
                            // minimum of 0.5 becomes -0.5, while values already on the correct
                            // side stay as they are.
                            setting.MaximumTolerance = (setting.MaximumTolerance < 0.0) ? Math.Abs(setting.MaximumTolerance) : setting.MaximumTolerance;
                            setting.MinimumTolerance = (setting.MinimumTolerance > 0.0) ? -Math.Abs(setting.MinimumTolerance) : setting.MinimumTolerance;
                            //// 埋土系（河川）の許容値のみ以下の例外がある。
                            var settingName = setting.Name;
                            // StartsWith rather than equality lets suffixed copies of the
                            // river-filling names match too; those sets get an upper bound of 0,
                            // as the built-in river-filling defaults have.
                            if (settingName.StartsWith(StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverFillingCrown) || settingName.StartsWith(StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverFillingSlope1) || settingName.StartsWith(StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverFillingSlope2))
                            {
                                setting.MaximumTolerance = 0.0;
                            }
                        }
                        itemKey = string.Format(KEY_SETTINGS_ITEM_MIN_REQUIRED_DATA_COUNT, index);
                        // Both values are read for every stored version, with no version check.
                        setting.MinRequiredDataCount = commandSettings.GetInt32(itemKey);
                        itemKey = string.Format(KEY_SETTINGS_ITEM_MAX_REJECTABLE_DATA_RATIO, index);
                        setting.MaxRejectableDataRatio = commandSettings.GetDouble(itemKey);

                        //// SortableBindingListなのでRemoveで同値同名がわからないのでこれでチェックして設定を追加する
                        if (!finishedSurfaceReportSettings.Settings.Any(a => String.Equals(a.Name, setting.Name)))
                        {
                            // Reached only when no set of the same name exists yet; a legacy entry
                            // whose name matches a default or a deserialized set is dropped, and
                            // the existing one is kept.
                            int number = 0;
                            string baseName = setting.Name;
                            string newName = baseName;
                            var rg = new Regex(@"\s+(?<number>\d+)$");
                            if (rg.IsMatch(baseName))
                            {
                                Match m = rg.Match(baseName);
                                number = int.Parse(m.Groups[@"number"].Value);
                                baseName = baseName.Remove(m.Groups[@"number"].Index);
                                newName = String.Format("{0} {1}", baseName, ++number);
                            }
                            while (finishedSurfaceReportSettings.Settings.Any(a => String.Equals(a.Name, newName)))
                            {
                                newName = String.Format("{0} {1}", baseName, ++number);
                            }

                            finishedSurfaceReportSettings.Settings.Add(setting);
                        }
                    }
                }

                // Unlike the other branch, this returns the deserialized object itself, changed in
                // place, with the FileVersion it was read with.
                return finishedSurfaceReportSettings;
            }
        }
        #endregion

        #region 標準セットの初期データの定義
        /// <summary>
        /// Returns the built-in standard sets that a file of the given version lacks and, through
        /// earthworkItems, the distinct work names they use. A negative version (the default -1)
        /// yields all twelve sets, version 0 only the dredging set, and 1 or above an empty set
        /// list with an empty work-name list.
        /// </summary>
        private static List<StandardSetting> GetDefaultSettings( out List<EarthworkItem> earthworkItems, int fileVersion = -1)
        {
            //// 標準セットの初期データをファイルから作成して登録
            var standardSettingList = new List<StandardSetting>();
            #region 標準セットの初期データを配列に格納

            // NOTE： 標準セットのデフォルトに関しては、FinishedSurfaceReportMaker.Make()が使用する定数と同様。
            // 初期設定ファイルに関しては、FinishedSurfaceReportMaker.Make()のデフォルト値を指定すること。
            if (fileVersion < 0) // 以前のキーが無いデフォルト
            {
                // Each default is a new instance on every call, so callers can add the returned
                // objects to their own lists and edit them without affecting later calls.
                StandardSetting setting = new StandardSetting();

                setting.Name = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadCuttingFlat;
                setting.Title = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingTitleFlat;
                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RoadCutting);
                setting.IsSlope = false;
                // In every built-in flat/slope or crown/slope pair, the flat or crown set
                // highlights the boundary and the slope set does not.
                setting.HighlightBoundary = true;
                setting.MaxAverageTolerance = 4.0;
                setting.MinAverageTolerance = 4.0;
                setting.MaximumTolerance = 4.0;
                setting.MinimumTolerance = -4.0;
                setting.MinRequiredDataCount = 1;
                setting.MaxRejectableDataRatio = 0.1;
                standardSettingList.Add(setting);

                setting = new StandardSetting();

                setting.Name = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadCuttingSlope;
                setting.Title = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingTitleSlope;
                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RoadCutting);
                setting.IsSlope = true;
                setting.HighlightBoundary = false;
                setting.MaxAverageTolerance = 4.0;
                setting.MinAverageTolerance = 4.0;
                setting.MaximumTolerance = 4.0;
                setting.MinimumTolerance = -4.0;
                setting.MinRequiredDataCount = 1;
                setting.MaxRejectableDataRatio = 0.1;
                standardSettingList.Add(setting);

                setting = new StandardSetting();

                // The subgrade and subbase crown/slope pairs differ only in Name, Title, IsSlope
                // and HighlightBoundary; their tolerances and counts are identical.
                setting.Name = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadSubgradeFillingCrown;
                setting.Title = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingTitleCrown;
                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RoadSubgradeFilling);
                setting.IsSlope = false;
                setting.HighlightBoundary = true;
                setting.MaxAverageTolerance = 0.1;
                setting.MinAverageTolerance = 0.1;
                setting.MaximumTolerance = 0.5;
                setting.MinimumTolerance = -0.5;
                setting.MinRequiredDataCount = 1;
                setting.MaxRejectableDataRatio = 0.1;
                standardSettingList.Add(setting);

                setting = new StandardSetting();

                setting.Name = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadSubgradeFillingSlope;
                setting.Title = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingTitleSlope;
                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RoadSubgradeFilling);
                setting.IsSlope = true;
                setting.HighlightBoundary = false;
                setting.MaxAverageTolerance = 0.1;
                setting.MinAverageTolerance = 0.1;
                setting.MaximumTolerance = 0.5;
                setting.MinimumTolerance = -0.5;
                setting.MinRequiredDataCount = 1;
                setting.MaxRejectableDataRatio = 0.1;
                standardSettingList.Add(setting);

                setting = new StandardSetting();

                setting.Name = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadSubbaseFillingCrown;
                setting.Title = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingTitleCrown;
                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RoadSubbaseFilling);
                setting.IsSlope = false;
                setting.HighlightBoundary = true;
                setting.MaxAverageTolerance = 0.1;
                setting.MinAverageTolerance = 0.1;
                setting.MaximumTolerance = 0.5;
                setting.MinimumTolerance = -0.5;
                setting.MinRequiredDataCount = 1;
                setting.MaxRejectableDataRatio = 0.1;
                standardSettingList.Add(setting);

                setting = new StandardSetting();

                setting.Name = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadSubbaseFillingSlope;
                setting.Title = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingTitleSlope;
                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RoadSubbaseFilling);
                setting.IsSlope = true;
                setting.HighlightBoundary = false;
                setting.MaxAverageTolerance = 0.1;
                setting.MinAverageTolerance = 0.1;
                setting.MaximumTolerance = 0.5;
                setting.MinimumTolerance = -0.5;
                setting.MinRequiredDataCount = 1;
                setting.MaxRejectableDataRatio = 0.1;
                standardSettingList.Add(setting);

                setting = new StandardSetting();

                setting.Name = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverCuttingFlat;
                setting.Title = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingTitleFlat;
                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RiverCutting);
                setting.IsSlope = false;
                setting.HighlightBoundary = true;
                setting.MaxAverageTolerance = 4.0;
                setting.MinAverageTolerance = 4.0;
                setting.MaximumTolerance = 4.0;
                setting.MinimumTolerance = -4.0;
                setting.MinRequiredDataCount = 1;
                setting.MaxRejectableDataRatio = 0.1;
                standardSettingList.Add(setting);

                setting = new StandardSetting();

                setting.Name = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverCuttingSlope;
                setting.Title = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingTitleSlope;
                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RiverCutting);
                setting.IsSlope = true;
                setting.HighlightBoundary = false;
                setting.MaxAverageTolerance = 4.0;
                setting.MinAverageTolerance = 4.0;
                setting.MaximumTolerance = 4.0;
                setting.MinimumTolerance = -4.0;
                setting.MinRequiredDataCount = 1;
                setting.MaxRejectableDataRatio = 0.1;
                standardSettingList.Add(setting);

                setting = new StandardSetting();

                setting.Name = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverFillingCrown;
                setting.Title = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingTitleCrown;
                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RiverFilling);
                setting.IsSlope = false;
                setting.HighlightBoundary = true;
                // The river-filling sets have upper bounds of 0.0, the value LoadSettings forces
                // onto version-0 legacy sets with these names.
                setting.MaxAverageTolerance = 0.0;
                setting.MinAverageTolerance = 0.1;
                setting.MaximumTolerance = 0.0;
                setting.MinimumTolerance = -0.5;
                setting.MinRequiredDataCount = 1;
                setting.MaxRejectableDataRatio = 0.1;
                standardSettingList.Add(setting);

                setting = new StandardSetting();

                setting.Name = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverFillingSlope1;
                setting.Title = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingTitleSlope;
                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RiverFilling);
                setting.IsSlope = true;
                setting.HighlightBoundary = false;
                setting.MaxAverageTolerance = 0.0;
                setting.MinAverageTolerance = -0.3;
                setting.MaximumTolerance = 0.0;
                setting.MinimumTolerance = -1.0;
                setting.MinRequiredDataCount = 1;
                setting.MaxRejectableDataRatio = 0.1;
                standardSettingList.Add(setting);

                setting = new StandardSetting();

                // Slope2 repeats Slope1's values under its own name, so the name-based merges
                // treat it as a separate set.
                setting.Name = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverFillingSlope2;
                setting.Title = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingTitleSlope;
                setting.EarthworkItem = FinishedSurfaceReport.ConvertLegacyToEarthworkType(FinishedSurfaceReport.EarthworkType.RiverFilling);
                setting.IsSlope = true;
                setting.HighlightBoundary = false;
                setting.MaxAverageTolerance = 0.0;
                setting.MinAverageTolerance = -0.3;
                setting.MaximumTolerance = 0.0;
                setting.MinimumTolerance = -1.0;
                setting.MinRequiredDataCount = 1;
                setting.MaxRejectableDataRatio = 0.1;
                standardSettingList.Add(setting);
            }
            // This check is separate from the block above, so a negative version gets both this
            // set and the eleven above, while version 0 gets only this one.
            if (fileVersion < 1) // ドレジングCheck
            {
                StandardSetting setting = new StandardSetting();

                setting.Name = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingNameDredging;
                setting.Title = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefaultStandardSettingTitleDredging;
                // The dredging set builds its EarthworkItem directly from string-table values
                // instead of through the legacy type conversion, so its work name enters the
                // summary exactly as given here.
                setting.EarthworkItem = new EarthworkItem()
                {
                    Name = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefltEarthworkNameDredgerDriver,
                    Worktype = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefltEarthworkWorktypeDredging,
                    Type = StrongTypedStringTable.FinishedSurfaceReportCmdUI_DefltEarthworkTypeBackhoeDredger
                };
                setting.IsSlope = false;
                setting.HighlightBoundary = false;
                setting.MaxAverageTolerance = 0.0;
                setting.MinAverageTolerance = 0.0;
                setting.MaximumTolerance = 121.0;
                setting.MinimumTolerance = 0.0;
                setting.MinRequiredDataCount = 1;
                setting.MaxRejectableDataRatio = 0.1;
                standardSettingList.Add(setting);
            }
            #endregion

            // The work names are derived from the sets just built, so they always match what those
            // sets refer to; an empty set list gives an empty work-name list.
            earthworkItems = SummaryEarthworkType(standardSettingList);
            return standardSettingList;
        }

        /// <summary>
        /// Collects one work-name entry per distinct EarthworkItem.Name, in the order each name
        /// first appears among the settings.
        /// </summary>
        private static List<EarthworkItem> SummaryEarthworkType(IEnumerable<StandardSetting> settings)
        {
            var items = new List<EarthworkItem>();
            foreach (var t in settings)
            {
                var setting = t;
                // Names compare with string.Equals, which is ordinal and case-sensitive; a later
                // set whose item shares a name contributes nothing, so its Worktype and Type are
                // not used.
                if (!items.Any(a => a.Name.Equals(setting.EarthworkItem.Name)))
                {
                    // A new EarthworkItem copies the four fields, so the returned list does not
                    // share instances with the settings' own items.
                    items.Add(new EarthworkItem
                    {
                        Protected = setting.EarthworkItem.Protected,
                        Name = setting.EarthworkItem.Name,
                        Worktype = setting.EarthworkItem.Worktype,
                        Type = setting.EarthworkItem.Type,
                    });
                }
            }
            return items;
        }

        #endregion
        #endregion
    }
    #endregion
}
