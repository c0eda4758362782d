/*
 * Implements the InsertCircuitOfDevice command, which lets the user pick a circuit drawing for a
 * device and place it on the current page. After Init succeeds, a selection dialog returns records
 * and the first one with a circuit path is taken. The file's drawing type is then read from a side
 * database. A symbol drawing goes to the shared symbol insertion routine, while a pattern drawing
 * is previewed with a jig, placed at the picked point and copied inside a transaction. Early
 * returns and exceptions both pass through the finally block that calls Exit.
 */
using Itjp.Ijcad.ApplicationServices;
using EVNETO.Common.EVNETOApp;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EVNETO.Command.Circuit
{
    internal class CmdCircuitFromDevice : Common.Page.PageCommand
    {
        /// <summary>
        /// Kind of drawing detected by ReadDrawingType; eUnknown marks a file that cannot be
        /// placed.
        /// </summary>
        enum DWGFileType
        {
            eUnknown = 0,
            eSymbol = 1,
            ePattern = 2
        }

        // コマンドの開始
        [Itjp.Ijcad.Runtime.CommandMethod("InsertCircuitOfDevice", Itjp.Ijcad.Runtime.CommandFlags.Modal | Itjp.Ijcad.Runtime.CommandFlags.Session)]
        public void InsertCircuitShape()
        {
            try
            {
                // Returning here still runs the finally block, so Exit is called even when
                // initialization fails.
                if (!Init())
                {
                    return;
                }

                //回路図シンボル選択フォーム表示
                CircuitShapeRecord? selRecord = null;
                // The dialog is opened on the path of the current work database and is disposed
                // before placement starts.
                using (FormCircuitShape f = new FormCircuitShape(SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path))
                {
                    if (Itjp.Ijcad.ApplicationServices.Application.ShowModalDialog(f) != DialogResult.OK)
                    {
                        return;
                    }

                    //回路図パスがブランクの場合は処理中断
                    selRecord = f.SelectedRecords.FirstOrDefault(x => false == string.IsNullOrEmpty(x.CircuitPath));
                    // Records with an empty circuit path are skipped, so a selection in which none
                    // has a path ends here with a warning.
                    if (null == selRecord)
                    {
                        SystemManager.Instance.LOGGER.Warn("回路図パスが設定された配置回路シンボル選択結果が空：処理終了");
                        Common.Interaction.Message.Warning("回路パス\nシンボルdwgファイルの不正あるいは使用中の可能性があります。");
                        return;
                    }
                }

                //回路図パスファイル存在確認
                string circuitPath = selRecord.CircuitPath;
                // A missing file is reported by name here, before any attempt is made to open it
                // as a drawing.
                if (false == File.Exists(circuitPath))
                {
                    SystemManager.Instance.LOGGER.Warn($"選択回路図パス{circuitPath}が存在しない：処理終了");
                    Common.Interaction.Message.Warning($"{circuitPath}が見つかりません。");
                    return;
                }

                var dest = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                var fileType = ReadDrawingType(circuitPath);
                switch (fileType)
                {
                    case DWGFileType.eSymbol:
                        //回路図シンボルを配置する
                        Helper.DefaultSymbolInsertExecutor ex = new Helper.DefaultSymbolInsertExecutor(false);
                        ex.CurrentPage = _pageInfo;
                        ex.ReferenceSymbol = selRecord;
                        // Symbol files go through the same insertion path as ordinary symbols,
                        // using the page transaction rather than a local one.
                        CmdInsertSymbol.InsertSymbol(dest, circuitPath, _pageInfo, CurrentPageTransaction, ex);
                        break;
                    case DWGFileType.ePattern:
                        //回路図パターンボックスを取り込み配置する
                        using (var tr = dest.TransactionManager.StartTransaction())
                        {
                            //ジグの準備
                            var jigBlock = CreateJigBlock(dest, circuitPath);
                            jigBlock.LayerId = dest.Database.LayerZero;

                            //配置位置指定
                            Itjp.Ijcad.Geometry.Point3d insertPoint = new Itjp.Ijcad.Geometry.Point3d();
                            // The jig shows the pattern preview while the user picks the insertion
                            // point; no value means the pick was cancelled.
                            var ptRes = Common.Interaction.BlockAttribJig.SelectPoint(tr, dest.Editor, jigBlock, null, false);
                            if (false == ptRes.HasValue)
                            {
                                // Leaving without Commit lets the disposed transaction discard its
                                // changes, and the finally block still calls Exit.
                                return;
                            }
                            insertPoint = ptRes.Value;

                            //パターンボックスのコピー
                            if (PatternBox.CmdDeployPattern.CopyFromPatternFile(tr, insertPoint, circuitPath))
                            {
                                // The transaction is committed only when the pattern copy reports
                                // success; otherwise it is disposed uncommitted.
                                tr.Commit();
                            }
                        }
                        break;
                    case DWGFileType.eUnknown:
                    // Unknown covers files that are neither symbol nor pattern drawings, as well
                    // as files that could not be read.
                    default:
                        SystemManager.Instance.LOGGER.Warn($"選択回路図パス{circuitPath}は配置可能な図面ではない：処理終了");
                        Common.Interaction.Message.Warning($"配置可能な回路図ではありません。");
                        return;
                }
            }
            catch (Exception e)
            {
                // Any exception is logged as fatal and shown to the user with its message instead
                // of propagating to the host.
                SystemManager.Instance.LOGGER.Fatal("回路シンボル配置", e);
                Common.Interaction.Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "回路シンボル配置", e.Message);
            }
            finally
            {
                //終了処理
                Exit();
            }
        }

        /// <summary>
        /// Builds a preview reference at the origin from a block table record created from the
        /// pattern file, and returns null when that record id is not valid.
        /// </summary>
        private Itjp.Ijcad.DatabaseServices.BlockReference? CreateJigBlock(Document doc, string filePath)
        {
            var recId = PatternBox.CmdDeployPattern.CreateJigBlockBockTableRecord(doc, filePath);
            if (false == recId.IsValid)
            {
                return null;
            }

            return new Itjp.Ijcad.DatabaseServices.BlockReference(Itjp.Ijcad.Geometry.Point3d.Origin, recId);
        }

        /// <summary>
        /// Lets other code check a path with the same detection the command uses: any readable
        /// symbol or pattern drawing passes.
        /// </summary>
        internal static bool IsValidCircuitSymbolPath(string symbolPath)
        {
            var fileType = ReadDrawingType(symbolPath);
            return fileType != DWGFileType.eUnknown;
        }

        /// <summary>
        /// Opens the drawing into a separate database with no document, using shared read access.
        /// The symbol test runs first, so a file that passes both tests is treated as a symbol.
        /// Read failures are logged and yield eUnknown rather than an exception.
        /// </summary>
        private static DWGFileType ReadDrawingType(string symbolPath)
        {
            DWGFileType fileType = DWGFileType.eUnknown;
            try
            {
                using (var db = new Itjp.Ijcad.DatabaseServices.Database(false, true))
                {
                    db.ReadDwgFile(symbolPath, FileShare.Read, true, "");

                    if (IsSymbolFile(db))
                    {
                        fileType = DWGFileType.eSymbol;
                    }
                    else if (IsPatternFile(db))
                    {
                        fileType = DWGFileType.ePattern;
                    }
                }
            }
            catch (Exception e)
            {
                SystemManager.Instance.LOGGER.Error("ファイルからの図面種類取得失敗", e);
                fileType = DWGFileType.eUnknown;
            }
            return fileType;
        }

        /// <summary>
        /// A drawing counts as a symbol file only when its page-symbol dictionary exists and its
        /// app name equals the type name of CircuitSymbol or CircuitWireSymbol, so renaming those
        /// classes changes which files match.
        /// </summary>
        private static bool IsSymbolFile(Itjp.Ijcad.DatabaseServices.Database dwgDb)
        {
            var docData = Common.Utility.DwgDictionaryUtils.LoadPageSymbolDictionary(dwgDb);
            if (null == docData)
            {
                return false;
            }

            var appName = docData.GetAppName();
            if (appName != typeof(PageObject.CircuitSymbol).Name && appName != typeof(PageObject.CircuitWireSymbol).Name)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Pattern detection is delegated entirely to SpecHolderManager.
        /// </summary>
        private static bool IsPatternFile(Itjp.Ijcad.DatabaseServices.Database dwgDb)
        {
            return PatternBox.SpecHolderManager.IsValidPatternDatabase(dwgDb);
        }
    }
}
