/*
 * Plugs the extension into the host CAD application. Initialize only sets runtime switches and
 * then waits for the first Idle event, where OnFirstIdle starts SystemManager, subscribes to
 * document lifecycle events and creates the page-object and UCS managers. For drawings that belong
 * to a project, DocumentCreated and DocumentToBeDestroyed attach and detach the save hooks and the
 * spec-holder handling. Activation moves the shared WinMessageListener to the active window,
 * queues a project-tree selection update for idle time, and hooks drag events that switch snapping
 * off while a grip stretch lands on a symbol attribute's point. Static flags make initialization
 * and the startup UI run once per process.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Drawing.Design;
using System.IO;

using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;

using log4net;

using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Ini;
using EVNETO.Common;
using Itjp.Ijcad.Colors;
using EVNETO.Common.Utility;
using System.Windows.Forms;
using EVNETO.Command.Helper;
using Itjp.Ijcad.Windows;
using System.Configuration;
using System.Runtime.Serialization.Formatters.Binary;
using EVNETO.PageObject;
using EVNETO.Reactor;
using EVNETO.DBManager;
// 他クラスとの名称重複回避のためにエイリアス指定に変更しました
using PO = EVNETO.ProjectObject;
using System.Diagnostics;
using EVNETO.Command.FreeSymbol;
using EVNETO.Command.PatternBox;
using Newtonsoft.Json;
using Microsoft.Win32;
using System.Windows.Interop;
using System.Xml.Serialization;
using IJCApp = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO
{
    namespace Common
    {
        namespace EVNETOApp
        {
            /// <summary>
            ///  アプリケーション拡張クラス
            /// </summary>
            public class ExtendApplication : IExtensionApplication
            {
                /// <summary>
                /// These flags are static, so the first-idle setup and the startup UI each run at
                /// most once per process, even if more than one instance exists.
                /// </summary>
                private static bool isInitialized = false;
                private static bool isInitialUIExecuted = false;

                /// <summary>
                /// Set when a grip stretch starts and cleared at the end of OnPointMonitor, so the
                /// attribute check runs on the first callback of each drag. The early return on a
                /// block-position match leaves it set.
                /// </summary>
                private bool isFirst;

                private static Command.PatternBox.SpecHolderManager _specHolderManager = null;
                /// <summary>
                /// Created and loaded from its database on first access. Later reads return the
                /// same instance.
                /// </summary>
                public static Command.PatternBox.SpecHolderManager SpecHolderManager
                {
                    get
                    {
                        if (_specHolderManager == null)
                        {
                            _specHolderManager = new Command.PatternBox.SpecHolderManager();
                            _specHolderManager.LoadDb();
                        }
                        return _specHolderManager;
                    }
                }

                public static Command.PatternBox.SpecHolderMarkManager SpecHolderMarkManager
                {
                    // SpecHolderManager does not return null, so this is null only when the
                    // manager's own SpecHolderMarkManager is null.
                    get { return SpecHolderManager?.SpecHolderMarkManager; }
                }

                /// <summary>
                /// 仕様書目次の窓のクリックイベントに反応する宛先窓っぽいもの
                /// </summary>
                private static WinMessageListener WinMessageListener { get; set; }

                /// <summary>
                /// 立ち上がったときに毎回実行する系のUI処理
                /// </summary>
                /// <param name="doc"></param>
                private void ExecuteInitialUI(Document doc)
                {
                    // Two paths reach this method: OnFirstIdle and DeferredInitialUI. The flag is
                    // set before any work, so a second call returns at once.
                    if (isInitialUIExecuted)
                    {
                        return;
                    }
                    isInitialUIExecuted = true;

                    // 立ち上がりメッセージ
                    Editor ed_c = doc.Editor;
                    string ver_info = "IJCAD Electrical";
                    ed_c.WriteMessage(ver_info);

                    //プロジェクトツリーパレットの立ち上げ
                    doc.SendStringToExecute("ProjectTreeManager ", false, false, false);

                    //イジーパレットの立ち上げ
                    UserIO uio = new UserIO();
                    // The palette opens unless the stored HidePalette value is non-zero. 0 is
                    // passed as the fallback value.
                    if (uio.GetEasyEVNETOPaletteIntValue("HidePalette", 0) == 0)
                    {
                        doc.SendStringToExecute("EVNETOShowSimplePalette ", false, false, false);
                    }

                    //初回起動時のみ「システム設定」ダイアログを表示する
                    if (SystemManager.Instance.OpenConfigSystem == true)
                    {
                        doc.SendStringToExecute("ConfigSystem ", false, false, false);
                    }

                    //CMDECHOの値を退避
                    object saveCmdecho = IJCApp.GetSystemVariable("CMDECHO");
                    // Setting CMDECHO to 0 hides the echo of the LISP calls queued below. If
                    // setting it fails, the failure is ignored and the commands are still queued.
                    try
                    {
                        IJCApp.SetSystemVariable("CMDECHO", 0);
                    }
                    catch { }

                    //コマンドを流すのはここから
                    doc.SendStringToExecute("(command \"-PAN\" \"0,0\" \"1,0\")(princ) ", false, false, false);
                    // These strings are queued, not run now. The trailing space acts as Enter and
                    // (princ) suppresses the LISP return value. Because the queue keeps order, the
                    // restore below runs after pan and zoom, with the value captured before it was
                    // set to 0; for example, a saved value of 1 sends "CMDECHO 1 ".
                    doc.SendStringToExecute("(command \"zoom\" \"c\" \"0,0\" \"500\")(princ) ", true, true, false);

                    //CMDECHOの値を元に戻す
                    doc.SendStringToExecute(string.Format("CMDECHO {0} ", saveCmdecho), false, false, false);

                    // Queued last, so the version prompt follows the pan, the zoom and the CMDECHO
                    // restore.
                    doc.SendStringToExecute("EleVersionPrompt ", true, true, true);
                }

                /// <summary>
                /// 遅延して実行されるUI系の初期処理
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void DeferredInitialUI(object sender, EventArgs e)
                {
                    // Unsubscribes first, so each subscription is tried on one idle tick only. If
                    // no document is active then, isInitialUIExecuted stays false and the next
                    // activation queues the deferred UI again.
                    IJCApp.Idle -= new EventHandler(DeferredInitialUI);

                    Document doc = IJCApp.DocumentManager.MdiActiveDocument;
                    if (doc != null)
                    {
                        ExecuteInitialUI(doc);
                    }
                }

                /// <summary>
                /// アプリケーション・プログラムの初期化
                /// </summary>
                public void Initialize()
                {
                    // Set at load time, ahead of the idle-time setup that reads configuration and
                    // serializes data. Registering CodePagesEncodingProvider makes legacy
                    // code-page encodings available to Encoding.GetEncoding.
                    AppContext.SetSwitch("System.Configuration.ConfigurationManager.IgnoreZeroLengthConfig", true);
                    AppContext.SetSwitch("System.Runtime.Serialization.EnableUnsafeBinaryFormatterSerialization", true);
                    System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);

                    // The rest of startup waits for the first Idle event, when the host has
                    // finished loading. This handler is not removed, and isInitialized turns later
                    // idle calls into no-ops.
                    IJCApp.Idle += OnFirstIdle;
                }

                /// <summary>
                /// 最初のアイドル時に呼ばれるイベント
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void OnFirstIdle(object sender, EventArgs e)
                {
                    if (isInitialized == true)
                    {
                        return;
                    }

                    // Set before the try block, so a failure partway through is not retried on
                    // later ticks. The empty catch swallows the failure, and every step after the
                    // failing one is skipped.
                    isInitialized = true;

                    try
                    {
                        // Runs before the handlers below are attached, because they use
                        // SystemManager's logger and project tree.
                        SystemManager.Instance.Initialize();

                        // イベント監視を始める
                        IJCApp.DocumentManager.DocumentCreated += DocumentManager_DocumentCreated;
                        // Terminate removes these same four document handlers.
                        IJCApp.DocumentManager.DocumentToBeDestroyed += DocumentManager_DocumentToBeDestroyed;
                        IJCApp.DocumentManager.DocumentActivated += DocumentManager_DocumentActivated;
                        IJCApp.DocumentManager.DocumentToBeDeactivated += DocumentManager_DocumentToBeDeactivated;

                        // 立ち上がりのUI
                        Document doc = IJCApp.DocumentManager.MdiActiveDocument;
                        // If no document is active here, DeferredInitialUI queued by a later
                        // activation shows the startup UI instead.
                        if (doc != null)
                        {
                            ExecuteInitialUI(doc);
                        }

                        //許容値を設定する
                        Tolerance.Global = new Tolerance(0.0001, 0.0001);

                        //処理中の文書に関わらず、図面を出力するタイミングで全テーブルの再構築する
                        SystemManager.Instance.IsRegenerateTables = true;

                        // プロジェクト保存前のDBの差分をクリアする処理
                        ProjectDBDiff.OnInitialize();

                        // メッセージ登録
                        WinMessageListener = new WinMessageListener(IntPtr.Zero);

                        // ページオブジェクト管理用オブジェクト作成
                        EVNETOPageObjectManager.CreateInstance();

                        // 自動UCS管理用オブジェクト作成
                        AutoUCSManager.CreateInstance();

                        // アプリ終了イベント
                        IJCApp.BeginQuit += DBTreeManager.OnBeginQuit;

                        // 文書作成時に呼ばれるイベントを追加
                        IJCApp.DocumentManager.DocumentCreated += CmdConnectPoint.OnDocumentCreated;
                    }
                    catch (Exception)
                    {
                    }
                }

                /// <summary>
                ///  アプリケーション終了
                /// </summary>
                public void Terminate()
                {
                    // ページオブジェクト管理の終了
                    EVNETOPageObjectManager.Terminate();

                    //イベントハンドル消す
                    IJCApp.DocumentManager.DocumentCreated -= DocumentManager_DocumentCreated;
                    IJCApp.DocumentManager.DocumentToBeDestroyed -= DocumentManager_DocumentToBeDestroyed;
                    IJCApp.DocumentManager.DocumentActivated -= DocumentManager_DocumentActivated;
                    IJCApp.DocumentManager.DocumentToBeDeactivated -= DocumentManager_DocumentToBeDeactivated;

                    // Releases the window subclass before the shared managers are disposed.
                    if (WinMessageListener != null)
                    {
                        WinMessageListener.Dispose();
                    }

                    SystemManager.Instance.ContextMenu.Detach();

                    // Disposed last, because Detach above is reached through
                    // SystemManager.Instance.
                    SystemManager.Instance.Dispose();
                }

                /// <summary>
                /// 文書が作成されたときに呼ばれるイベント
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void DocumentManager_DocumentCreated(object sender, DocumentCollectionEventArgs e)
                {
                    // Only drawings owned by a project get the save hooks and the spec-holder
                    // handling. A null or empty owner-project name returns early.
                    if (e.Document.Database != null)
                    {
                        if (string.IsNullOrEmpty(ProjectUtility.GetDWGOwnerProject(e.Document)))
                        {
                            return;
                        }

                        SystemManager.Instance.LOGGER.DebugFormat("★DocumentCreated処理カスタマイズ[{0}]", e.Document.Name);

                        //セーブの時にイベントをフックする
                        e.Document.Database.SaveComplete += Database_SaveComplete;

                        //保存前にイベントをフックする
                        e.Document.Database.BeginSave += Database_BeginSave;

                        //仕様書目次のマークを追加する
                        SpecHolderMarkManager?.AddSpecHolderMark(e.Document);

                        // 仕様書目次のクリックを検知し実行する処理を追加
                        e.Document.CommandWillStart += new CommandEventHandler(Command.PatternBox.CmdSpecHolder.SpecHolder_CommandWillStart);
                        // CommandCancelled and CommandFailed share the CommandEnded handler, so
                        // every way a command can finish runs the same spec-holder handler.
                        e.Document.CommandEnded += new CommandEventHandler(Command.PatternBox.CmdSpecHolder.SpecHolder_CommandEnded);
                        e.Document.CommandCancelled += new CommandEventHandler(Command.PatternBox.CmdSpecHolder.SpecHolder_CommandEnded);
                        e.Document.CommandFailed += new CommandEventHandler(Command.PatternBox.CmdSpecHolder.SpecHolder_CommandEnded);
                        e.Document.Editor.PointMonitor += new PointMonitorEventHandler(Command.PatternBox.CmdSpecHolder.SpecHolder_PointMonitor);

                        // 仕様書目次の情報に従ってビューポートを構成する
                        Command.PatternBox.SpecHolderManager.CoordinatePatternBox(e.Document);
                    }
                }

                /// <summary>
                /// 文書が破棄される直前に呼ばれるイベント
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void DocumentManager_DocumentToBeDestroyed(object sender, DocumentCollectionEventArgs e)
                {
                    // Applies the same project-ownership check as DocumentCreated before
                    // unhooking.
                    if (e.Document.Database != null)
                    {
                        if (string.IsNullOrEmpty(ProjectUtility.GetDWGOwnerProject(e.Document)))
                        {
                            return;
                        }

                        SystemManager.Instance.LOGGER.DebugFormat("★DocumentToBeDestroyed処理カスタマイズ[{0}]", e.Document.Name);

                        e.Document.Database.SaveComplete -= Database_SaveComplete;

                        //保存前にイベントが吊り下げられている物を解除
                        e.Document.Database.BeginSave -= Database_BeginSave;

                        // 仕様書目次のマークを削除
                        SpecHolderMarkManager?.RemoveSpecHolderMark(e.Document);

                        // 仕様書目次のコマンドの実行を検知する処理を削除
                        e.Document.CommandWillStart -= new CommandEventHandler(Command.PatternBox.CmdSpecHolder.SpecHolder_CommandWillStart);
                        e.Document.CommandEnded -= new CommandEventHandler(Command.PatternBox.CmdSpecHolder.SpecHolder_CommandEnded);
                        e.Document.Editor.PointMonitor -= new PointMonitorEventHandler(Command.PatternBox.CmdSpecHolder.SpecHolder_PointMonitor);
                    }
                    // Runs for every destroyed document, project or not, and detaches the listener
                    // from whatever window it holds. The next activation assigns it again.
                    if (WinMessageListener != null)
                    {
                        WinMessageListener.ReleaseHandle();
                    }
                }

                /// <summary>
                /// 文書がアクティブになるときに呼ばれるイベント
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void DocumentManager_DocumentActivated(object sender, DocumentCollectionEventArgs e)
                {
                    // 立ち上がりのUI処理がまだであれば、
                    // アイドルタイミングへ処理を送って実行する
                    if (!isInitialUIExecuted && e.Document != null)
                    {
                        // Covers the case where OnFirstIdle found no active document. A
                        // subscription is added on each activation until the startup UI has run.
                        IJCApp.Idle += new EventHandler(DeferredInitialUI);
                    }

                    // Everything below applies only to project drawings.
                    if (string.IsNullOrEmpty(ProjectUtility.GetDWGOwnerProject(e.Document)))
                    {
                        return;
                    }

                    // Goes through AppIdleManager, which queues the handler once even when several
                    // activations happen before the next idle tick.
                    if (SystemManager.Instance.ProjectTreeManager != null)
                    {
                        //プロジェクトツリーの選択更新はアイドル時に行う（高速化のため）
                        AppIdleManager.Instance.Regist(SelectPageNodeOnIdle);
                    }

                    //編集中のドラッグイベントを登録する
                    Document d = IJCApp.DocumentManager.MdiActiveDocument;
                    // The drag handlers are added here for project drawings only, but
                    // DocumentToBeDeactivated removes them for every document. Removing a handler
                    // that was never added to an event has no effect.
                    Editor ed = d.Editor;
                    ed.Dragging += Editor_Dragging;
                    ed.DraggingEnded += Editor_DraggingEnded;

                    // メッセージ登録
                    if (WinMessageListener != null && e.Document.Window.Handle != WinMessageListener.Handle)
                    {
                        // The listener follows the active document's window. It releases the old
                        // handle first because a NativeWindow holds one handle at a time.
                        WinMessageListener.ReleaseHandle();
                        WinMessageListener.AssignHandle(e.Document.Window.Handle);
                    }
                }

                /// <summary>
                /// 文書がアクティブでなくなるときに呼ばれるイベント
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void DocumentManager_DocumentToBeDeactivated(object sender, DocumentCollectionEventArgs e)
                {
                    //編集中に登録したイベントを削除する
                    Document d = IJCApp.DocumentManager.MdiActiveDocument;
                    Editor ed = d.Editor;
                    ed.Dragging -= Editor_Dragging;
                    ed.DraggingEnded -= Editor_DraggingEnded;
                }

                /// <summary>
                /// ポイント処理イベント
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void OnPointMonitor(object sender, PointMonitorEventArgs e)
                {
                    // Only the first point-monitor callback of a grip stretch is examined.
                    // Editor_Dragging sets isFirst to true.
                    if (isFirst == false)
                    {
                        return;
                    }

                    Database db = IJCApp.DocumentManager.MdiActiveDocument.Database;

                    // ピックされたエンティティを走査する
                    foreach (FullSubentityPath fsPath in e.Context.GetPickedEntities())
                    {
                        // Opens one read-only transaction per picked path and commits it after
                        // scanning. The early return below leaves the using block to dispose it.
                        using (Transaction trans = db.TransactionManager.StartTransaction())
                        {
                            foreach (ObjectId objectId in fsPath.GetObjectIds())
                            {
                                DBObject obj = trans.GetObject(objectId, OpenMode.ForRead);
                                BlockReference blockReference = obj as BlockReference;

                                if (blockReference == null)
                                {
                                    continue;
                                }

                                //ブロック参照の位置と現在の点が一致すれば処理中止
                                if (blockReference.Position == e.Context.ComputedPoint)
                                {
                                    // When the computed point is the block's insertion point, the
                                    // scan stops without clearing isFirst, so the next callback
                                    // checks again.
                                    return;
                                }

                                foreach (ObjectId attRef in blockReference.AttributeCollection)
                                {
                                    AttributeReference prop = trans.GetObject(attRef, OpenMode.ForRead) as AttributeReference;
                                    if (prop == null)
                                    {
                                        continue;
                                    }

                                    //回路図記号のテキストに端点位置に一致した場合
                                    if (prop.Position == e.Context.ComputedPoint)
                                    {
                                        //オブジェクトスナップを禁止
                                        IJCApp.SetSystemVariable("SNAPMODE", 0);
                                        // Editor_DraggingEnded writes back the SNAPMODE and OSMODE
                                        // values saved in Editor_Dragging, so the change lasts
                                        // only for this drag.
                                        IJCApp.SetSystemVariable("OSMODE", 0);
                                    }
                                }
                            }
                            trans.Commit();
                        }
                    }

                    isFirst = false;
                }

                /// <summary>
                /// Boxed values as returned by GetSystemVariable; they are written back unchanged
                /// at the end of the drag.
                /// </summary>
                object snapmode = 0;
                object osmode = 0;

                /// <summary>
                /// エンティティのドラッグ開始時に呼ばれるイベント
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void Editor_Dragging(object sender, DraggingEventArgs e)
                {
                    //エンティティのストレッチ以外は調査しない
                    if (IJCApp.DocumentManager.MdiActiveDocument.CommandInProgress != "GRIP_STRETCH")
                    {
                        // Drags other than grip stretches leave snap settings and the point
                        // monitor untouched.
                        return;
                    }

                    snapmode = IJCApp.GetSystemVariable("SNAPMODE");
                    osmode = IJCApp.GetSystemVariable("OSMODE");

                    // isFirst is set before the monitor is attached, so its first callback runs
                    // the check.
                    isFirst = true;
                    // ポイントモニターイベント追加
                    IJCApp.DocumentManager.MdiActiveDocument.Editor.PointMonitor += OnPointMonitor;
                }

                /// <summary>
                /// エンティティのドラッグ終了時に呼ばれるイベント
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void Editor_DraggingEnded(object sender, DraggingEndedEventArgs e)
                {
                    //エンティティのストレッチ以外は調査しない
                    if (IJCApp.DocumentManager.MdiActiveDocument.CommandInProgress != "GRIP_STRETCH")
                    {
                        // Uses the same filter as Editor_Dragging, so the monitor removal and the
                        // snap restore pair with the add and the save made there.
                        return;
                    }

                    // ポイントモニターイベント削除
                    IJCApp.DocumentManager.MdiActiveDocument.Editor.PointMonitor -= OnPointMonitor;

                    IJCApp.SetSystemVariable("SNAPMODE", snapmode);
                    IJCApp.SetSystemVariable("OSMODE", osmode);
                }

                /// <summary>
                /// プロジェクトツリーの選択更新はアイドル時に行う（高速化のため）
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void SelectPageNodeOnIdle(object sender, EventArgs e)
                {
                    IJCApp.Idle -= new EventHandler(SelectPageNodeOnIdle);

                    Document doc = IJCApp.DocumentManager.MdiActiveDocument;
                    // Rechecks the document and the tree, since either may have changed between
                    // activation and this idle tick.
                    if (doc != null && SystemManager.Instance.ProjectTreeManager != null)
                    {
                        SystemManager.Instance.ProjectTreeManager.SelectPageNode(doc);
                    }
                }

                /// <summary>
                /// オートセーブを行うファイルかどうか
                /// </summary>
                /// <param name="filePath"></param>
                /// <returns></returns>
                private bool IsAutoSaveFilePath(string filePath)
                {
                    // A null or empty path is not treated as an autosave, so the save hooks go
                    // ahead.
                    if (string.IsNullOrEmpty(filePath))
                    {
                        return false;
                    }

                    string autosaveExt = IJCApp.GetSystemVariable("SAVEFILE").ToString();
                    string ext = Path.GetExtension(filePath);
                    // Both comparisons ignore case. For example, a file named "a.SV$" matches
                    // ".sv$" and is treated as an autosave file.
                    if (string.Compare(ext, autosaveExt, true) == 0
                        || string.Compare(ext, ".sv$", true) == 0)
                    {
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// 保存完了時に呼ばれるイベント
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void Database_SaveComplete(object sender, DatabaseIOEventArgs e)
                {
                    // Autosave writes return here, so only real saves write the work database.
                    if (IsAutoSaveFilePath(e.FileName))
                    {
                        return;
                    }
                    SystemManager.Instance.LOGGER.DebugFormat("●SaveComplete処理カスタマイズ[{0}] {1}●", e.FileName, ((Database)sender).Filename);

                    // Maps the saved Database back to its Document, which SaveWorkDB uses to find
                    // the page node.
                    var document = IJCApp.DocumentManager.GetDocument(sender as Database);
                    // Only success is logged here. Failures are logged inside SaveWorkDB.
                    if (SaveWorkDB(document))
                    {
                        SystemManager.Instance.LOGGER.Info(@"ワークDBの保存完了");
                    }
                }

                /// <summary>
                /// 保存開始時に呼ばれるイベント
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
                private void Database_BeginSave(object sender, DatabaseIOEventArgs e)
                {
                    if (IsAutoSaveFilePath(e.FileName))
                    {
                        return;
                    }
                    SystemManager.Instance.LOGGER.DebugFormat("●BeginSave処理カスタマイズ[{0}]●", e.FileName);

                    var document = IJCApp.DocumentManager.GetDocument(sender as Database);
                    // Returns early when the saved database has no open document.
                    if (document == null)
                    {
                        return;
                    }
                    // The transaction is committed only when a report-form dictionary exists.
                    // Otherwise it is disposed without a commit, which discards anything opened in
                    // it.
                    using (var tra = document.TransactionManager.StartTransaction())
                    {
                        try
                        {
                            //帳票のフォーム保存を行う
                            if (DwgDictionaryUtils.LoadReportFormDictionary(document.Database) != null)
                            {
                                SystemManager.Instance.LOGGER.DebugFormat("●帳票のフォーム保存 [{0}]●", e.FileName);
                                ReportFormRectInner reportFormRect = new ReportFormRectInner(document.Editor);
                                reportFormRect.Create(tra, document.Database);
                                SystemManager.Instance.LOGGER.Info(@"レポートフォームの保存開始処理完了");
                                tra.Commit();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Exceptions are logged and not rethrown, so they do not propagate out
                            // of the BeginSave event.
                            SystemManager.Instance.LOGGER.Error(ex);
                        }
                    }
                }

                /// <summary>
                /// ワークDBの保存処理
                /// </summary>
                /// <param name="doc"></param>
                private bool SaveWorkDB(Document doc)
                {
                    SystemManager.Instance.LOGGER.Debug("SaveWorkDB start.");

                    bool ret = false;

                    try
                    {
                        // The page node supplies both the project id used to find the work
                        // database path and the page id passed to SaveAll. A document with no page
                        // node leaves ret false.
                        PO.PageNode pageNode = SystemManager.Instance.ProjectTreeManager.GetPageNode(doc);
                        if (pageNode != null)
                        {
                            var workDBPath = SystemManager.Instance.ProjectTreeManager.GetWorkDBPath(pageNode.Id.GetParentProjectId());
                            SystemManager.Instance.LOGGER.DebugFormat("●ワークDB保存 Page=[{0}] Document=[{0}] Database=[{1}] WorkDB=[{2}]●", pageNode.Name, doc.Name, workDBPath);
                            PageObjectDBManager pageObjDB = new PageObjectDBManager(workDBPath);
                            // ret holds SaveAll's result. Any exception, including one from a null
                            // ProjectTreeManager, is logged as fatal and leaves ret false.
                            ret = pageObjDB.SaveAll(doc.Database, pageNode.Id.Id);
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemManager.Instance.LOGGER.Fatal("DB保存エラー", ex);
                    }

                    SystemManager.Instance.LOGGER.Debug("SaveWorkDB end.");

                    return ret;
                }
            }
        }
    }
}
