/*
 * Runs the title-block attribute command. After Init and a check that the drawing is a frame
 * drawing, a first transaction builds a TitleBlockSetting from default project, page and base
 * entries. Each default is overlaid with the matching attribute definition already in the drawing,
 * and the transaction also collects text style names. An empty setting raises an exception that
 * the outer catch reports. After the dialog returns OK, a base point is taken from the drawing
 * extents and unmatched entries are moved to the Zuwaku layer. A second transaction creates that
 * layer and the title block, and commits only if creation succeeds.
 */
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Utility;
using EVNETO.GUI;
using EVNETO.ProjectObject;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DwgApp = Itjp.Ijcad.ApplicationServices.Application;
using DocLock = Itjp.Ijcad.ApplicationServices.DocumentLock;
using DocMgr = Itjp.Ijcad.ApplicationServices.DocumentCollection;
using Document = Itjp.Ijcad.ApplicationServices.Document;
using Transaction = Itjp.Ijcad.DatabaseServices.Transaction;
using Message = EVNETO.Common.Interaction.Message;
using CommandMethod = Itjp.Ijcad.Runtime.CommandMethodAttribute;
using CommandFlags = Itjp.Ijcad.Runtime.CommandFlags;

namespace EVNETO.Command
{
    /// <summary>
    /// 表題欄コマンド
    /// </summary>
    internal class CmdInsertTitleBlock : BaseCommand
    {
        // レイヤ名
        private const string LayerZuwaku = "Zuwaku";

        #region ユーザーメソッド

        /// <summary>
        /// 終了
        /// </summary>
        private void OnExit()
        {
            // Called from finally, so Exit runs on every path out of OnCommand.
            Exit();
        }

        /// <summary>
        /// 既定値の読込
        /// </summary>
        private void SetDefaultSetting(Transaction tr, Itjp.Ijcad.DatabaseServices.Database db, Itjp.Ijcad.EditorInput.Editor ed, TitleBlockSetting setting)
        {
            // Rebuilds setting.InfoList from scratch in a fixed order: project, page, then base
            // entries. Every default entry is added. Only entries whose Tag matches an existing
            // attribute definition are overwritten from it and marked IsCreate.
            TitleBlockFactory fact = new TitleBlockFactory();
            var insertAttr = fact.GetAttrDefAll(tr, db, ed);
            setting.InfoList.Clear();

            // 追加文字：図面情報で乗っ取る、図面番号：ページ番号で乗っ取る
            Action<TitleBlockInfo> addInfo = (info) =>
            {
                // Find returns the first definition with the tag, so later duplicates of a tag are
                // ignored.
                var src = insertAttr.Find(dat => dat.Tag == info.Tag);
                if (src != null)
                {
                    info.IsCreate = true;
                    info.IsDisplay = src.IsDisplay;
                    info.IsInsert = src.IsInsert;
                    info.Prompt = src.Prompt;
                    info.TextString = src.TextString;
                    info.Layer = src.Layer;
                    info.TextStyle = src.TextStyle;
                    info.Position = src.Position;
                    info.Justify = src.Justify;
                    info.Height = src.Height;
                }

                // Added even without a match, so the list length always equals the number of
                // default entries.
                setting.InfoList.Add(info);
            };

            // プロジェクト属性
            foreach (TitleBlockInfo info in fact.GetProjectAttrDefault())
            {
                addInfo(info);
            }

            // ページ属性
            foreach (TitleBlockInfo info in fact.GetPageAttrDefault())
            {
                addInfo(info);
            }

            // 基本発注者・受注者紐付け（受注者（発電機等対応）含む）
            foreach (TitleBlockInfo info in fact.GetBaseSetNames())
            {
                addInfo(info);
            }
        }
        #endregion

        /// <summary>
        /// 表題欄属性設定
        /// </summary>
        [CommandMethod("EVNETO", "InsertTitleBlock", CommandFlags.DocExclusiveLock)]
        public override void OnCommand()
        {
            try
            {
                if (!Init())
                {
                    return;
                }

                Document currentDoc = DwgApp.DocumentManager.MdiActiveDocument;
                Itjp.Ijcad.DatabaseServices.Database db = currentDoc.Database;
                // Stops without a message when IsStartUp rejects the current document for this
                // command.
                if (!IsStartUp(currentDoc, "表題欄属性", DrawKind.Zuwaku))
                {
                    return;
                }

                TitleBlockSetting setting = new TitleBlockSetting();
                List<string> textStyleNames = new List<string>();
                using (Transaction tr = currentDoc.TransactionManager.StartTransaction())
                {
                    try
                    {
                        // 既存データを読み込み
                        SetDefaultSetting(tr, db, currentDoc.Editor, setting);

                        textStyleNames.AddRange(DwgInfoUtils.GetTextStyleNames(tr, currentDoc.Database));

                        // Committed although it only reads, so the transaction closes normally
                        // before the dialog opens.
                        tr.Commit();
                    }
                    catch
                    {
                        // Rethrown to the outer catch, which logs the error and shows it with the
                        // command name.
                        tr.Abort();
                        throw;
                    }
                }

                // Because every default is added, the list is empty only when all three default
                // sources returned nothing.
                if (setting.InfoList.Count == 0)
                {
                    throw new Exception(string.Format(
                        "{0}データがありません。\n{1}",
                        "属性",
                        "属性作成コマンドで属性を作成後、本機能を実行して下さい。"));
                }

                FormCreateHyodairan for表題欄 = new FormCreateHyodairan(setting, textStyleNames);
                if (for表題欄.ShowDialog() == DialogResult.OK)
                {
                    var newSetting = for表題欄.Setting;
                    if (newSetting.InfoList.Count > 0)
                    {
                        // 文字列の挿入
                        // 表題欄は図面の限界枠にかかわらず、図面任意の位置へ挿入できるよう、
                        // 図面要素の全てのがいちを取得し、その右上を表題欄の基準位置とする。
                        // 座標系はUCSを考慮しない絶対座標系
                        var extents = DwgInfoUtils.GetEntityExtentsAll(db);
                        // A drawing with no entities uses the origin for both corners, so the base
                        // point becomes (0,0,0).
                        if (!extents.HasValue) {

                            extents = new Itjp.Ijcad.Geometry.Extents3d(Itjp.Ijcad.Geometry.Point3d.Origin, Itjp.Ijcad.Geometry.Point3d.Origin);
                        }
                        // X comes from MaxPoint and Y from MinPoint. For extents (0,0)–(420,297),
                        // the base point is (420,0,0), in world coordinates.
                        Itjp.Ijcad.Geometry.Point3d basePnt = new Itjp.Ijcad.Geometry.Point3d(extents.Value.MaxPoint.X, extents.Value.MinPoint.Y, 0);

                        // 属性文字のレイヤを変更
                        foreach (TitleBlockInfo info in newSetting.InfoList)
                        {
                            // Entries to insert that matched no existing definition go on the
                            // Zuwaku layer. Matched entries keep the layer copied from their
                            // definition.
                            if (info.IsInsert && !info.IsCreate)
                            {
                                info.Layer = LayerZuwaku;
                            }
                        }

                        using (Transaction tr = currentDoc.TransactionManager.StartTransaction())
                        {
                            try
                            {
                                // レイヤ定義処理の追加
                                DwgInfoUtils.CreateLayer(tr, db, LayerZuwaku);

                                TitleBlockFactory fact = new TitleBlockFactory();
                                // Without Commit, the layer creation and any partial title-block
                                // changes are not kept when the transaction is disposed.
                                if (fact.Create(tr, db, newSetting, basePnt))
                                {
                                    tr.Commit();
                                }
                                else
                                {
                                    SystemManager.Instance.LOGGER.Error("属性文字の作成に失敗");
                                }
                            }
                            catch
                            {
                                // Rethrown to the outer catch; the uncommitted transaction is
                                // discarded on disposal.
                                throw;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the exception and shows it with the command name; the data-missing
                // exception thrown above also ends here.
                SystemManager.Instance.LOGGER.Fatal("表題欄属性設定", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", new[] { "表題欄属性設定", ex.Message });
            }
            finally
            {
                OnExit();
            }
        }
    }
}
