/*
 * Holds the application's shared constants, grouped in nested classes: version and edition flags,
 * per-user data folders, file-dialog filters, command names, layer names, symbol drawing paths and
 * attribute category labels. It also defines AppIdleManager, a lazily created singleton that
 * queues idle callbacks. AppIdleManager hooks the host's Idle event once, in its constructor. On
 * each idle tick it drains its queue front to back, so a handler passed to Regist runs once on the
 * next idle and is then dropped unless registered again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.Windows;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.Colors;

using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Ini;
using EVNETO.Common.Utility;
using EVNETO.Common;
using IJCApp = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO
{
    namespace Common
    {
        namespace EVNETOApp
        {
            /// <summary>
            /// アプリケーションの定数定義クラス
            /// </summary>
            public class AppConstants
            {
                /// <summary>
                /// AppVersion below is initialized from the decimal text of this number, so the two
                /// change together.
                /// </summary>
                internal const int IJVer = 2026;			// ヴァーション情報

                internal enum eEdition { PRO, LT }			// エディション
                /// <summary>
                /// A mutable static that starts as PRO, so every reader sees PRO until some code
                /// assigns LT.
                /// </summary>
                internal static eEdition AppEdition = eEdition.PRO;
                internal static string AppVersion = IJVer.ToString();

                /// <summary>
                /// パス定義クラス
                /// </summary>
                public class Paths
                {
                    /// <summary>
                    /// Per-user roaming application data folder joined with a fixed subfolder name.
                    /// Profile and Property are built from it, which works because static field
                    /// initializers run in textual order and AppData is declared first.
                    /// </summary>
                    public static readonly string AppData = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "IJCAD Electrical");
                    public static readonly string Profile = System.IO.Path.Combine(AppData, "Profile");
                    public static readonly string Property = System.IO.Path.Combine(AppData, "Properties");
                    public const string RemovedNode = "__removed__";
                    public const string RemovedNodeExt = ".removed";
                    public const string ProfileExt = ".profile";

                    /// <summary>
                    /// Each value is in the "description|pattern" form that WinForms
                    /// FileDialog.Filter expects. The dictionary uses the default case-sensitive
                    /// comparer, so callers must pass the keys exactly as written.
                    /// </summary>
                    public static readonly Dictionary<string, string> Filter = new Dictionary<string, string>
                    {
                        { "SQLITE", "Database|*.sqlite3" },
                        { "WORKDB", "ワークDB|*.sqlite3" },
                        { "DWG", "図面|*.dwg" },
                        { "PROFILE", "Profileファイル|*.Profile" }
                    };

                    /// <summary>
                    /// Expression-bodied, so unlike the fields above it is recomputed from
                    /// SystemManager.Instance.AppDir on every read, and SystemManager must be
                    /// usable whenever it is read.
                    /// </summary>
                    public static string Symbol => System.IO.Path.Combine(SystemManager.Instance.AppDir, "Symbol");

                }

                /// <summary>
                /// IJEコマンド定数定義クラス
                /// </summary>
                public class Command
                {
                    /// <summary>
                    /// Plain strings, so a typo in a command name is not caught at compile time and
                    /// only shows when the command is looked up at run time.
                    /// </summary>
                    public const string UpdateConnectedPages = "UpdateConnectedPages";
                    public const string UpdateCoilContacts = "UpdateCoilContacts";
                }

                /// <summary>
                /// 回路図記号定数定義クラス
                /// </summary>
                public class Symbol
                {
                    /// <summary>
                    /// 接続点の認識領域のバッファ
                    /// 図枠検出に使う外形図形の認識領域を作り、
                    /// 回路図記号外形の認識領域に対してこのバッファを含めて判定を行う。
                    /// ランプ（RL）＿原稿図面がランプ回路図記号外形からはみ出して図枠内部に
                    /// 含まれてしまうため、このバッファを設けた。
                    /// </summary>
                    public const double ConnectionPointsBoundsBuffer = 5;

                    public const string HorizontalSuffix = "_H";
                    public const string VerticalSuffix = "_V";

                    public const string MountingHoleLayer = "Hole";

                    public const double MountingHoleZ = 20.0;
                }

                public class Segment
                {
                    /// <summary>
                    /// Length threshold for segment snapping, in drawing units. It is far larger
                    /// than the global Tolerance of 0.0001 set at startup in ExtendApplication.
                    /// </summary>
                    public const double SnapLength = 0.01;
                }

                public class PointMonitor
                {
                    public const double CrossLength = 10.0;
                }

                public class Attribute
                {
                    /// <summary>
                    /// The category labels below are matched as text, so renaming one changes what
                    /// it matches.
                    /// </summary>
                    public const int FieldCount = 50;

                    public const string Common = "共通";
                    public const string Info = "属性";
                    public const string Symbol = "シンボル";
                    public const string Tanshi = "端子";
                    public const string Senban = "線番";
                    public const string Project = "プロジェクト";
                    public const string Page = "ページ";
                    public const string Folder = "フォルダ";
                    public const string Shape = "外形";
                    public const string Device = "機器"; // BOMのグループ分けに使用
                    public const string Cable = "ケーブル";
                }

                public class Contact
                {
                    public const string Name_SA_NO = "A接点";
                    public const string Name_SB_NC = "B接点";
                    public const string Name_XA_XNO = "補助A接点";
                    public const string Name_XB_XNC = "補助B接点";
                }

                public class Zuwaku
                {
                    public const string Layer = "Zuwaku";
                }

                public class WireNo
                {
                    public const string Layer = "WIRENO";
                    /// <summary>
                    /// These paths are relative and have no directory root, so the code that loads
                    /// them must combine them with a base folder.
                    /// </summary>
                    public const string SymbolDwgPath_Angle0 = @"DWG\LineNumber_0.dwg";
                    public const string SymbolDwgPath_Angle90 = @"DWG\LineNumber_90.dwg";
                    public const string SymbolDwgPath_Angle270 = @"DWG\LineNumber_270.dwg";
                }

                //誤接続チェック結果リーダ「エラー」
                public class CheckResult
                {
                    public const string Layer = "CheckResults";
                    public const string SymbolDwgPath = @"DWG\CheckResultLeader.dwg";
                }

                //接続線／外形接続点誤接続チェック
                public class Temporary
                {
                    public const string Layer = "Temporary";
                    public const string SymbolDwgPath_ConnectionPoint = @"DWG\ConnectionPoint.dwg";
                    public const string SymbolDwgPath_LineSelectionPoint = @"DWG\LineSelectionPoint.dwg";
                }

                //誤接続分離戻しツール
                public class Separate
                {
                    public const string Layer = "Separate";
                }
            }
        }

        namespace EVNETOApp
        {
            /// <summary>
            /// アプリケーションアイドルイベント監視クラス（シングルトン実装）
            /// DoEventsの代わりに使用してください
            /// </summary>
            class AppIdleManager
            {
                /// <summary>
                /// Created on first access to Instance, which is also when the Idle hook is
                /// attached.
                /// </summary>
                private static AppIdleManager _idleManager = null;
                /// <summary>
                /// Pending idle callbacks in registration order. OnIdle removes each one before
                /// calling it.
                /// </summary>
                private List<EventHandler> _idleHanders = new List<EventHandler>();
       
                /// <summary>
                /// シングルトンインスタンスを返す
                /// </summary>
                public static AppIdleManager Instance
                {
                    get
                    {
                        if (_idleManager == null)
                        {
                            _idleManager = new AppIdleManager();
                        }
                        return _idleManager;
                    }
                }

                /// <summary>
                /// コンストラクタ
                /// </summary>
                AppIdleManager()
                {
                    // This class never removes the subscription, so once the singleton is created
                    // it keeps receiving Idle events.
                    IJCApp.Idle += OnIdle;
                }

                /// <summary>
                /// アイドルハンドラの登録
                /// </summary>
                /// <param name="handler">アイドルイベントハンドラ</param>
                public void Regist(EventHandler handler)
                {
                    // A null handler is ignored rather than queued.
                    if (handler == null)
                    {
                        return;
                    }

                    // A handler that is already queued moves to the back instead of being queued
                    // twice, so registering it twice before an idle tick runs it once. Delegate
                    // equality compares target and method, so a new delegate for the same method
                    // on the same object counts as a duplicate.
                    if (_idleHanders.Contains(handler))
                    {
                        _idleHanders.Remove(handler);
                    }

                    _idleHanders.Add(handler);
                }

                private void OnIdle(object sender, EventArgs e)
                {
                    // The loop runs until the list is empty, so handlers registered while it is
                    // running are invoked in the same pass. If a handler throws, the handlers
                    // still queued stay for the next idle tick.
                    while (_idleHanders.Any())
                    {
                        var handler = _idleHanders.First();
                        _idleHanders.RemoveAt(0);

                        handler.Invoke(sender, e);
                    }
                }
            }
        }
    }
}
