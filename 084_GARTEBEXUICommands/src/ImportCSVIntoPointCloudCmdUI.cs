/*
 * Reads a delimited text file of coordinates, turns it into a LAS or YXZ point file in the project
 * data folder or a temporary folder, and hands that file to the import service inside a
 * transaction. Column mappings are kept as a list of named settings, serialized to XML in the
 * user's application data folder, while the dialog's last choices are stored per project. Loading
 * fills the combo boxes and then restores those choices. The OK button runs validation, conversion
 * and import, and saves the choices only when the import succeeds. The _isUpdating flag silences
 * the control event handlers while code, not the user, changes the controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.BaseCommands.Import;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.UI.UIManager;
using Microsoft.VisualBasic.FileIO;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Brimeto.Vce.Geometry;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Vce.Data.SDE;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;
using System.Xml;
using Brimeto.DiskIO;
using Brimeto.Vce.UI.Controls;
using GARTEBEX.UI.Commands.SubDialogs;

namespace GARTEBEX.UI.Commands
{
    public partial class ImportCSVIntoPointCloudCmdUI : CommandUI
    {
        #region setting parameters

        /// <summary>
        /// One named column mapping for the text file: how many header rows to skip and the 1-based
        /// column of each value, where -1 marks a value that is not read. The properties are public
        /// with setters, so XmlSerializer can round-trip the object inside ImportCSVSettings.
        /// </summary>
        public class ImportCSVSetting
        {
            #region 設定項目の値　setting parameters

            /// <summary>
            /// Names each mapped value, so SetValue knows which property to write and
            /// IsDuplicateIndex knows which property to leave out of the clash check.
            /// </summary>
            internal enum ValueType
            {
                X,
                Y,
                Z,
                R,
                G,
                B,
                Intensity
            }
            private string _name = "";
            /// <summary>
            /// 設定名　setting name　
            /// </summary>
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            /// <summary>
            /// The default of 1 skips one header row; GetDataFromCSV reads and discards this many
            /// records before it converts any.
            /// </summary>
            private int _ignoreRowCount = 1;
            /// <summary>
            /// 読み込み開始行　read start row
            /// </summary>
            public int IgnoreRowCount
            {
                get { return _ignoreRowCount; }
                set { _ignoreRowCount = value; }
            }

            /// <summary>
            /// Column numbers start at 1. The exporters subtract 1 to index the parsed field array,
            /// so the default 1 reads fields[0].
            /// </summary>
            private int _xCloumnIndex = 1;
            /// <summary>
            /// X座標の列番号　X coordinate column
            /// </summary>
            public int XCloumnIndex
            {
                get { return _xCloumnIndex; }
                set { _xCloumnIndex = value; }
            }

            private int _yCloumnIndex = 2;
            /// <summary>
            /// Y座標の列番号　Y coordinate column
            /// </summary>
            public int YCloumnIndex
            {
                get { return _yCloumnIndex; }
                set { _yCloumnIndex = value; }
            }

            private int _zCloumnIndex = 3;
            /// <summary>
            /// Z座標の列番号　Z coordinate column
            /// </summary>
            public int ZCloumnIndex
            {
                get { return _zCloumnIndex; }
                set { _zCloumnIndex = value; }
            }

            /// <summary>
            /// -1 means the red column is not mapped. IsDuplicateIndex never reports -1 as a clash,
            /// so R, G, B and intensity can all sit at -1 together.
            /// </summary>
            private int _rCloumnIndex = -1;
            /// <summary>
            /// R列番号　R color column
            /// </summary>
            public int RCloumnIndex
            {
                get { return _rCloumnIndex; }
                set { _rCloumnIndex = value; }
            }

            private int _gCloumnIndex = -1;
            /// <summary>
            /// G列番号　G color column
            /// </summary>
            public int GCloumnIndex
            {
                get { return _gCloumnIndex; }
                set { _gCloumnIndex = value; }
            }

            private int _bCloumnIndex = -1;
            /// <summary>
            /// B列番号　B color column
            /// </summary>
            public int BCloumnIndex
            {
                get { return _bCloumnIndex; }
                set { _bCloumnIndex = value; }
            }

            private int _intensityCloumnIndex = -1;
            /// <summary>
            /// 強度列番号　intensity column
            /// </summary>
            public int IntensityCloumnIndex
            {
                get { return _intensityCloumnIndex; }
                set { _intensityCloumnIndex = value; }
            }
            #endregion

            #region private
            /// <summary>
            /// 他の項目で同じ列番号が使われているか調べる
            /// </summary>
            /// <param name="index">列番号</param>
            /// <param name="type">ValueType</param>
            /// <returns>重複していればtrue</returns>
            private bool IsDuplicateIndex(int index, ValueType type)
            {
                if (index == -1)
                    return false;

                // Each check skips the property that belongs to type, so giving a value its own
                // current column is not a clash: with X=1, Y=2, Z=3, IsDuplicateIndex(2, Y) is
                // false but IsDuplicateIndex(2, X) is true.
                if (type != ValueType.X && index == this.XCloumnIndex)
                    return true;

                if (type != ValueType.Y && index == this.YCloumnIndex)
                    return true;

                if (type != ValueType.Z && index == this.ZCloumnIndex)
                    return true;

                if (type != ValueType.R && index == this.RCloumnIndex)
                    return true;

                if (type != ValueType.G && index == this.GCloumnIndex)
                    return true;

                if (type != ValueType.B && index == this.BCloumnIndex)
                    return true;

                if (type != ValueType.Intensity && index == this.IntensityCloumnIndex)
                    return true;

                return false;
            }
            #endregion
            #region internal
            /// <summary>
            /// ValueTypeが該当するプロパティをセットする
            /// </summary>
            /// <param name="index">列番号</param>
            /// <param name="type">ValueType</param>
            /// <returns>値が入ったらtrue、入らなかったらfalse</returns>
            internal bool SetValue(int index, ValueType type)
            {
                // On a clash nothing is written and false is returned, so this method never leaves
                // two values on one column; the plain property setters do not run this check.
                if (IsDuplicateIndex(index, type))
                {
                    return false;
                }

                switch (type)
                {
                    case ValueType.X:
                        this.XCloumnIndex = index;
                        break;
                    case ValueType.Y:
                        this.YCloumnIndex = index;
                        break;
                    case ValueType.Z:
                        this.ZCloumnIndex = index;
                        break;
                    case ValueType.R:
                        this.RCloumnIndex = index;
                        break;
                    case ValueType.G:
                        this.GCloumnIndex = index;
                        break;
                    case ValueType.B:
                        this.BCloumnIndex = index;
                        break;
                    case ValueType.Intensity:
                        this.IntensityCloumnIndex = index;
                        break;
                }
                return true;
            }
            #endregion
            #region public overrided
            /// <summary>
            /// Returns Name, so the settings combo box shows each setting by its name.
            /// </summary>
            public override string ToString()
            {
                return this.Name;
            }
            #endregion
            #region constructor
            /// <summary>
            /// A new setting starts with the default name from the string table and the field
            /// defaults above: skip 1 row, X, Y and Z in columns 1 to 3, and no colour or intensity
            /// column.
            /// </summary>
            public ImportCSVSetting()
            {
                Name = StrongTypedStringTable.ImportCSVIntoPointCloud_SettingNameDefault;
            }

            /// <summary>
            /// Copies every mapping field and appends the copy suffix to the name, so the copy can
            /// be told apart from its source in a list where settings are looked up by name.
            /// </summary>
            public ImportCSVSetting(ImportCSVSetting setting)
            {
                Name = setting.Name + StrongTypedStringTable.ImportCSVIntoPointCloud_SettingNameCopy;
                IgnoreRowCount = setting.IgnoreRowCount;
                XCloumnIndex = setting.XCloumnIndex;
                YCloumnIndex = setting.YCloumnIndex;
                ZCloumnIndex = setting.ZCloumnIndex;
                RCloumnIndex = setting.RCloumnIndex;
                GCloumnIndex = setting.GCloumnIndex;
                BCloumnIndex = setting.BCloumnIndex;
                IntensityCloumnIndex = setting.IntensityCloumnIndex;
            }
            #endregion

        }

        /// <summary>
        /// 複数の設定の保存先はユーザアプリデータに保存
        /// SettingPathはユーザ専用アプリデータなので、通常ユーザがオープンする事が出来るものではない。手動か、システム操作による以外に考えられず、排外的所有的エラー、ファイル形式などそのチェックは特別行わない。
        /// </summary>
        public class ImportCSVSettings
        {
            /// <summary>
            /// Folder of the single per-user settings file; SerializeSettings creates it when it is
            /// absent.
            /// </summary>
            internal static readonly string SettingPath = SearchPath.UserAppDataPath;

            /// <summary>
            /// Fixed file name. DeserializeSettings uses it when no path is passed, and the
            /// settings handler matches files by the same extension.
            /// </summary>
            internal const string FileName = "ImportCSVSettings.icsettings";

            /// <summary>
            /// Gives an empty list. This parameterless constructor is the one XmlSerializer uses to
            /// rebuild the object.
            /// </summary>
            public ImportCSVSettings()
            {
                Settings = new List<ImportCSVSetting>();
            }

            /// <summary>
            /// ToList takes a snapshot of the sequence, so later additions or removals in the
            /// source collection do not change what gets written.
            /// </summary>
            public ImportCSVSettings(IEnumerable<ImportCSVSetting> settings)
            {
                Settings = settings.ToList();
            }

            private List<ImportCSVSetting> _settings;
            public List<ImportCSVSetting> Settings
            {
                get { return _settings; }
                set { _settings = value; }
            }

            /// <summary>
            /// 設定ファイルに書き込む
            /// </summary>
            /// <param name="settings"></param>
            public static void SerializeSettings(IEnumerable<ImportCSVSetting> settings)
            {
                // The folder is created first because StreamWriter does not create missing
                // directories.
                if (!Directory.Exists(SettingPath))
                {
                    Directory.CreateDirectory(SettingPath);
                }

                // Wraps the sequence so the file's root element is ImportCSVSettings holding the
                // Settings list, the same shape DeserializeSettings expects.
                var settingsSet = new ImportCSVSettings(settings);
                var file = Path.Combine(SettingPath, ImportCSVSettings.FileName);

                var serializer = new XmlSerializer(typeof(ImportCSVSettings));
                // append is false, so each save replaces the whole file with the full list rather
                // than adding to it; callers must pass every setting they want to keep.
                using (var writer = new StreamWriter(file, false, System.Text.Encoding.UTF8))
                {
                    serializer.Serialize(writer, settingsSet);
                    writer.Flush();
                }
            }

            /// <summary>
            /// 設定ファイルから読み込む。
            /// </summary>
            /// <param name="fileName">読み込むファイルを指定する。nullなら自動的に規定値を読み込む。</param>
            /// <returns></returns>
            public static ImportCSVSettings DeserializeSettings(string fileName = null)
            {
                // A null or empty fileName falls back to the per-user settings file; any other
                // path lets a caller read a settings list from elsewhere.
                string file = string.IsNullOrEmpty(fileName) ? Path.Combine(SettingPath, ImportCSVSettings.FileName) : fileName;

                // A missing file is not an error. An empty list is returned, and ReloadSetting
                // then shows the built-in presets instead.
                if (!File.Exists(file))
                    return new ImportCSVSettings();

                var serializer = new XmlSerializer(typeof(ImportCSVSettings));
                // With CheckCharacters off, the reader accepts characters outside the XML
                // character range instead of throwing on them.
                var settingsXml = new XmlReaderSettings() {CheckCharacters = false};

                try
                {
                    using (var reader = new StreamReader(file, System.Text.Encoding.UTF8))
                    using (var xmlReader = XmlReader.Create(reader, settingsXml))
                    {
                        // CanDeserialize checks the root element first, so a file with a different
                        // root ends in the empty list at the bottom instead of an exception.
                        if (serializer.CanDeserialize(xmlReader))
                        {
                            var settings = serializer.Deserialize(xmlReader) as ImportCSVSettings;
                            if (settings != null)
                                return settings;
                        }
                    }
                }
                catch { }

                // Reached for an unreadable file, a wrong root or a null result. Any exception
                // above is swallowed, so the caller cannot tell a damaged file from a missing one.
                return new ImportCSVSettings();
            }

            /// <summary>
            /// 既定値を設定する　下記が既定値です
            /// </summary>
            /// <returns></returns>
            public static List<ImportCSVSetting> GetDefaultSettings()
            {
                // Builds fresh objects on every call, so callers can change or save them without
                // affecting later defaults.
                var newList = new List<ImportCSVSetting>();
                var setting = new ImportCSVSetting();

                //WorkOS形式の出力ファイル
                setting.Name = StrongTypedStringTable.ImportCSVIntoPointCloud_SettingNameOfWorksOS;
                // This preset skips one header row and reads Y from column 2, X from column 3 and
                // Z from column 4, so each data row needs at least 4 fields.
                setting.IgnoreRowCount = 1;
                setting.XCloumnIndex = 3;
                setting.YCloumnIndex = 2;
                setting.ZCloumnIndex = 4;
                newList.Add(setting);

                //TMC形式
                setting = new ImportCSVSetting();
                // The second preset reads X, Y and Z from columns 1, 2 and 3 after one header row,
                // the same columns a new ImportCSVSetting starts with.
                setting.Name = StrongTypedStringTable.ImportCSVIntoPointCloud_SettingNameOfTMC;
                setting.IgnoreRowCount = 1;
                setting.XCloumnIndex = 1;
                setting.YCloumnIndex = 2;
                setting.ZCloumnIndex = 3;
                newList.Add(setting);

                return newList;
            }
        }
        #endregion

        #region duplicate point types
        /// <summary>
        /// 重複点の削除方法　
        /// </summary>
        private enum DuplicatePointType
        {
            /// <summary>
            /// 全て出力
            /// </summary>
            UseAll,
            /// <summary>
            /// 標高の低い方のみ出力
            /// </summary>
            UseLower,
            /// <summary>
            /// 標高の高い方のみ出力
            /// </summary>
            UseUpper,
            /// <summary>
            /// 前から順に点のみ出力
            /// </summary>
            UsePrevious,
            /// <summary>
            /// 後ろから順に点のみ出力
            /// </summary>
            UseBefore
        }

        /// <summary>
        /// 重複点種類のコンボボックスでの設定
        /// </summary>
        private class DuplicatePointTypeSetter
        {
            /// <summary>
            /// 設定し返すときの重複時設定を設定するパラメータ
            /// </summary>
            private readonly DuplicatePointType _duplicatePointParam;

            /// <summary>
            /// コンボボックスに表示する文言
            /// </summary>
            private string _displayWord = string.Empty;

            /// <summary>
            /// コンボボックスへの詰込に用いている重複時設定パラメータを返すプロパティ
            /// </summary>
            public DuplicatePointType DuplicatePoint
            {
                // The enum value the exporters use to choose the sort order and the duplicate
                // test.
                get { return _duplicatePointParam;}
            }

            /// <summary>
            /// コンストラクタ
            /// コンボボックスに表示する文言をここでセットする
            /// </summary>
            /// <param name="duplicatePointParam"></param>
            public DuplicatePointTypeSetter(DuplicatePointType duplicatePointParam)
            {
                // Only the caption depends on the switch; a value outside the five cases keeps the
                // empty initial caption.
                this._duplicatePointParam = duplicatePointParam;

                switch (duplicatePointParam)
                {
                    case DuplicatePointType.UseAll:
                        this._displayWord = StrongTypedStringTable.ImportCSVIntoPointCloud_Item_UseAll;
                        break;
                    case DuplicatePointType.UseLower:
                        this._displayWord = StrongTypedStringTable.ImportCSVIntoPointCloud_Item_UseLower;
                        break;
                    case DuplicatePointType.UseUpper:
                        this._displayWord = StrongTypedStringTable.ImportCSVIntoPointCloud_Item_UseUpper;
                        break;
                    case DuplicatePointType.UsePrevious:
                        this._displayWord = StrongTypedStringTable.ImportCSVIntoPointCloud_Item_UseFitst;
                        break;
                    case DuplicatePointType.UseBefore:
                        this._displayWord = StrongTypedStringTable.ImportCSVIntoPointCloud_Item_UseLast;
                        break;
                }
            }

            /// <summary>
            /// 映し出す時はこの値を使います
            /// ここではオーバーライドして表示用の文言を返す
            /// </summary>
            /// <returns>表示用の文言</returns>
            public override string ToString()
            {
                // The duplicate-point combo box shows this caption, and Export reads
                // DuplicatePoint from the selected item.
                return this._displayWord;
            }
        }

        #endregion

        #region csv setting serializer-deserializer

        /// <summary>
        /// 設定ファイルのユーザ設定ハンドラ
        /// </summary>
        [UserSettingsHandler]
        [Guid("148BA0B7-6363-4F3F-AE09-C946D8EAFE7C")]
        internal class ImportCSVSettingsHandler : UserSettingsHandlerBase
        {
            /// <summary>
            /// Passes the manager to the base class; all behaviour comes from
            /// UserSettingsHandlerBase.
            /// </summary>
            public ImportCSVSettingsHandler(IUserSettingsManager manager) : base(manager)
            {
            }

            public override ISettingsFileInfo[] GetPreviousVersionFiles()
            {
                // Offers files ending in .icsettings, the extension of ImportCSVSettings.FileName,
                // together with the localized description.
                return GetFiles("*.icsettings", StrongTypedStringTable.ImportCSVIntoPointCloud_SettingsHandlerDescription);
            }
        }
        #endregion

        #region important consts
        /// <summary>
        /// デフォルトの出力ディレクトリ　初回の立ち上げに使用されます
        /// </summary>
        private const string DefaultDestinationDirectory = "ImportCSVIntoPointCloudCmdUI_InitialDirectory";

        /// <summary>
        /// 最後に選ばれている設定名　初回の立ち上げに使用されます
        /// </summary>
        private const string LastSelectedSettingIndexSetting = "ImportCSVIntoPointCloudCmdUI_ImportSetting";

        /// <summary>
        /// 前回、LASファイルとして作成するかどうかを保存しておく　初回の立ち上げに使用されます
        /// </summary>
        private const string ExportAsLasSetting = "ImportCSVIntoPointCloudCmdUI_ImportAsLas";

        /// <summary>
        /// 前回の重複点の処理方法を保存しておく　初回の立ち上げに使用されます
        /// </summary>
        private const string ExportDuplicationWithPlanarSetting = "ImportCSVIntoPointCloudCmdUI_PlanarDuplicate";

        /// <summary>
        /// 取り込み後にUIを閉じるかどうかを保存しておく　初回の立ち上げに使用されます
        /// </summary>
        private const string CloseCommandSettings = "ImportCSVIntoPointCloudCmdUI_CloseCommand";

        /// <summary>
        /// ローカライズ対応用csvリスト出力時の区切り文字
        /// </summary>
        private static readonly string ProcessComma = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;

        /// <summary>
        /// 進捗表示の最大値
        /// </summary>
        private const int ProgressSpinnerCount = 100;

        /// <summary>
        /// 出力時ファイルの拡張子　lasファイルで出力する場合
        /// </summary>
        private const string AsLasExtension = ".las";

        /// <summary>
        /// 出力時ファイルの拡張子　yxzファイルで出力する場合
        /// </summary>
        private const string AsYxzExtension = ".yxz";
        
        #endregion

        #region fields
        /// <summary>
        /// True while code is changing the controls. The LostFocus, TextChanged,
        /// SelectedIndexChanged and DropDownClosed handlers return early while it is set.
        /// </summary>
        private bool _isUpdating;
        #endregion

        #region variable
        /// <summary>
        /// Caption of the temporary edit entry that the drop-down appends to the settings list. It
        /// is a string item, which is how the handlers tell it apart from ImportCSVSetting items.
        /// </summary>
        private readonly string _editAddTag;
        /// <summary>
        /// Null when no UIProject is open; the constructor, OnLoad, LoadUISettings and
        /// SaveUISettings all stop early in that case.
        /// </summary>
        private readonly Project _currentProject;
        private readonly IImportService _importService;
        /// <summary>
        /// The setting the user last chose. It is kept apart from the combo selection because,
        /// while the list is rebuilt, the selection can briefly be the edit entry or nothing.
        /// </summary>
        private ImportCSVSetting _selectedSetting;
        #endregion

        /// <summary>
        /// Resolves the current project before building controls. InitializeComponent runs only
        /// when a project exists, so without one the designer controls are never created.
        /// </summary>
        public ImportCSVIntoPointCloudCmdUI(ICommand command, IImportService importService) : base(command)
        {
            _editAddTag = StrongTypedStringTable.ImportCSVIntoPointCloud_SettingEdit;

            _importService = importService;

            // A current project that is not a UIProject is treated the same as no project.
            var cp = BrimetoOffice.TheOffice.CurrentProject as UIProject;
            _currentProject = cp == null ? null : (Project) cp.VceCoreProject;

            if (_currentProject == null)
                return;

            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Design mode and the no-project case skip all setup, which also keeps OnLoad away
            // from controls that were never created.
            if (DesignMode || _currentProject == null)
                return;

            // Set before the lists are filled, so the selection and text handlers fired by the
            // steps below do not treat those changes as user input.
            _isUpdating = true;

            fileBrowser1.AddFileFilter(
                StrongTypedStringTable.ImportCSVIntoPointCloud_FileFilter);

            // Items are added in enum declaration order, so a combo index equals the enum's
            // numeric value; the index saved in the project settings depends on that order.
            foreach (DuplicatePointType duplicateType in Enum.GetValues(typeof(DuplicatePointType)))
            {
                this.comboBoxDuplcatedPoint.Items.Add(
                    new DuplicatePointTypeSetter(duplicateType));
            }

            // ReloadSetting must run before LoadUISettings, which looks up the remembered setting
            // name among the items added here.
            ReloadSetting();

            LoadUISettings();

            _isUpdating = false;
        }

        internal void ToolClick(ToolClickEventArgs e)
        {
        }

        #region load and save UI

        private void LoadUISettings()
        {
            if (_currentProject == null)
                return;

            // Remembered choices are read from the project's command settings, keyed by the
            // constants of this class.
            var settings = ConstructionCommandsSettings.ProvideObject(_currentProject);

            if (settings == null)
                return;

            string lastDir = settings.GetString(DefaultDestinationDirectory, "");

            // A saved folder that no longer exists falls back to the project data folder.
            if (string.IsNullOrEmpty(lastDir) || !Directory.Exists(lastDir))
            {
                lastDir = SearchPath.ProjectDataFolder;
            }

            fileBrowser1.InitialDirectory = lastDir;

            string lastSetting = settings.GetString(LastSelectedSettingIndexSetting, "");

            // Matches by name rather than index, so the choice survives settings being added or
            // reordered; the first item with that name wins.
            if (!string.IsNullOrEmpty(lastSetting))
            {
                foreach (var item in comboBoxSetting.Items)
                {
                    var setting = item as ImportCSVSetting;

                    if (setting == null)
                        continue;

                    if (string.Equals(setting.Name, lastSetting))
                    {
                        comboBoxSetting.SelectedItem = item;
                        break;
                    }
                }
            }

            // If nothing matched, for example because the remembered setting was deleted, the
            // first item is chosen.
            if (comboBoxSetting.Items.Count > 0 && comboBoxSetting.SelectedIndex < 0)
            {
                comboBoxSetting.SelectedIndex = 0;
            }

            // Assigned directly because SelectedSettingChanged ignores the selection changes above
            // while _isUpdating is set.
            this._selectedSetting = comboBoxSetting.SelectedItem as ImportCSVSetting;

            chkCreateLas.Checked = settings.GetBoolean(ExportAsLasSetting, true);
            chkCloseOnStartUp.Checked = settings.GetBoolean(CloseCommandSettings, true);
            // The default 0 is UseAll, the first enum value added in OnLoad.
            comboBoxDuplcatedPoint.SelectedIndex = settings.GetInt32(ExportDuplicationWithPlanarSetting, 0);
        }

        /// <summary>
        /// Called only after a successful import, so the stored folder and choices are ones that
        /// have just worked.
        /// </summary>
        private void SaveUISettings()
        {
            if (_currentProject == null)
                return;

            var settings = ConstructionCommandsSettings.ProvideObject(_currentProject);

            if (settings == null)
                return;

            //出力ディレクトリの保存
            string dir = Path.GetDirectoryName(fileBrowser1.Text);
            // Only an existing folder is stored; at this point the text has already named a file
            // that was read.
            if (Directory.Exists(dir))
            {
                settings.SetString(DefaultDestinationDirectory, dir);
            }

            var selectedItem = comboBoxSetting.SelectedItem as ImportCSVSetting;
            if (selectedItem != null)
            {
                // Stores the name, which is how LoadUISettings looks the setting up again.
                settings.SetString(LastSelectedSettingIndexSetting, selectedItem.Name);
            }
            settings.SetBoolean(ExportAsLasSetting, chkCreateLas.Checked);
            settings.SetBoolean(CloseCommandSettings, chkCloseOnStartUp.Checked);
            // Stored as an int; it maps back to DuplicatePointType through the order in which
            // OnLoad added the items.
            settings.SetInt32(ExportDuplicationWithPlanarSetting, comboBoxDuplcatedPoint.SelectedIndex);
        }

        #endregion

        #region events

        private void Ok_Click(object sender, EventArgs e)
        {
            // Disabled while the export runs so a second click cannot start another one; it is
            // enabled again unless the command closes.
            Ok.Enabled = false;
           
            if (Export())
            {
                // The dialog closes only after a successful import and only when the close option
                // is checked; otherwise it stays open for another file.
                if (chkCloseOnStartUp.Checked)
                {
                    this.CloseCommand();
                    return;
                }
            }
            Ok.Enabled = true;
        }

        private void CanCencelButtonClick(object sender, EventArgs e)
        {
            CloseCommand();
        }

        private void ultraExplorerBar1_GroupCollapsing(object sender, CancelableGroupEventArgs e)
        {
            // The only group has a hidden header. Collapsing is cancelled unless the group shows
            // an expansion indicator, which keeps the fields visible.
            if (e.Group.Settings.ShowExpansionIndicator != Infragistics.Win.DefaultableBoolean.True)
            {
                e.Cancel = true;
            }
        }

        private void fileBrowser1_LostFocus(object sender, EventArgs e)
        {
            if (_isUpdating)
                return;

            // Any earlier error is cleared first, so a corrected or emptied path loses the mark.
            this._statusProvider1.SetError(fileBrowser1, "");

            string file = fileBrowser1.Text;

            if (string.IsNullOrEmpty(file))
                return;

            if (!File.Exists(file))
            {
                this._statusProvider1.SetError(fileBrowser1, StrongTypedStringTable.ImportCSVIntoPointCloud_ImportFileNotExist);
                return;
            }

            // Remembers the folder of a valid file so the next browse starts there.
            fileBrowser1.InitialDirectory = Path.GetDirectoryName(fileBrowser1.Text);
        }

        private void filBrowser1_TextChanged(object sender, EventArgs e)
        {
            // While the box has focus, the user may still be typing; checking is left to LostFocus
            // so a partial path is not flagged on every keystroke.
            if (_isUpdating || fileBrowser1.Focused)
            {
                return;
            }

            this._statusProvider1.SetError(fileBrowser1, "");

            // Unlike LostFocus, this sets no error for a missing file; it only moves the start
            // folder for an existing one.
            if (File.Exists(fileBrowser1.Text))
            {
                fileBrowser1.InitialDirectory = Path.GetDirectoryName(fileBrowser1.Text);
            }
        }

        private void comboBoxSetting_DropDown(object sender, EventArgs e)
        {
            // DropDown can fire many times; this loop keeps the edit entry from being added twice.
            foreach (var item in comboBoxSetting.Items)
            {
                var s = item as string;
                if (s != null && string.Equals(s, _editAddTag))
                {
                    return;
                }
            }
            // Appended after all settings, so it appears last in the list.
            comboBoxSetting.Items.Add(_editAddTag);
        }

        private void comboBoxSetting_DropDownClosed(object sender, EventArgs e)
        {
            if (_isUpdating)
                return;

            _isUpdating = true;

            // The edit entry is a string, so this cast is non-null only when that entry was
            // picked.
            string selectedItem = comboBoxSetting.SelectedItem as string;
            if (selectedItem != null && string.Equals(selectedItem, _editAddTag))
            {
                // Removed before the dialog opens, so the entry never stays behind as a selectable
                // setting.
                comboBoxSetting.Items.Remove(comboBoxSetting.SelectedItem);

                // The dialog starts from the current file path and the name of the current
                // setting.
                var dialog = new ImportCSVSettingDialog(fileBrowser1.Text);
                try
                {
                    dialog.SelectedSettingName = _selectedSetting.Name;

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // The dialog may have added, renamed or removed settings in the file, so
                        // the list is rebuilt from disk and the choice is restored by the name the
                        // dialog reports.
                        ReloadSetting();

                        ReSelectSetting(dialog.SelectedSettingName);

                        this._selectedSetting = comboBoxSetting.SelectedItem as ImportCSVSetting;
                    }
                    else
                    //ダイアログをキャンセルした場合はリセットして終わる
                    {
                        // On cancel, the previous setting is selected again by name; if there was
                        // none, nothing is selected.
                        ReSelectSetting(this._selectedSetting == null ? null : this._selectedSetting.Name);
                    }
                }
                finally
                {
                    dialog?.Dispose();
                }
            }
            else
            //編集以外が選択された場合は編集項目を取り除く
            {
                // Any other pick removes the edit entry, so it is only shown while the list is
                // open.
                object needRemoveItem = null;
                foreach (var item in comboBoxSetting.Items)
                {
                    var str = item as string;

                    if (str == null)
                        continue;

                    if (string.Equals(str, _editAddTag))
                    {
                        needRemoveItem = item;
                    }
                }

                if (needRemoveItem != null)
                {
                    comboBoxSetting.Items.Remove(needRemoveItem);
                }
            }

            _isUpdating = false;
        }

        private void SelectedSettingChanged(object sender, EventArgs e)
        {
            if (_isUpdating)
                return;

            // Items that are not settings, such as the edit entry, are ignored, so
            // _selectedSetting keeps the last real setting.
            var setting = comboBoxSetting.SelectedItem as ImportCSVSetting;
            if (setting != null)
                this._selectedSetting = setting;
        }

        /// <summary>
        /// Selects the item whose Name equals itemName. The loop does not stop at a match, so with
        /// duplicate names the last one is selected; a null or unknown name leaves the selection
        /// unchanged.
        /// </summary>
        private void ReSelectSetting(string itemName)
        {
            //進行リストをリロードした場合は設定選択をリセットする必要がある。
            foreach (var item in comboBoxSetting.Items)
            {
                var setting = item as ImportCSVSetting;
                if (setting == null)
                    continue;

                if (string.Equals(setting.Name, itemName))
                {
                    comboBoxSetting.SelectedItem = item;
                }
            }
        }
        #endregion

        #region public utils method
        /// <summary>
        /// データをCSVファイルから読み取ります
        /// </summary>
        /// <typeparam name="T">出力するオブジェクトの型</typeparam>
        /// <param name="path">CSVファイルのパス</param>
        /// <param name="ignoreCount">無視する行数</param>
        /// <param name="conversionFunc">変換する関数　不要ならnullを指定</param>
        /// <param name="encoding">文字コード　不要ならnullを指定</param>
        /// <returns>変換した値を列挙型で返す</returns>
        public static IEnumerable<T> GetDataFromCSV<T>(string path, int ignoreCount, Func<string[], T> conversionFunc, Encoding encoding = null)
        {
            // This is an iterator: the file is opened only when enumeration starts and closed when
            // it ends or the enumerator is disposed, as after First() in PointIsValid.
            // FileShare.Read lets other programs keep reading the file meanwhile.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var parser = new TextFieldParser(stream, encoding ?? Encoding.UTF8))
            {
                // The delimiter is the current culture's list separator, not always a comma. Where
                // it is ';', the line a,b;c gives two fields, a,b and c.
                parser.Delimiters = new[] {ImportCSVIntoPointCloudCmdUI.ProcessComma};
                parser.TextFieldType = FieldType.Delimited;
                // Quoted fields may contain the delimiter: with ',' as separator, "1,234.5" stays
                // one field. TrimWhiteSpace strips the spaces around each value before parsing.
                parser.HasFieldsEnclosedInQuotes = true;
                parser.TrimWhiteSpace = true;

                int count = 0;

                // Header records are read and discarded. With ignoreCount 2, the first two records
                // are dropped and the third is the first one converted.
                while (count < ignoreCount)
                {
                    parser.ReadFields(); //読み飛ばし

                    //読み飛ばしの途中でデータが終わった場合は空の行を変換して返す
                    if (parser.EndOfData)
                        yield return conversionFunc(new string[0]);

                    // When data ended during skipping, the converter has already been handed an
                    // empty field array, which fails every column-count check in this class.
                    count++;
                }

                while (!parser.EndOfData)
                {
                    var s = parser.ReadFields();

                    // Each record is converted only when the caller asks for the next item, so a
                    // caller can stop after the first result without parsing the rest.
                    var result = conversionFunc(s);

                    yield return result;
                }
            }
        }
        #endregion

        #region private function group

        private void ReloadSetting()
        {
            // Clearing also drops the selection; callers restore it by name afterwards.
            comboBoxSetting.Items.Clear();

            var settings = ImportCSVSettings.DeserializeSettings();

            // When the file yields no settings, the two built-in presets are shown; they are not
            // written to disk here.
            if (!settings.Settings.Any())
            {
                settings.Settings.AddRange(
                    ImportCSVSettings.GetDefaultSettings());
            }

            //設定一覧のセット
            comboBoxSetting.Items.AddRange(settings.Settings.ToArray());
        }

        /// <summary>
        /// 出力された設定の値が正しいか確認  UIの設定値を入力する為に値が正しい物か検証する。
        /// </summary>
        /// <returns>正しく設定されていればTrue。そうでない場合は、ここでメッセージを出してFalse</returns>
        private bool IsFilledValue()
        {
            //入力情報がない場合は警告
            if (_selectedSetting == null)
            {
                // Checks run in order and stop at the first failure, each one marking the
                // offending control through the status provider.
                this._statusProvider1.SetError(comboBoxSetting, StrongTypedStringTable.ImportCSVIntoPointCloud_SelectSetting);

                return false;
            }
            var file = fileBrowser1.Text;

            if (string.IsNullOrEmpty(file))
            {
                this._statusProvider1.SetError(fileBrowser1, StrongTypedStringTable.ImportCSVIntoPointCloud_SelectImportFile);

                return false;
            }

            if (!File.Exists(file))
            {
                this._statusProvider1.SetError(fileBrowser1, StrongTypedStringTable.ImportCSVIntoPointCloud_ImportFileNotExist);

                return false;
            }

            try
            {
                // Opening and at once closing the file detects one that cannot be read, such as a
                // file locked by another program, before any conversion starts.
                using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                { }
            }
            catch
            {
                this._statusProvider1.SetError(fileBrowser1, StrongTypedStringTable.ImportCSVIntoPointCloud_FileNotAccessible);
                return false;
            }

            // Only the first record after the skipped rows is tested against the chosen columns.
            bool isValid = PointIsValid(file, _selectedSetting);

            if (!isValid)
            {
                this._statusProvider1.SetError(comboBoxSetting, StrongTypedStringTable.ImportCSVIntoPointCloud_SettingNotAdjustFIle);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 出力を行う  las出力もしくはyxz出力
        /// </summary>
        /// <returns></returns>
        private bool Export()
        {
            //基本設定の確認
            if (!IsFilledValue())
                return false;

            //フィールド各種を変数に設定
            string file = fileBrowser1.Text;
            // Export reads the combo's current item, while IsFilledValue checked _selectedSetting;
            // SelectedSettingChanged keeps the two in step.
            ImportCSVSetting setting = comboBoxSetting.SelectedItem as ImportCSVSetting;
            var selectedItem = comboBoxDuplcatedPoint.SelectedItem as DuplicatePointTypeSetter;
            // When no duplicate option is selected, UseAll is used.
            DuplicatePointType param = selectedItem == null ? DuplicatePointType.UseAll : selectedItem.DuplicatePoint;

            string outputYXZFilePath;

            using (new PostWaitCursor()) //カーソルを終了時に設定する為のusingブロック
            {
                // The title is set before either exporter runs; each exporter then drives the bar
                // from 0 to 100 twice, once while reading and once while filtering.
                Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Title =
                    StrongTypedStringTable.ImportCSVIntoPointCloud_CreatingFile;

                // An unchecked LAS box selects the YXZ text output. Either exporter returns the
                // output path through the out parameter.
                if (!chkCreateLas.Checked)
                {
                    //yxzファイルの出力を試みる
                    if (!ExportYxzFileFromCSV(_currentProject, file, setting, param, out outputYXZFilePath))
                        return false;
                }
                else if (!ExportLasFileFromCSV(_currentProject, file, setting, param, out outputYXZFilePath))
                {
                    return false;
                }

                // Cleared after writing, so the bar does not keep the file-creation caption.
                Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Title = "";
            }

            //出力されていない場合は
            if (!File.Exists(outputYXZFilePath))
                return false;

            bool exportSuccess = false;

            var ctms = _currentProject.TransactionManager;

            //開始マークを設定
            _currentProject.TransactionManager.AddBeginMark(CommandGranularity.Command, base.Command.Caption);

            // The import runs inside a transaction opened after the begin mark. Commit keeps the
            // imported data, and the failure branch disposes it without committing.
            using (Brimeto.Vce.Core.TransactMethodCall tcmInput = new TransactMethodCall(ctms))
            {
                try
                {
                    // The service reads the generated file, not the original text file.
                    exportSuccess = this._importService.ImportFiles(outputYXZFilePath, false, false, false);

                    //出力に成功した場合はUI設定を保存
                    if (exportSuccess)
                    {
                        // Choices are saved only when the import succeeded, and before Commit.
                        SaveUISettings();
                        tcmInput.Commit();
                    }
                    else
                    {
                        tcmInput.Dispose();
                    }
                }
                finally
                {
                    //取り込みに失敗した場合は出力ファイルを削除
                    if (!exportSuccess)
                    {
                        // On failure, including an exception thrown by ImportFiles, the generated
                        // file is deleted. Errors from the delete are swallowed so they do not
                        // replace the original outcome.
                        if (File.Exists(outputYXZFilePath))
                        {
                            try
                            {
                                File.Delete(outputYXZFilePath);
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }

            //終了マークを設定
            _currentProject.TransactionManager.AddEndMark(CommandGranularity.Command);

            return exportSuccess;
        }

        /// <summary>
        /// 設定ファイルが点群ファイルを調整出来ているかを検証する
        /// </summary>
        /// <param name="csvfilePath">csv 点群ファイルの存在するパス</param>
        /// <param name="setting">テキストから読み取る設定</param>
        /// <returns>検証結果　最初の行が読み取れればTrue</returns>
        private static bool PointIsValid(string csvfilePath, ImportCSVSetting setting)
        {
            // The converter reports whether X, Y and Z can all be parsed from the record it is
            // given.
            Func<string[], bool> conversionFunc = delegate(string[] fields)
            {
                // Turns the largest 1-based column into a 0-based index: with X=3, Y=2, Z=4 this
                // is 3, so a record needs at least 4 fields.
                int maxColumnIndex = Math.Max(Math.Max(setting.XCloumnIndex, setting.YCloumnIndex),
                    setting.ZCloumnIndex) - 1;

                //列数が合わない場合はスキップ
                if (fields.Count() <= maxColumnIndex)
                    return false;

                double x;
                if (!ConvertStrToValue(fields[setting.XCloumnIndex - 1], out x))
                    return false;

                double y;
                if (!ConvertStrToValue(fields[setting.YCloumnIndex - 1], out y))
                    return false;

                double z;
                if (!ConvertStrToValue(fields[setting.ZCloumnIndex - 1], out z))
                    return false;

                return true;
            };

            // First() takes only the first converted record, so a bad later row does not fail
            // validation; the exporters skip such rows instead.
            return GetDataFromCSV(csvfilePath, setting.IgnoreRowCount, conversionFunc).First();
        }
        #endregion

        #region yxz exporter
        /// <summary>
        /// CSVからYXZファイルを出力する
        /// </summary>
        /// <param name="project">現在のプロジェクト</param>
        /// <param name="csvfilePath">csvファイル名又はパス</param>
        /// <param name="setting">ファイルの取り込み設定</param>
        /// <param name="param">重複点削除フラグ</param>
        /// <param name="outputYXZFile">出力したファイルのpath</param>
        /// <returns>出力できたらtrue</returns>
        private static bool ExportYxzFileFromCSV(Project project, string csvfilePath, ImportCSVSetting setting, DuplicatePointType param, out string outputYXZFile)
        {
            // Stays empty until the path is chosen below; callers use it only when true is
            // returned.
            outputYXZFile = string.Empty;

            int xColmun = setting.XCloumnIndex - 1;
            int yColmun = setting.YCloumnIndex - 1;
            int zColmun = setting.ZCloumnIndex - 1;
            // Highest 0-based field index needed; shorter rows are rejected before any index is
            // used, so no out-of-range access happens.
            int maxColumnIndex = Math.Max(Math.Max(xColmun, yColmun), zColmun);

            //出力の値を調整する
            Func<double, double> toExportValue = v => Math.Round(v, 4, MidpointRounding.AwayFromZero);

            // Rows that are too short, or that have a coordinate that cannot be parsed, become
            // Point3D.Undefined, which the Is3D check below drops. Valid values are rounded to 4
            // decimals, for example 12.345678 to 12.3457, so the duplicate tests compare rounded
            // coordinates.
            Func<string[], Point3D> conversionFunc = delegate(string[] fields)
            {
                //列数が合わない場合は無効な点を返す
                if (fields.Count() <= maxColumnIndex)
                    //ダミーポイントを返す
                    return Point3D.Undefined;

                double x;
                if (!ConvertStrToValue(fields[xColmun], out x))
                    return Point3D.Undefined;

                double y;
                if (!ConvertStrToValue(fields[yColmun], out y))
                    return Point3D.Undefined;

                double z;
                if (!ConvertStrToValue(fields[zColmun], out z))
                    return Point3D.Undefined;

                //出力の値は有効な値を指定
                return new Point3D(toExportValue(x), toExportValue(y), toExportValue(z));
            };

            //出力先のパスを決める
            outputYXZFile = CreateExportPathFromSetting(project, csvfilePath, ImportCSVIntoPointCloudCmdUI.AsYxzExtension);

            //総行数
            int lineAll = File.ReadAllLines(csvfilePath).Length;
            // Progress step. The bar advances each time the row counter passes the next multiple
            // of lineAll/100: with 250 lines the step is 2, so updates come after rows 3, 5, 7 and
            // so on, the first showing 100*3/250 = 1 percent. lineAll includes the header lines.
            int progressCounter = lineAll/ProgressSpinnerCount;
            int progressCount = 0;

            // Each entry pairs the 1-based position of the record among those read after the
            // headers, counting invalid rows too, with its point. That position is the tie-break
            // for UsePrevious and UseBefore.
            var originControl = new List<(int, Point3D)>();

            // CSVからポイント群(点番号付き)の抽出
            foreach (var x in GetDataFromCSV(csvfilePath, setting.IgnoreRowCount, conversionFunc))
            {
                progressCount++;

                //有効な点の場合に追加
                if (x.Is3D)
                {
                    originControl.Add((progressCount, x));

                    // Progress is only checked when a row produced a valid point.
                    if (progressCount > progressCounter)
                    {
                        Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.SetProgress(
                            ProgressSpinnerCount * progressCount / lineAll);
                        progressCounter += lineAll/ProgressSpinnerCount;
                    }
                }
            }

            Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.SetProgress(
                ProgressSpinnerCount);

            // The counters restart for the filtering pass, which is measured against the number of
            // valid points.
            progressCounter = originControl.Count/ProgressSpinnerCount;
            progressCount = 0;

            //重複点の排除手順がここから始まる。


            //重複判定用の比較関数　全て出力する場合は3次元、それ以外は平面で比較する
            Func<Point3D, Point3D, bool> isDuplicated = null;
            if (param == DuplicatePointType.UseAll)
                isDuplicated = (bp, p) => bp.IsDuplicate(p);
            else
                isDuplicated = (bp, p) => bp.IsDuplicate2D(p);

            // Sorting by X and then Y places points with the same plan position next to each
            // other. The third key decides which of them comes first, and the writer keeps only
            // the first point of each run.
            IEnumerable<(int, Point3D)> tempList;

            /**要素の並び方での違い　ここで決める　匿名関数で対応しなければならないので、switchに注意*/
            switch (param)
            {
                // UseUpper puts the highest Z first: (1,2,5) and (1,2,3) sort as (1,2,5), (1,2,3),
                // and the 2D test then drops (1,2,3).
                case DuplicatePointType.UseUpper: // z座標についてはDescending(降順)対応
                    tempList = originControl.OrderBy(x => x.Item2.X).ThenBy(y => y.Item2.Y)
                        .ThenByDescending(z => z.Item2.Z);
                    break;

                case DuplicatePointType.UseLower:
                    tempList = originControl.OrderBy(x => x.Item2.X).ThenBy(y => y.Item2.Y)
                        .ThenBy(z => z.Item2.Z);
                    break;

                // UsePrevious orders by record position, so the earliest row at a plan position is
                // kept.
                case DuplicatePointType.UsePrevious:
                    tempList = originControl.OrderBy(x => x.Item2.X).ThenBy(y => y.Item2.Y)
                        .ThenBy(z => z.Item1);
                    break;

                // UseBefore puts the latest row first, so the last row at a plan position is kept.
                case DuplicatePointType.UseBefore:
                    tempList = originControl.OrderBy(x => x.Item2.X).ThenBy(y => y.Item2.Y)
                        .ThenByDescending(z => z.Item1);
                    break;

                // UseAll and any other value sort Z ascending; this order is paired with the 3D
                // test chosen above.
                default:
                    tempList = originControl.OrderBy(x => x.Item2.X).ThenBy(y => y.Item2.Y)
                        .ThenBy(z => z.Item2.Z);
                    break;
            }

            //同じところの重複点に関する処理です
            lineAll = originControl.Count();
            progressCounter = lineAll / ProgressSpinnerCount;
            progressCount = 0;

            // Resets the bar to 0 before the filtering pass.
            Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.SetProgress(0);

            // Overwrites any file of the same name in the output folder.
            using (var streamWriter = new StreamWriter(outputYXZFile, false))
            {
                //比較点用に設定　判定されないように
                Point3D lastPoint = Point3D.Undefined;

                //タプルから点のみを取り出す
                foreach (var tPoint in tempList.Select(x => x.Item2))
                {
                    progressCount++;

                    // Only the previously written point is compared. This is enough because the
                    // sort has placed every point that shares a plan position next to the others.
                    if (isDuplicated(lastPoint, tPoint))
                    //重複している場合はスキップ
                        continue;
                    //ポイント情報を文字列に変換　カンマを挟む
                    string s = tPoint.Y + ProcessComma + tPoint.X + ProcessComma + tPoint.Z;

                    // Only written points become the comparison base; skipped duplicates never
                    // replace it.
                    lastPoint = tPoint; //判定用ポイントを置き換え
                    // Each line is Y, X and Z joined by the list separator. With ',' the point
                    // X=100.5, Y=200.25, Z=3 is written as 200.25,100.5,3, and number formatting
                    // follows the current culture.
                    streamWriter.Write(s + Environment.NewLine); //出力点としてストリームで書き込む

                    if (progressCount > progressCounter)
                    {
                        Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.SetProgress(
                            ProgressSpinnerCount*progressCount/lineAll);
                        progressCounter += lineAll/ProgressSpinnerCount;
                    }
                }

                Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.SetProgress(
                    ProgressSpinnerCount);

                streamWriter.Close();
            }
            // Returns true once the file has been written, whatever the number of points.
            return true;
        }
        #endregion

        #region las exporter
        /// <summary>
        /// CSVからlasファイルを出力する
        /// </summary>
        /// <param name="project">現在のプロジェクト</param>
        /// <param name="csvfilePath">csvファイル名又はパス</param>
        /// <param name="setting">ファイルの取り込み設定</param>
        /// <param name="param">重複点削除フラグ</param>
        /// <param name="outputLasFile">出力したファイルのpath</param>
        /// <returns>出力できたらtrue</returns>
        private static bool ExportLasFileFromCSV(Project project, string csvfilePath, ImportCSVSetting setting, DuplicatePointType param, out string outputLasFile)
        {
            outputLasFile = string.Empty;

            int xColmun = setting.XCloumnIndex - 1;
            int yColmun = setting.YCloumnIndex - 1;
            int zColmun = setting.ZCloumnIndex - 1;
            int maxColumnIndex = Math.Max(Math.Max(xColmun, yColmun), zColmun);

            //出力の値を調整する
            Func<double, double> toExportValue = v => Math.Round(v, 4, MidpointRounding.AwayFromZero);

            // Same rounding and column checks as the YXZ path, but a failure is signalled by an
            // all-NaN tuple, so one bad row does not abort the file.
            Func<string[], (double X, double Y, double Z)> conversionFunc = delegate(string[] fields)
            {
                //列数が合わない場合は無効な値を返す
                if (fields.Count() <= maxColumnIndex)
                    //ダミーポイントを返す
                    return (double.NaN, double.NaN, double.NaN);

                double x;
                if (!ConvertStrToValue(fields[xColmun], out x))
                    return (double.NaN, double.NaN, double.NaN);

                double y;
                if (!ConvertStrToValue(fields[yColmun], out y))
                    return (double.NaN, double.NaN, double.NaN);

                double z;
                if (!ConvertStrToValue(fields[zColmun], out z))
                    return (double.NaN, double.NaN, double.NaN);

                //出力の値は有効な値を指定
                return (toExportValue(x), toExportValue(y), toExportValue(z));
            };

            //ポイント群(点番号付き)
            var originControl = new List<(int index, PointCloudPoint3D point)>();

            // Nothing is read yet; the file is parsed when the foreach below enumerates it, after
            // the line count.
            var reader = GetDataFromCSV(csvfilePath, setting.IgnoreRowCount, conversionFunc);

            //総行数
            int lineAll = File.ReadAllLines(csvfilePath).Length;
            // Same progress stepping as the YXZ exporter: one update each time the row counter
            // passes the next multiple of lineAll/100.
            int progressCounter = lineAll/ProgressSpinnerCount;

            int progressCount = 0;

            foreach ((double X, double Y, double Z) in reader)
            {
                progressCount++;

                //有効な値の場合に追加
                if (!double.IsNaN(X))
                {
                    // The converter sets all three values to NaN together, so testing X alone
                    // finds failed rows. The last three constructor arguments are fixed at 0.
                    originControl.Add((progressCount, new PointCloudPoint3D(X, Y, Z, 0, 0, 0)));

                    if (progressCount > progressCounter)
                    {
                        Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.SetProgress(
                            ProgressSpinnerCount * progressCount / lineAll);
                        progressCounter += lineAll/ProgressSpinnerCount;
                    }
                }
            }

            Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.SetProgress(
                ProgressSpinnerCount);

            // A file with no valid rows produces no LAS file, and Export stops with false.
            if (originControl.Count == 0)
            {
                return false;
            }

            // Created here but only opened further down, once the point count and bounds are
            // known.
            var lasWriter = new ExporterLasMatching();

            //重複判定用の比較関数　全て出力する場合は3次元、それ以外は平面で比較する
            Func<PointCloudPoint3D, PointCloudPoint3D, bool> isDuplicated = null;
            // Exact equality of rounded coordinates: UseAll compares X, Y and Z, and every other
            // mode compares only X and Y.
            if (param == DuplicatePointType.UseAll)
                isDuplicated = (bp, p) => bp.X == p.X && bp.Y == p.Y && bp.Z == p.Z;
            else
                isDuplicated = (bp, p) => bp.X == p.X && bp.Y == p.Y;

            IEnumerable<(int, PointCloudPoint3D)> tempList;
            /**要素の並び方での違い　ここで決める　匿名関数で対応しなければならないので、switchに注意*/
            switch (param)
            {
                // Same orderings as in the YXZ exporter; the first point of each run of duplicates
                // is the one written.
                case DuplicatePointType.UseUpper: // z座標についてはDescending(降順)対応
                    tempList = originControl.OrderBy(x => x.Item2.X).ThenBy(y => y.Item2.Y)
                        .ThenByDescending(z => z.Item2.Z);
                    break;

                case DuplicatePointType.UseLower:
                    tempList = originControl.OrderBy(x => x.Item2.X).ThenBy(y => y.Item2.Y)
                        .ThenBy(z => z.Item2.Z);
                    break;

                case DuplicatePointType.UsePrevious:
                    tempList = originControl.OrderBy(x => x.Item2.X).ThenBy(y => y.Item2.Y)
                        .ThenBy(z => z.Item1);
                    break;

                case DuplicatePointType.UseBefore:
                    tempList = originControl.OrderBy(x => x.Item2.X).ThenBy(y => y.Item2.Y)
                        .ThenByDescending(z => z.Item1);
                    break;

                // With UseAll, (1,2,5), (1,2,3), (1,2,5) sort as (1,2,3), (1,2,5), (1,2,5), and
                // the 3D test writes only the first two.
                default:
                    tempList = originControl.OrderBy(x => x.Item2.X).ThenBy(y => y.Item2.Y)
                        .ThenBy(z => z.Item2.Z);
                    break;
            }


            var exportPointList = new List<PointCloudPoint3D>();

            // The bounds start at the opposite extremes, so the first written point sets all six.
            double maxX = double.MinValue;
            double minX = double.MaxValue;
            double maxY = double.MinValue;
            double minY = double.MaxValue;
            double maxZ = double.MinValue;
            double minZ = double.MaxValue;

            //比較点用に設定　判定されないように
            var lastPoint = new PointCloudPoint3D(double.NaN, double.NaN, double.NaN, 0, 0, 0);

            // The counters restart for the filtering pass, measured against the number of valid
            // points.
            lineAll = originControl.Count;
            progressCounter = lineAll / ProgressSpinnerCount;
            progressCount = 0;

            Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.SetProgress(0);

            //タプルから点のみを取り出す
            foreach (var item in tempList.Select(x => x.Item2))
            {
                progressCount++;

                // lastPoint starts as NaN, and NaN equals nothing, so the first point is always
                // written.
                if (isDuplicated(lastPoint, item))
                //重複している場合はスキップ
                    continue;

                // Only written points enter the list and the bounds.
                exportPointList.Add(item);

                if (item.X > maxX)
                    maxX = item.X;

                if (item.X < minX)
                    minX = item.X;

                if (item.Y > maxY)
                    maxY = item.Y;

                if (item.Y < minY)
                    minY = item.Y;

                if (item.Z > maxZ)
                    maxZ = item.Z;

                if (item.Z < minZ)
                    minZ = item.Z;

                if (progressCount > progressCounter)
                {
                    Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.SetProgress(
                        ProgressSpinnerCount*progressCount/lineAll);
                    progressCounter += lineAll/ProgressSpinnerCount;
                }

                lastPoint = item; //判定用ポイントを置き換え
            }

            Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.SetProgress(
                ProgressSpinnerCount);

            // The project's coordinate system definition is passed into the LAS file header.
            var embedCoordinateSystem =
                CSDContainer.ProvideCSDContainer(project)
                    .CSD;

            // 範囲の整数化
            var pointNum = (uint) exportPointList.Count();
            // Bounds are widened to whole units: a minimum X of 10.3 becomes 10 and a maximum of
            // 12.1 becomes 13, so every point lies inside the header range.
            var minPoint = new Point3D(Math.Floor(minX), Math.Floor(minY), Math.Floor(minZ));
            var maxPoint = new Point3D(Math.Ceiling(maxX), Math.Ceiling(maxY), Math.Ceiling(maxZ));

            outputLasFile = CreateExportPathFromSetting(project, csvfilePath, AsLasExtension);
            // The writer is opened with the final count and bounds, so all filtering must be
            // finished before this call. The points are added after opening, and the file is
            // closed last.
            lasWriter.OpenFile(outputLasFile, pointNum, minPoint, maxPoint, embedCoordinateSystem);

            lasWriter.AddPoints(exportPointList);

            lasWriter.CloseFile();
            return true;
        }
        #endregion

        #region static utils for converter

        /// <summary>
        /// 文字を変換してdoubleの値を返す共通関数
        /// </summary>
        /// <param name="text">変換する文字</param>
        /// <param name="d">doubleで返す</param>
        /// <returns>変換できたら</returns>
        static bool ConvertStrToValue(string text, out double d)
        {
            // Removes commas, parentheses, semicolons and asterisks before parsing with the
            // current culture. Where '.' is the decimal separator, "(1,234.5)" parses as 1234.5;
            // text that still cannot be parsed returns false with d set to 0.
            return double.TryParse(System.Text.RegularExpressions.Regex.Replace(text, "[,();****]", ""), out d);
        }

        /// <summary>
        /// 出力先のパスを得る
        /// 出力先はプロジェクトフォルダか
        /// windowsのtmpフォルダとなる
        /// </summary>
        /// <param name="currentProject">現在のプロジェクト</param>
        /// <returns>出力先の絶対パス</returns>
        static string GetProjectFolder(Project currentProject)
        {
            // Output goes to the project data folder when the project uses one, and otherwise to
            // the temporary directory; either folder is created if it is missing.
            string outputFolder = string.Empty;

            if (currentProject.UsingProjectFolder)
            {
                outputFolder = SearchPath.ProjectDataFolder;
            }

            if (string.IsNullOrEmpty(outputFolder))
            {
                outputFolder = TemporalDirectory.Path;
            }

            if (!Directory.Exists(outputFolder))
            {
                Directory.CreateDirectory(outputFolder);
            }

            return outputFolder;
        }

        /// <summary>
        /// 出力先のパスを得る
        /// </summary>
        /// <param name="currentProject">現在のプロジェクト</param>
        /// <param name="pointFilePath">大本の点ファイル</param>
        /// <param name="exportoption">出力オプション拡張子 .yxz or .las</param>
        /// <returns></returns>
        private static string CreateExportPathFromSetting(Project currentProject, string pointFilePath, string exportoption)
        {
            // Only the source's file name is kept and its extension replaced, so survey.csv
            // becomes survey.las or survey.yxz in the folder returned by GetProjectFolder.
            var outputFile = Path.ChangeExtension(Path.GetFileName(pointFilePath), exportoption);
            return Path.Combine(GetProjectFolder(currentProject), outputFile);
        }

        #endregion
    }
}
