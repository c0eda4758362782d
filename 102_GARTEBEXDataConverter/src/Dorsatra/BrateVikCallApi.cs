/*
 * Wraps the BrateVikCallLib calls for the CYRAREX⇔TOWISE link in one object per caller. The
 * constructor prepares a per-process working folder under the system temp path and seeds it from a
 * shared settings file. It then fills the AccessInitInfo that every later call passes to
 * AccessStart. Each public operation reads IsAvailable, opens an access handle, makes one library
 * call that writes its error code into m_LastError, and closes the handle in a finally block. A
 * successful file selection copies the per-process settings file back to the temp root, so the
 * next instance starts from it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace GARTEBEX.Data.Converter.Dorsatra
{
    public class BrateVikCallApi : IDisposable
    {
        /// <summary>
        /// Connection settings handed to every AccessStart call. They are built by m_Initialize in
        /// the constructor and replaced by a fresh default instance in Dispose.
        /// </summary>
        BrateVikCallLib.AccessInitInfo m_AccessSettings = new BrateVikCallLib.AccessInitInfo();
        /// <summary>
        /// Error code from the most recent library call, including each IsAvailable read. Zero
        /// means no error, and GetLastErrorMessage relies on that.
        /// </summary>
        uint m_LastError = 0;

        //排他処理用
        private const string RELAY_SETTING_NAME = "CYRAREX⇔TOWISE連携";
        private const uint   RELAY_MSG_COPYDATA = 234u;

        // 連携用リレーウインドウのクラス名プレフィックス
        private const string RELAY_WND_NAME_PREFIX       = "$BrateVikCall_RelayWnd";

        // 起動待ちイベント名プレフィックス
        private const string WAIT_EVENT_NAME_PREFIX      = "$BrateVikCall_WaitEvent";

        // 接続用ディレクトリ名プレフィックス
        private const string TMP_CONNECT_DIR_NAME_PREFIX = "$BrateVikCall_ConnectDir";

        // 接続情報ファイル名
        private const string TMP_CONNECT_INFO_INIFILE_NAME = "$CYRAREX_BrateVikCall_ConnectInfo.ini";

        // ファイル選択条件ファイル名
        private const string TMP_FILE_SEL_JKN_INIFILE_NAME = "$CYRAREX_BrateVikCall_FileSelJkn.ini";

        /// <summary>
        /// Shared settings file directly under the temp folder. A new per-process copy is seeded
        /// from it, and a successful SelectOpenFiles writes back to it.
        /// </summary>
        private string m_BinderIniFilePath = string.Empty;

        /// <summary>
        /// Static, so the stale-folder cleanup in m_Initialize runs at most once per process, for
        /// the first instance constructed rather than for every instance.
        /// </summary>
        private static bool m_IsExit = false;

        private static string TmpPath
        {
            get { return Path.GetTempPath(); }
        }

        /// <summary>
        /// Names are built from the process name and id, so each process of the same program gets
        /// its own window class name, wait event and folder. Example: process Foo with id 1234 gets
        /// the folder &lt;temp&gt;/$BrateVikCall_RelayWnd_Foo/1234 and the window class
        /// $BrateVikCall_RelayWnd_Foo_1234.
        /// </summary>
        private void m_Initialize()
        {
            var prc = Process.GetCurrentProcess();

            //プロセス名取得
            var nam = prc.ProcessName;

            var acDir = Path.Combine(TmpPath, $"{RELAY_WND_NAME_PREFIX}_{nam}");

            m_BinderIniFilePath = Path.Combine(TmpPath, TMP_CONNECT_DIR_NAME_PREFIX);

            // 同名プロセスが自分だけなら使われていないアクセスディレクトリは削除
            if (!m_IsExit)
            {
                m_IsExit = true;
                // The folder shared by all processes of this name holds their per-id subfolders.
                // It is removed only when no other process with the same name is running. A folder
                // still in use makes Delete throw, and that exception is swallowed.
                if (System.Diagnostics.Process.GetProcessesByName(nam).Length == 1)
                {
                    try
                    {
                        if (Directory.Exists(acDir))
                            Directory.Delete(acDir, true);
                    }
                    catch
                    {
                    } //フォルダが使われている時は削除できない
                }
            }

            var wName = $"{RELAY_WND_NAME_PREFIX}_{nam}_{prc.Id.ToString()}";

            var wEvent = $"{WAIT_EVENT_NAME_PREFIX}_{nam}_{prc.Id.ToString()}";

            //プロセス毎のテンポラリディレクトリ
            var DtPath = Path.Combine(acDir,prc.Id.ToString());

            // CreateDirectory also creates acDir if it was just deleted or never existed, and does
            // nothing if the folder is already present.
            Directory.CreateDirectory(DtPath);

            var IniFilePath = Path.Combine(DtPath, TMP_CONNECT_DIR_NAME_PREFIX);

            // TEMP直下のファイルをコピーして使用する
            if (! File.Exists(IniFilePath))
            {
                // An existing per-process file is kept. Otherwise the shared file is copied in if
                // it exists; if neither exists, no settings file is created here.
                if (File.Exists(m_BinderIniFilePath))
                    File.Copy(m_BinderIniFilePath, IniFilePath, true);
            }

            var conInf = Path.Combine(DtPath, TMP_CONNECT_INFO_INIFILE_NAME);

            m_AccessSettings = new BrateVikCallLib.AccessInitInfo()
            {
                AppName               = RELAY_SETTING_NAME,
                WndclsName            = wName,              // リレーウインドウ
                TempPath              = DtPath,             // 一時フォルダ
                WaitEventName         = wEvent,             // 起動待ちイベント名
                IniFilePath           = IniFilePath,        // 一時ファイル
                FileSelConfigFilePath = conInf,             // 接続情報ファイル
                CopyDataId            = RELAY_MSG_COPYDATA,
            };

            // Initialize runs only after all fields are assigned, and AccessStart in every
            // operation later receives this object.
            m_AccessSettings.Initialize();
        }

        private void m_Clear()
        {
            m_AccessSettings = new BrateVikCallLib.AccessInitInfo();
        }

        /// <summary>
        /// Only the settings object is reset; the temp folders and files created by m_Initialize
        /// stay on disk.
        /// </summary>
        public void Dispose()
        {
            m_Clear();
        }

        #region ctor

        /// <summary>
        /// BrateVikCallApiクラスの新しいインスタンスを初期化します。
        /// </summary>
        public BrateVikCallApi()
        {
            m_Initialize(); //自クラスの初期化
        }

        #endregion


        #region 基本API

        /// <summary>
        /// CYRAREX⇔TOWISE連携の利用可能かどうかを取得します。
        /// </summary>
        /// <value></value>
        /// <returns>CYRAREX⇔TOWISE連携が利用可能な場合は<c>true</c>、それ以外の場合は<c>false</c>。</returns>
        public bool IsAvailable
        { 
            // Each read calls the library and overwrites m_LastError, so checking availability
            // replaces the error left by an earlier operation.
            get { return BrateVikCallLib.IsAvailable(out m_LastError); }
        }
        /// <summary>
        /// 最後のエラーコードを取得します。
        /// </summary>
        /// <value></value>
        /// <returns>最後のエラーコード。</returns>
        public uint LastError { get { return m_LastError; } }
        /// <summary>
        /// 最後のエラーメッセージを取得します。
        /// </summary>
        /// <returns>最後のエラーメッセージ。エラーがない場合は<c>string.Empty</c>。</returns>
        public string GetLastErrorMessage()
        {
            if (m_LastError != 0)
            {
                // The first call, with a null buffer and zero size, asks only for the message
                // length. The second call fills a StringBuilder created with that capacity.
                uint len = BrateVikCallLib.GetErrorMessage(m_LastError, null, 0);

                if (len > 0)
                {
                    StringBuilder builder = new StringBuilder((int)len);

                    BrateVikCallLib.GetErrorMessage(m_LastError, builder, len);
                    return builder.ToString();
                }
                // When the library reports no message length, a fallback text with the numeric
                // code is returned; for example, code 5 gives エラー番号5.
                return $"エラー番号{m_LastError.ToString()}";
            }
            
            return string.Empty;
        }

        /// <summary>
        /// 連携している CYRAREX のバージョン情報を取得します。
        /// </summary>
        /// <param name="parentWnd">親ウインドウのウインドウハンドル。</param>
        /// <returns>CYRAREX64 のバージョン情報。</returns>
        public BrateVikCallLib.Versions GetConnectVersion(IntPtr parentWnd)
        {
            if (!this.IsAvailable)
            {
                return BrateVikCallLib.Versions.NotFount;
            }

            // The handle is opened per call and closed in finally, so no handle outlives one
            // operation, even when the library call throws.
            IntPtr handle = BrateVikCallLib.AccessStart(m_AccessSettings);
            try
            {
                BrateVikCallLib.Versions version;
                BrateVikCallLib.GetConnectVersion(handle, parentWnd, out version, out m_LastError);
                return version;
            }
            finally { BrateVikCallLib.AccessEnd(handle); }
        }

        #endregion

        #region 拡張API

        public bool SelectOpenFiles( IntPtr parentWnd, bool allowMultiSelect, uint filterCount, BrateVikCallLib.FilterInfo[] filterInfos, string initialCommonPath, out bool openFromBinder, out BrateVikCallLib.BinderInfo selectedBinderInfo, out BrateVikCallLib.DocumentInfo[] selectedDocInfos)
        {
            // The out parameters get empty defaults before the availability check, so the early
            // false return hands back an empty binder info and a zero-length document array.
            openFromBinder = false;

            selectedBinderInfo = new BrateVikCallLib.BinderInfo();
            selectedBinderInfo.Initialize();
            selectedDocInfos = new BrateVikCallLib.DocumentInfo[0];

            if (!this.IsAvailable)
            {
                return false;
            }

            var handle = BrateVikCallLib.AccessStart(m_AccessSettings);

            try
            {
                // The dialog mode passed to the library is the enum's default value; callers
                // cannot choose it.
                var initialDialogMode = default(BrateVikCallLib.InitialDialogModes);

                selectedBinderInfo = new BrateVikCallLib.BinderInfo();
                selectedBinderInfo.Initialize();

                // When the dialog succeeds, the per-process settings file is copied over the
                // shared file in the temp root. Later instances are then seeded from the state
                // this selection left behind.
                if (BrateVikCallLib.SelectOpenFiles(handle, parentWnd, allowMultiSelect, filterCount, filterInfos, initialDialogMode, initialCommonPath, out openFromBinder, selectedBinderInfo, out var selectedDocInfosCount, out m_LastError))
                {
                    // 選択時の一時ファイルを保存しておく
                    File.Copy(m_AccessSettings.IniFilePath,m_BinderIniFilePath,true);

                    var mutComDocInfo = new List<BrateVikCallLib.DocumentInfo>();

                    // Entries are fetched by index from 0 to count−1, and any entry whose fetch
                    // fails is skipped. m_LastError keeps the result of the last fetch. Example:
                    // with three selected and the second fetch failing, two entries are returned.
                    for (uint selectedDocInfosIndex = 0; selectedDocInfosIndex < selectedDocInfosCount; selectedDocInfosIndex++)
                    {
                        var selectedDocInfo = new BrateVikCallLib.DocumentInfo();
                        selectedDocInfo.Initialize();

                        if (BrateVikCallLib.GetSelectedOpenFileInfo(handle, parentWnd, selectedDocInfosIndex, ref selectedDocInfo, out this.m_LastError))
                        {
                            mutComDocInfo.Add(selectedDocInfo);
                        }
                    }

                    selectedDocInfos = mutComDocInfo.ToArray();

                    // Success needs at least one fetched document; a dialog that succeeded but
                    // yielded none returns false.
                    return (selectedDocInfos.Length > 0);
                }
                return false;
            }
            finally
            {
                BrateVikCallLib.AccessEnd(handle);
            }
        }
 


        //TBCの出力ファイルを設定
        private BrateVikCallLib.FilterInfo[] m_GetOutPutFileFilter(IntPtr parentWnd)
        {
            BrateVikCallLib.FilterInfo[] result = null;

            // GetConnectVersion opens and closes its own access handle, so building the filter
            // list costs a separate library round trip before the dialog call.
            var version = this.GetConnectVersion(parentWnd);

            // Versions from V_1_0_0_5 on get five entries, with the NTF filter at index 1. Every
            // other case gets the four remaining filters, so the positions of the btx, TX_ and tsp
            // entries shift by one between the two lists.
            if (version >= BrateVikCallLib.Versions.V_1_0_0_5)
            {
                result = new BrateVikCallLib.FilterInfo[5];

                result[0].Initialize();
                result[0].FilterMask = "*.txt";
                result[0].DefaultExt = "TXT";
                result[0].FilterText = "TXTファイル(*.txt)";

                result[1].Initialize();
                result[1].FilterMask = "*.ntf";
                result[1].DefaultExt = "NTF";
                result[1].FilterText = "Pure-G4ファイル(*.NTF)";

                result[2].Initialize();
                result[2].FilterMask = "*.btx";
                result[2].DefaultExt = "*.txt";
                result[2].FilterText = "トランシットファイル(*.btx)";

                result[3].Initialize();
                result[3].FilterMask = "*.TX_;*.TX?";
                result[3].DefaultExt = "TX_";
                result[3].FilterText = "トランシットファイル(*.TX_/*.TX?)";

                result[4].Initialize();
                result[4].FilterMask = "*.tsp";
                result[4].DefaultExt = "TSP";
                result[4].FilterText = "TSPファイル(*.tsp)";
            }
            else
            {
                result = new BrateVikCallLib.FilterInfo[4];

                result[0].Initialize();
                result[0].FilterMask = "*.txt";
                result[0].DefaultExt = "TXT";
                result[0].FilterText = "TXTファイル(*.txt)";

                result[1].Initialize();
                result[1].FilterMask = "*.btx";
                result[1].DefaultExt = "*.txt";
                result[1].FilterText = "トランシットファイル(*.btx)";

                result[2].Initialize();
                result[2].FilterMask = "*.TX_;*.TX?";
                result[2].DefaultExt = "TX_";
                result[2].FilterText = "トランシットファイル(*.TX_/*.TX?)";

                result[3].Initialize();
                result[3].FilterMask = "*.tsp";
                result[3].DefaultExt = "TSP";
                result[3].FilterText = "TSPファイル(*.tsp)";
            }

            return result;
        }


            /// <summary>
            /// 起動するTBCのフィルタを作る
            /// </summary>
            /// <param name="parentWnd">親ウインドウのウインドウハンドル。</param>
            /// <param name="setupAction">作成したフィルタを受け取る処理。</param>
            public void SetupImportFileFilters(IntPtr parentWnd, Action<BrateVikCallLib.FilterInfo[]> setupAction)
            {
                // The filter list is built from the version connected at call time and passed to
                // the callback rather than returned.
                setupAction(m_GetOutPutFileFilter(parentWnd));
            }
        public bool SelectImportFiles( IntPtr parentWnd,  out bool openFromBinder, out BrateVikCallLib.BinderInfo selectedBinderInfo, out BrateVikCallLib.DocumentInfo[] selectedDocInfos)
        {

            // Import always allows multi-selection and starts with no initial folder.
            bool allowMultiSelect = true;

            var filterCountStt = m_GetOutPutFileFilter(parentWnd);


            string initialCommonPathStt = string.Empty;


            // The filter count comes from the array length, so it matches the four- or five-entry
            // list chosen by version.
            return this.SelectOpenFiles(parentWnd, allowMultiSelect, (uint)filterCountStt.Length,
                filterCountStt,  initialCommonPathStt, out openFromBinder,
                out selectedBinderInfo, out selectedDocInfos);
        }

        // Pure Gテキストをインポート(変換)する
        public bool ConvertFromNtfFile(IntPtr parentWnd, bool convertFromBinder, string srcPath, string dstPath)
        {
            // This follows the same order as the other operations: availability check, handle
            // opened, one library call whose error lands in m_LastError, and the handle closed in
            // finally.
            if (this.IsAvailable==false) 
            {
                return false;
            }

            var handle = BrateVikCallLib.AccessStart(this.m_AccessSettings);
            try
            {
                return BrateVikCallLib.ConvertFromNtfFile(handle, parentWnd, convertFromBinder, srcPath, dstPath, out this.m_LastError);
            }
            finally
            {
                BrateVikCallLib.AccessEnd(handle);
            }
        }

        // Pure G DWG出力オプションの設定
        public bool SetNtfToDwgOption(IntPtr parentWnd, BrateVikCallLib.NtfToDwgOption option)
        {
            // When the link is unavailable, false is returned without opening a handle, and
            // m_LastError holds the code set by the IsAvailable read.
            if (this.IsAvailable == false)
            {
                return false;
            }

            var handle = BrateVikCallLib.AccessStart(this.m_AccessSettings);
            try
            {
                return BrateVikCallLib.SetNtfToDwgOption(handle, parentWnd, option, out this.m_LastError);
            }
            finally
            {
                BrateVikCallLib.AccessEnd(handle);
            }
        }

        #endregion
    }
}
