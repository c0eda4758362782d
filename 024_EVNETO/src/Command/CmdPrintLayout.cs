/*
 * Plots the current layout of each page selected in the project tree, one page at a time. Ids of
 * pages that fail are collected and shown together in one dialog at the end. A page that is open
 * in the editor is plotted from its document's database; any other page has its DWG read into a
 * temporary database for the plot. PlotLayout checks that the layout's plotter and paper exist,
 * asks for an output file when the output is a file, and then steps the publish engine through
 * BeginPlot, BeginDocument, BeginPage and graphics generation, followed by the matching End calls.
 * The batch subclass only sets IsBatch and then runs the same command.
 */
using System;
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.ApplicationServices.Core;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.PlottingServices;
using Itjp.Ijcad.Runtime;
using System.Collections.Generic;
using EVNETO.Command.Helper;
using System.IO;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.ProjectObject;
using Itjp.Ijcad.EditorInput;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO.Command
{
    /// <summary>
    /// Registered with CommandFlags.Session. Pages are taken from the project tree selection, not
    /// from the active drawing.
    /// </summary>
    class CmdPrintLayout : BaseCommand
    {
        /// <summary>
        /// コマンドエントリーポイント
        /// </summary>
        [CommandMethod("EVNETO", "PrintLayout", Itjp.Ijcad.Runtime.CommandFlags.Session)]
        public override void OnCommand()
        {
            try
            {
                if (!Init()) { return; }

                // IsBatch is passed to the page selection. An empty selection stops the command
                // with a message before anything is plotted.
                List<NodeId> nodes = SystemManager.Instance.ProjectTreeManager.GetSelectedPages(IsBatch).ToList();
                if (nodes == null || !nodes.Any())
                {
                    Message.Error("対象の図面を選択してください。");
                    return;
                }

                // Failures are collected instead of stopping the loop, so one failing page does
                // not prevent the others from being plotted.
                List<long> failedIds = new List<long>();

                // 対象図面を編集モードで開いているのかどうかで類型を取得方法を変える
                foreach (var nodeId in nodes)
                {
                    // Tree nodes that are not PageNode are skipped and are not counted as
                    // failures.
                    var node = nodeId.GetObject() as ProjectObject.PageNode;
                    if (node == null)
                    {
                        continue;
                    }

                    if (node.isOpened()){

                        // If an open page returns no Document, that page is neither plotted nor
                        // reported as failed.
                        if (node.GetDocument() is Document document)
                        {
                            if (!PlotLayout(document.Database, node.DwgPath))
                            {
                                failedIds.Add(node.Id.Id);
                            }
                        }
                    }
                    else
                    {                        
                        // A closed page is read into a database created only for this plot and
                        // disposed right afterwards. FileShare.Read lets other readers keep the
                        // file open meanwhile.
                        using (var database = new CadDatabase(false))
                        {
                            database.ReadDwgFile(node.GetDwgFullPath(), FileShare.Read, false, "");

                            if (!PlotLayout(database.Database, node.DwgPath))
                            {
                                failedIds.Add(node.Id.Id);
                            }
                        }

                        
                    }
                   
                }

                if (failedIds.Any())
                {
                    ProjectMenuCommandUtils.ShowErrorDialogForPages("次のページの印刷に失敗しました", failedIds);
                }
            }
            catch (System.Exception e)
            {
                SystemManager.Instance.LOGGER.Fatal("レイアウト印刷", e);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "レイアウト印刷", e.Message);
            }
            finally
            {                
                this.Exit();
            }
        }

        /// <summary>
        /// Returns false for a setup or plot error. Returns true on success, when the user cancels
        /// the output-file dialog, and when only the EndGenerateGraphics, EndPage or EndDocument
        /// step fails. Every failure is logged with the file name.
        /// </summary>
        private bool PlotLayout(Database acCurDb, string filename)
        {
            try
            {
                using (var acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    // The plot uses whichever layout is current in the given database, not a
                    // layout chosen by name.
                    var acObjCurLayoutId = DwgDictionaryUtils.GetCurrentLayoutId(acTrans, acCurDb);

                    // Get the current layout
                    var acLayout = acTrans.GetObject(acObjCurLayoutId, OpenMode.ForRead) as Layout;

                    // Both checks below compare names stored in the layout with what this machine
                    // offers. The plot configuration must not be "None" and must appear in the
                    // device list, and the layout's media must appear in that device's media list.
                    var prints = PlotSettingsValidator.Current;

                    // レイアウトが取得できない場合 か レイアウトで使用しようとしているプリンタが無い場合
                    if (acLayout.PlotConfigurationName == "None" ||
                        !prints.GetPlotDeviceList().Cast<string>().Any(a => a == acLayout.PlotConfigurationName))
                    {
                        // 対象図面にて使用できないプリンタが指定されている。
                        SystemManager.Instance.LOGGER.ErrorFormat("プリンタが見つからない filename={0}, printer={1}", filename, acLayout.PlotConfigurationName);
                        return false;
                    }

                    // レイアウトで使用しようとしているプリンタが対応している用紙がない場合
                    if (!prints.GetCanonicalMediaNameList(acLayout).Cast<string>().Any(a => a == acLayout.CanonicalMediaName))
                    {
                        SystemManager.Instance.LOGGER.ErrorFormat("用紙が対応していない filename={0}, medianame={1}", filename, acLayout.CanonicalMediaName);
                        return false;
                    }

                    // The PlotInfo refers to the layout by id. It is validated with media matching
                    // enabled before the engine uses it.
                    using (var plotInfo = new PlotInfo())
                    {
                        plotInfo.Layout = acLayout.ObjectId;


                        using (var plotSetValidator = new PlotSettings(acLayout.ModelType))
                        {
                            using (var validator = new PlotInfoValidator())
                            {
                                validator.MediaMatchingPolicy = MatchingPolicy.MatchEnabled;

                                validator.Validate(plotInfo);

                                // 印刷中の場合、処理中止
                                if (PlotFactory.ProcessPlotState != ProcessPlotState.NotPlotting)
                                {
                                    // A plot that is already running makes this page fail instead
                                    // of waiting for it.
                                    SystemManager.Instance.LOGGER.ErrorFormat("すでに印刷実行中のためスキップ filename={0}", filename);
                                    return false;
                                }

                                using (var plotEngine = PlotFactory.CreatePublishEngine())
                                {
                                    // Stays null for device output. A non-null path makes
                                    // BeginDocument write to that file.
                                    string outputPath = null;

                                    // **** 印刷先が「ファイル」の場合は出力パスを指定する。
                                    if (PlotConfigManager.CurrentConfig.IsPlotToFile || acLayout.PlotConfigurationName.ToUpper().Contains("PDF"))
                                    {
                                        // File output is chosen when the current plot config plots
                                        // to file, or when the plotter name contains PDF in any
                                        // letter case. The dialog opens in My Documents, proposes
                                        // the drawing's name without its extension, and offers
                                        // only PDF.
                                        var opt = new PromptSaveFileOptions("印刷結果を名前を付けて保存");
                                        opt.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                                        opt.InitialFileName = Path.GetFileNameWithoutExtension(filename);
                                        var ext = PlotConfigManager.CurrentConfig.DefaultFileExtension;

                                        opt.Filter = "PDF ドキュメント (*.pdf)|*.pdf";
                                        var res = Application.DocumentManager.MdiActiveDocument.Editor.GetFileNameForSave(opt);
                                        if (res.Status != PromptStatus.OK)
                                        {
                                            SystemManager.Instance.LOGGER.ErrorFormat("ファイル出力先が取得できなかった filename={0}", filename);
                                            // A cancelled dialog returns true, so nothing is
                                            // plotted and the page is not listed as failed.
                                            return true;
                                        }

                                        outputPath = res.StringResult;
                                    }

                                    try
                                    {
                                        // From here on, a failed Begin step closes only the steps
                                        // already begun, in reverse order. A BeginDocument failure
                                        // ends the plot; a BeginPage failure ends the document and
                                        // the plot; a graphics failure ends the page, the document
                                        // and the plot.
                                        plotEngine.BeginPlot(null, null);
                                    }
                                    catch (Itjp.Ijcad.Runtime.Exception e)
                                    {
                                        SystemManager.Instance.LOGGER.ErrorFormat("BeginPlot時にエラー発生 filename={0}, ex={1}", filename, e);
                                        return false;
                                    }
                                    try
                                    {
                                        // **** 第5引数 bToFile 印刷先、第6引数 出力ファイル
                                        plotEngine.BeginDocument(plotInfo, filename, null, 1, outputPath != null, outputPath);

                                    }
                                    catch (Itjp.Ijcad.Runtime.Exception e)
                                    {
                                        plotEngine.EndPlot(null);
                                        SystemManager.Instance.LOGGER.ErrorFormat("BeginDocument時にエラー発生 filename={0}, ex={1}", filename, e);
                                        return false;
                                    }


                                    try
                                    {
                                        var plotPageInfo = new PlotPageInfo();
                                        plotEngine.BeginPage(plotPageInfo, plotInfo, true /*** firstPage ***/, null);

                                    }
                                    catch (Itjp.Ijcad.Runtime.Exception e)
                                    {
                                        plotEngine.EndDocument(null);
                                        plotEngine.EndPlot(null);
                                        SystemManager.Instance.LOGGER.ErrorFormat("BeginPage時にエラー発生 filename={0}, ex={1}", filename, e);
                                        return false;
                                    }

                                    try
                                    {
                                        plotEngine.BeginGenerateGraphics(null);
                                    }
                                    catch (Itjp.Ijcad.Runtime.Exception e)
                                    {
                                        plotEngine.EndPage(null);
                                        plotEngine.EndDocument(null);
                                        plotEngine.EndPlot(null);
                                        SystemManager.Instance.LOGGER.ErrorFormat("EBeginGenerateGraphics時にエラー発生 filename={0}, ex={1}", filename, e);
                                        return false;
                                    }

                                    try
                                    {
                                        // Failures in EndGenerateGraphics, EndPage and EndDocument
                                        // are only logged, so the later End calls still run. Of
                                        // the End steps, only an EndPlot failure makes the page
                                        // count as failed.
                                        plotEngine.EndGenerateGraphics(null);
                                    }
                                    catch (Itjp.Ijcad.Runtime.Exception e)
                                    {
                                        SystemManager.Instance.LOGGER.ErrorFormat("EndGenerateGraphics時にエラー発生 filename={0}, ex={1}", filename, e);
                                    }

                                    try
                                    {
                                        plotEngine.EndPage(null);
                                    }
                                    catch (Itjp.Ijcad.Runtime.Exception e)
                                    {
                                        SystemManager.Instance.LOGGER.ErrorFormat("EndPage時にエラー発生 filename={0}, ex={1}", filename, e);
                                    }
                                    try
                                    {
                                        plotEngine.EndDocument(null);
                                    }
                                    catch (Itjp.Ijcad.Runtime.Exception e)
                                    {
                                        SystemManager.Instance.LOGGER.ErrorFormat("EndDocument時にエラー発生 filename={0}, ex={1}", filename, e);
                                    }


                                    try
                                    {
                                        plotEngine.EndPlot(null);
                                    }
                                    catch (Itjp.Ijcad.Runtime.Exception e)
                                    {
                                        SystemManager.Instance.LOGGER.ErrorFormat("EndPlot時にエラー発生 filename={0}, ex={1}", filename, e);
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any exception that is not caught above ends up here as a failure. This includes
                // an exception thrown by a cleanup End call inside one of the Begin catch blocks.
                SystemManager.Instance.LOGGER.FatalFormat("印刷で例外発生 filename={0}, ex={1}", filename, e);
                return false;
            }

            return true;
        }
    }

    class CmdPrintLayoutBatch : CmdPrintLayout
    {
        /// <summary>
        /// コマンドエントリーポイント
        /// </summary>
        [CommandMethod("EVNETO", "PrintLayoutBatch", Itjp.Ijcad.Runtime.CommandFlags.Session)]
        public override void OnCommand()
        {
            // IsBatch has to be set before base.OnCommand, which passes it to the page selection.
            IsBatch = true;
            base.OnCommand();
        }
    }
}
