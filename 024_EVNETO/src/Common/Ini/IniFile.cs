/*
 * Reads and writes INI-format settings files through the Win32 private-profile functions, and
 * builds two settings stores on top of them. IniFile wraps one file path, and each getter and
 * setter makes its own kernel call, so nothing is cached and every read sees the file as it is at
 * that moment. A failed write blocks on a Retry/Cancel dialog. UserIO sends every call through one
 * static IniFile for User.ini in the property folder. ProfileIO keeps a static IniFile for the
 * current profile file, and its nested item classes read and write it through properties tied to
 * fixed section and key names, so the last ProfileIO constructed decides which file every item
 * object uses.
 */
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

// Missing XML comment for publicly visible type or member
#pragma warning disable CS1591

namespace EVNETO.Common.Ini
{
    /// <summary>
    /// Holds only the file path, and the profile functions resolve a path that is not fully
    /// qualified against the Windows directory, not the working directory.
    /// </summary>
    public class IniFile
    {
        /// <summary>
        /// Declared with the default CharSet, so the ANSI form is bound and strings are marshalled
        /// through the system code page; the StringBuilder capacity is what limits how many
        /// characters the call may write.
        /// </summary>
        [DllImport("KERNEL32.DLL")]
        public static extern uint
            GetPrivateProfileString(
            string lpAppName,		// セクション名
            string lpKeyName,		// キー名
            string lpDefault,		// 初期値
            StringBuilder lpReturnedString,	// 格納バッファ
            uint nSize,				// バッファサイズ
            string lpFileName		// INIファイル名
            );

        /// <summary>
        /// The same function, bound to its ANSI entry point with a byte buffer so the embedded null
        /// separators in list results survive; GetKeyList and GetSectionList need this because a
        /// StringBuilder would stop at the first null.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringA")]
        public static extern uint
            GetPrivateProfileStringByByteArray(
            string lpAppName,		// セクション名
            string lpKeyName,		// キー名
            string lpDefault,		// 初期値
            byte[] lpReturnedString,	// 格納バッファ
            uint nSize,				// バッファサイズ
            string lpFileName		// INIファイル名
            );

        /// <summary>
        /// Returns the key's value parsed as an integer, or nDefault when the section or key is
        /// absent.
        /// </summary>
        [DllImport("KERNEL32.DLL")]
        public static extern uint
            GetPrivateProfileInt(
            string lpAppName,		// セクション名
            string lpKeyName,		// キー名
            int nDefault,			// 初期値
            string lpFileName		// INIファイル名
            );

        /// <summary>
        /// Returns nonzero on success; a null value deletes the key and a null key deletes the
        /// whole section, which DeleteKey and DeleteSection rely on, and a key not yet in the
        /// section is added at the section's end.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString")]
        static extern int WritePrivateProfileString(string lpApplicationName,
            string lpKeyName, string lpstring, string lpFileName);

        /// <summary>
        /// Used as nSize for every read: characters for the string GetValue, bytes for the list
        /// reads; results longer than this come back truncated.
        /// </summary>
        private const int stringBuffer = 65535;
        private string filePath;
        public IniFile(string filePath)
        {
            this.filePath = filePath;
        }

        /// <summary>
        /// ini file から String を取得
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public string GetValue(string section, string key, string defaultValue)
        {

            StringBuilder sb = new StringBuilder(stringBuffer);
            // The copied-character count in r is not needed because the builder ends at the
            // written terminator; a missing key yields defaultValue copied into the buffer.
            uint r = GetPrivateProfileString(section, key, defaultValue, sb, Convert.ToUInt32(sb.Capacity), filePath);
            return sb.ToString();

        }

        public int GetValue(string section, string key, int defaultValue)
        {
            // The unsigned result is cast straight to int.
            return (int)GetPrivateProfileInt(section, key, defaultValue, filePath);
        }

        public double GetValue(string section, string key, double defaultValue)
        {
            double result = 0;
            // Reading with an empty default makes a missing key and unparsable text both fail
            // TryParse and fall back to defaultValue: no key or "abc" returns defaultValue, while
            // "1.5" gives 1.5 under a culture that uses a point separator, since TryParse uses the
            // current culture.
            string strValue = GetValue(section, key, "");
            if (!double.TryParse(strValue, out result))
            {
                result = defaultValue;
            }
            return result;
        }


        /// <summary>
        /// ini file へ String を書き込み
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="val"></param>
        public void SetValue(string section, string key, string val)
        {
            // Loops until the call returns 1; on any other result the user chooses Retry to write
            // again or Cancel, after which the method returns without raising anything, so the
            // caller is not told the value was not written.
            while (WritePrivateProfileString(section, key, val, filePath) != 1)
            {
                DialogResult res = MessageBox.Show(string.Format("Iniファイルへの登録に失敗しました。\n{0}を開いている場合閉じて下さい。", filePath), "", MessageBoxButtons.RetryCancel);
                if (res == DialogResult.Cancel)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// ini file へ 整数を書き込み。
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="val"></param>
        public void SetValue(string section, string key, int val)
        {
            // Stored as plain decimal text, the form GetPrivateProfileInt reads back.
            SetValue(section, key, val.ToString());
        }

        /// <summary>
        /// ini file へ 実数を書き込み。
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="val"></param>
        public void SetValue(string section, string key, double val)
        {
            // Formatted with the current culture, the same culture the double GetValue parses
            // with, so the value round-trips only while that culture stays the same.
            SetValue(section, key, val.ToString());
        }

        /// <summary>
        /// セクション内の全キーを列挙する
        /// </summary>
        /// <param name="section">列挙する事でしたいセクション</param>
        /// <returns>指定したセクション内のキー名</returns>
        public IEnumerable<string> GetKeyList(string section)
        {
            // As an iterator, the body runs only when enumeration starts, and each new enumeration
            // calls the API again; the whole list is read in that one call before the first name
            // is yielded.
            var temp = new byte[stringBuffer];
            // With a null key name the call fills the buffer with every key name in the section,
            // each ended by a null and the list by a second null, and returns the length without
            // that final null.
            uint resultLength = GetPrivateProfileStringByByteArray(section, null, "", temp, (uint)temp.Length, filePath);
            // An empty or missing section returns 0, so nothing is yielded.
            if (resultLength > 0)
            {
                // Example: keys A and B give the bytes A\0B\0\0 and a return of 4; decoding 3
                // bytes with code page 932 gives A\0B, which splits into A and B, and any empty
                // pieces are skipped below.
                string[] lines = Encoding.GetEncoding(932).GetString(temp, 0, (int)resultLength - 1).Split('\0');
                foreach (var item in lines)
                {
                    if (item.Length > 0)
                        yield return item;
                }
            }
        }

        /// <summary>
        /// セクション一覧を列挙する
        /// </summary>
        /// <returns>セクション名</returns>
        public IEnumerable<string> GetSectionList()
        {
            var temp = new byte[stringBuffer];
            // A null section name asks for every section name in the file, in the same
            // null-separated layout as the key list.
            uint resultLength = GetPrivateProfileStringByByteArray(null, null, "", temp, (uint)temp.Length, filePath);
            if (resultLength > 0)
            {
                string[] lines = Encoding.GetEncoding(932).GetString(temp, 0, (int)resultLength - 1).Split('\0');
                foreach (var item in lines)
                {
                    if (item.Length > 0)
                        yield return item;
                }
            }
        }
        public void DeleteKey(string section, string key)
        {
            // A null value removes only this key; failure handling is the same Retry/Cancel loop
            // as SetValue.
            while (WritePrivateProfileString(section, key, null, filePath) != 1)
            {
                DialogResult res = MessageBox.Show(string.Format("Iniファイルへの登録に失敗しました。\n{0}を開いている場合閉じて下さい。", filePath), "", MessageBoxButtons.RetryCancel);
                if (res == DialogResult.Cancel)
                {
                    return;
                }
            }
        }
        public void DeleteSection(string section)
        {
            // A null key and value remove the section header together with all its keys.
            while (WritePrivateProfileString(section, null, null, filePath) != 1)
            {
                DialogResult res = MessageBox.Show(string.Format("Iniファイルへの登録に失敗しました。\n{0}を開いている場合閉じて下さい。", filePath), "", MessageBoxButtons.RetryCancel);
                if (res == DialogResult.Cancel)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// セクションの指定したキーをバックアップ取しながら、
        /// そのキーを別名やキー変更に対応した仕様を定義
        /// 仕様名が異なる場合で使っている可能性あるかもしれないので、
        /// その場合は新しいキー先にバックアップした値をつなぐ(強制的に上書き)
        /// </summary>
        /// <param name="section"></param>
        /// <param name="oldKey"></param>
        /// <param name="newKey"></param>
        /// <param name="newValue"></param>
        public void UpdateKeyValue(string section, string oldKey, string newKey, string? newValue = null)
        {
            // Holds the keys that come after oldKey, with their values, so they can be moved
            // behind newKey.
            var existKeyValues = new Dictionary<string, string>();
            bool hit = false;
            // GetKeyList reads the full key list in one call before yielding, so the writes and
            // deletes inside the loop do not change which keys are visited.
            foreach (var key in GetKeyList(section))
            {
                if (key == oldKey)
                {
                    // 新しく記載再更新したキー先に書換え
                    SetValue(section, newKey, newValue ?? GetValue(section, key, ""));
                    //古いのを消す
                    DeleteKey(section, oldKey);
                    // Keys seen before oldKey are left where they are; only those after it are
                    // collected.
                    hit = true;
                }
                else
                {
                    if (hit)
                    {
                        // Read after the rename, so if newKey itself comes after oldKey it is
                        // collected with its new value.
                        existKeyValues.Add(key, GetValue(section, key, ""));
                    }
                }
            }
            // Deleting and rewriting each later key appends it at the section's end, which puts
            // newKey back in oldKey's place: K1, old, K2 becomes K1, K2, new after the rename and
            // K1, new, K2 after this loop. When oldKey is absent the section is left unchanged.
            if (hit)
            {
                foreach (var keyValue in existKeyValues)
                {
                    DeleteKey(section, keyValue.Key);
                    SetValue(section, keyValue.Key, keyValue.Value);
                }
            }
        }

    }
    /// <summary>
    /// Every instance shares the static ini and reloadFlag, so a write made through one instance
    /// makes all instances reopen the file on their next call.
    /// </summary>
    internal class UserIO
    {
        private static IniFile ini;
        /// <summary>
        /// Set after each write; no method of this class sets it back to false, so once set, every
        /// later Reload builds a new IniFile for the same path.
        /// </summary>
        private static bool reloadFlag;

        private const string SectionConfigSwitch = "ConfigSwitch";
        private const string SectionEasyEVNETOPalette = "EasyEVNETOPalette";
        private const string SectionProjectWizard = "ProjectWizard";
        private const string FormTableDivideSettings = "FormTableDivideSettings";

        /// <summary>
        /// Builds the IniFile on first use; callers ignore the return value and use the static
        /// field it has just updated.
        /// </summary>
        private IniFile Reload()
        {
            if (reloadFlag || ini == null)
                ini = new IniFile(Path.Combine(AppConstants.Paths.Property, "User.ini"));
            return ini;
        }

        public string GetValue(string section, string key, string defaultValue = "")
        {
            Reload();
            // Each read goes straight to the file, so a change made by another process is seen at
            // once.
            return ini.GetValue(section, key, defaultValue);
        }
        public int GetIntValue(string section, string key, int defaultValue)
        {
            Reload();
            return ini.GetValue(section, key, defaultValue);
        }
        public double GetDoubleValue(string section, string key, double defaultValue)
        {
            Reload();
            return ini.GetValue(section, key, defaultValue);
        }
        public string GetConfigSwitchValue(string key, string defaultValue)
        {
            return GetValue(SectionConfigSwitch, key, defaultValue);
        }
        public int GetConfigSwitchIntValue(string key, int defaultValue)
        {
            return GetIntValue(SectionConfigSwitch, key, defaultValue);
        }
        public string GetFormTableDivideSettingsValue(string key, string defaultValue)
        {
            return GetValue(FormTableDivideSettings, key, defaultValue);
        }
        public int GetFormTableDivideSettingsIntValue(string key, int defaultValue)
        {
            return GetIntValue(FormTableDivideSettings, key, defaultValue);
        }
        /// <summary>
        /// The value parameter is the default returned when the key is missing.
        /// </summary>
        public int GetEasyEVNETOPaletteIntValue(string key, int value)
        {
            return GetIntValue(SectionEasyEVNETOPalette, key, value);
        }
        public int GetProjectWizardIntValue(string key, int value)
        {
            return GetIntValue(SectionProjectWizard, key, value);
        }

        public IEnumerable<string> GetSectionList()
        {
            Reload();
            return ini.GetSectionList();
        }

        public IEnumerable<string> GetKeyList(string section)
        {
            Reload();
            return ini.GetKeyList(section);
        }

        public void SetValue(string section, string key, string value)
        {
            Reload();
            ini.SetValue(section, key, value);
            // Set after the call even when the user cancelled the retry dialog and nothing was
            // written.
            reloadFlag = true;
        }
        public void SetIntValue(string section, string key, int value)
        {
            Reload();
            ini.SetValue(section, key, value);
            reloadFlag = true;
        }
        public void SetDoubleValue(string section, string key, double value)
        {
            Reload();
            ini.SetValue(section, key, value);
            reloadFlag = true;
        }
        public void SetConfigSwitchValue(string key, string value)
        {
            SetValue(SectionConfigSwitch, key, value);
        }
        public void SetConfigSwitchIntValue(string key, int value)
        {
            SetIntValue(SectionConfigSwitch, key, value);
        }
        public void SetEasyEVNETOPaletteIntValue(string key, int value)
        {
            SetIntValue(SectionEasyEVNETOPalette, key, value);
        }
        public void SetProjectWizardIntValue(string key, int value)
        {
            SetIntValue(SectionProjectWizard, key, value);
        }

        /// <summary>
        /// Renames a key inside User.ini with the same ordering rules as IniFile.UpdateKeyValue.
        /// </summary>
        public void UpdateKeyValue(string section, string oldKey, string newKey, string? newValue = null)
        {
            Reload();
            ini.UpdateKeyValue(section, oldKey, newKey, newValue);
            reloadFlag = true;
        }

        public void DeleteKey(string section, string key)
        {
            Reload();
            ini.DeleteKey(section, key);
            reloadFlag = true;
        }

        public void DeleteSection(string section)
        {
            Reload();
            ini.DeleteSection(section);
            reloadFlag = true;
        }
    }
    /// <summary>
    /// IJECADの各種設定ファイル(.sys)のアクセスモジュール
    /// </summary>
    internal class ProfileIO
    {
        /// <summary>
        /// Static, so every ProfileIO instance and every nested item object reads and writes
        /// whichever file the most recent constructor chose; the nested classes reach it directly
        /// because they are nested in ProfileIO.
        /// </summary>
        protected static IniFile SysIni;

        public PathItem pathItem;
        public FormItem formItem;
        public PrefixItem prefixItem;
        public ZuwakuItem zuwakuItem;

        public ProfileIO(string? path = null)
        {
            // A null or empty path selects the file of the profile named by the ProfileCurrent
            // application setting.
            if (string.IsNullOrEmpty(path))
            {
                SysIni = new IniFile(FileUtility.ProfilePath(Properties.Settings.Default.ProfileCurrent));
            }
            else
            {
                SysIni = new IniFile(path);
            }

            // The item objects hold no state of their own; each property get or set is a separate
            // read or write of the file.
            pathItem = new PathItem();
            formItem = new FormItem();
            prefixItem = new PrefixItem();
            zuwakuItem = new ZuwakuItem();

        }

        #region PathItem Item ==========================================
        /// <summary>
        /// DBパス情報
        /// </summary>
        internal class PathItem
        {
            private const string Section = "Path";

            public string MasterDB
            {
                // When the key is missing, the path comes from SystemManager at the moment of the
                // read, not from the file.
                get { return SysIni.GetValue(Section, "Master", SystemManager.Instance.MasterDBPath); }
                set { SysIni.SetValue(Section, "Master", value); }
            }
            public string CatalogDB
            {
                get { return SysIni.GetValue(Section, "Catalog", SystemManager.Instance.CatalogDBPath); }
                set { SysIni.SetValue(Section, "Catalog", value); }
            }
            public string Setten
            {
                get { return SysIni.GetValue(Section, "Setten", string.Empty); }
                set { SysIni.SetValue(Section, "Setten", value); }
            }
            public string Zuwaku
            {
                get { return SysIni.GetValue(Section, "Zuwaku", string.Empty); }
                set { SysIni.SetValue(Section, "Zuwaku", value); }
            }
            public string Symbol
            {
                get { return SysIni.GetValue(Section, "Symbol", string.Empty); }
                set { SysIni.SetValue(Section, "Symbol", value); }
            }
            public string Pattern
            {
                get { return SysIni.GetValue(Section, "Pattern", string.Empty); }
                set { SysIni.SetValue(Section, "Pattern", value); }
            }
            public string SpecDB
            {
                // A missing key falls back to this fixed file under the public documents folder.
                get { return SysIni.GetValue(Section, "Spec", "C:\\Users\\Public\\Documents\\IJCAD Electrical\\EVNETO_SpecHolder.sqlite3"); }
                set { SysIni.SetValue(Section, "Spec", value); }
            }
        }
        #endregion PathItem Item ==========================================

        #region FormItem Item ==========================================
        /// <summary>
        /// 書式情報
        /// </summary>
        internal class FormItem
        {
            /// <summary>
            /// The same key names as PrefixItem but under the Form section, so the two classes
            /// never share a value.
            /// </summary>
            private const string Section = "Form";

            public string Buhin
            {
                get { return SysIni.GetValue(Section, "Buhin", string.Empty); }
                set { SysIni.SetValue(Section, "Buhin", value); }
            }

            public string BuhinShukei
            {
                get { return SysIni.GetValue(Section, "BuhinShukei", string.Empty); }
                set { SysIni.SetValue(Section, "BuhinShukei", value); }
            }

            public string NetList
            {
                get { return SysIni.GetValue(Section, "NetList", string.Empty); }
                set { SysIni.SetValue(Section, "NetList", value); }
            }

            public string Tanshidai
            {
                get { return SysIni.GetValue(Section, "Tanshidai", string.Empty); }
                set { SysIni.SetValue(Section, "Tanshidai", value); }
            }

            public string Mokuji
            {
                get { return SysIni.GetValue(Section, "Mokuji", string.Empty); }
                set { SysIni.SetValue(Section, "Mokuji", value); }
            }

            public string DeviceList
            {
                get { return SysIni.GetValue(Section, "DeviceList", string.Empty); }
                set { SysIni.SetValue(Section, "DeviceList", value); }
            }

            public string CableList
            {
                get { return SysIni.GetValue(Section, "CableList", string.Empty); }
                set { SysIni.SetValue(Section, "CableList", value); }
            }

        }
        #endregion FormItem Item ==========================================

        #region PrefixItem Item ==========================================
        /// <summary>
        /// 接頭記号情報
        /// </summary>
        internal class PrefixItem
        {
            private const string Section = "Prefix";

            public string Zuwaku
            {
                get { return SysIni.GetValue(Section, "Zuwaku", string.Empty); }
                set { SysIni.SetValue(Section, "Zuwaku", value); }
            }

            public string Buhin
            {
                get { return SysIni.GetValue(Section, "Buhin", string.Empty); }
                set { SysIni.SetValue(Section, "Buhin", value); }
            }

            public string BuhinShukei
            {
                get { return SysIni.GetValue(Section, "BuhinShukei", string.Empty); }
                set { SysIni.SetValue(Section, "BuhinShukei", value); }
            }

            public string NetList
            {
                get { return SysIni.GetValue(Section, "NetList", string.Empty); }
                set { SysIni.SetValue(Section, "NetList", value); }
            }

            public string Mokuji
            {
                get { return SysIni.GetValue(Section, "Mokuji", string.Empty); }
                set { SysIni.SetValue(Section, "Mokuji", value); }
            }

            public string Tanshidai
            {
                get { return SysIni.GetValue(Section, "Tanshidai", string.Empty); }
                set { SysIni.SetValue(Section, "Tanshidai", value); }
            }

            public string Setten
            {
                get { return SysIni.GetValue(Section, "Setten", string.Empty); }
                set { SysIni.SetValue(Section, "Setten", value); }
            }

            public string DeviceList
            {
                get { return SysIni.GetValue(Section, "DeviceList", string.Empty); }
                set { SysIni.SetValue(Section, "DeviceList", value); }
            }

            public string CableList
            {
                get { return SysIni.GetValue(Section, "CableList", string.Empty); }
                set { SysIni.SetValue(Section, "CableList", value); }
            }
        }
        #endregion PrefixItem Item ==========================================

        #region ZuwakuItem Item ==========================================
        /// <summary>
        /// 図枠情報
        /// </summary>
        internal class ZuwakuItem
        {
            /// <summary>
            /// The frame list is stored under the PageSize section with numbered keys.
            /// </summary>
            private const string Section = "PageSize";

            public IEnumerable<string> Zuwaku
            {
                get
                {
                    var keys = SysIni.GetKeyList(Section);
                    // Lazy: the key list and each value are read only when the sequence is
                    // enumerated, in the order the keys appear in the file.
                    return keys.Select(key => SysIni.GetValue(Section, key, string.Empty));
                }
                set
                {
                    // value is read in full before the section is deleted, so a lazy sequence
                    // over this same section, such as this getter, keeps its entries.
                    var values = value.ToList();
                    // The section is removed first so keys left over from a longer earlier list do
                    // not survive.
                    SysIni.DeleteSection(Section);
                    // Keys are renumbered from 1, so a three-item list always ends up under keys
                    // 1, 2 and 3 whatever the old key names were.
                    int idx = 1;
                    foreach (var val in values)
                    {
                        var vals = val.Split(',');
                        // Only the first three comma fields are kept, so A3,420,297,x is stored as
                        // A3,420,297; a value with fewer than three fields makes the indexing
                        // throw after the section has already been deleted.
                        var v = $"{vals[0]},{vals[1]},{vals[2]}";
                        SysIni.SetValue(Section, idx.ToString(), v);
                        idx++;
                    }
                }
            }
        }
        #endregion ZuwakuItem Item ==========================================
    }
}
