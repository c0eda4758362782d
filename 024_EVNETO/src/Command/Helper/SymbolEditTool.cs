/*
 * Handles the editing of placed symbols. It switches between horizontal and vertical variants by
 * the "_H"/"_V" suffix on a name, shows the attribute edit dialog and writes its results back to
 * the symbol, refreshes wire information after edits, and lets the user pick a symbol in the
 * drawing. ShowFormEditAttributes is the main path. It reads attributes, layers and text styles
 * through the caller's transaction and reopens the dialog while the user asks to pick a reference
 * symbol through GetSelectPageSymbol. It then writes back the attributes, the catalog option, the
 * device size and the primary flag, and saves and reloads the symbol without committing. The
 * caller owns that transaction and decides whether to commit it.
 */
using EVNETO.Command.Cable;
using EVNETO.Common.Attribute;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.GUI;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// Static helpers that the symbol placement and edit commands share; the class holds no state
    /// beyond the suffix constants.
    /// </summary>
    public class SymbolEditTool
    {
        #region 向き回転シンボル名称制御

        /// <summary>
        /// File-path suffixes used with GetTurnedSymbolPath; block names use the same suffixes
        /// without the ".dwg" extension.
        /// </summary>
        private const string horizontalSymbolSuffixWithDwg = "_H.dwg";
        private const string verticalSymbolSuffixWithDwg = "_V.dwg";

        public static bool IsHorizontalBlockName(string blockName)
        {
            // Any name not ending in "_V" counts as horizontal, including names with no direction
            // suffix at all; a null name throws.
            return !blockName.EndsWith("_V");
        }

        /// <summary>
        /// 向き回転シンボルのファイルパス取得
        /// </summary>
        /// <param name="blockPath"></param>
        /// <returns></returns>
        public static string GetTurnedSymbolPath(string blockPath)
        {
            // For example "relay_H.dwg" becomes "relay_V.dwg"; if the name has neither suffix or
            // the file is missing, null is returned, because File.Exists is false for null.
            string path = GetTurnedName(blockPath, horizontalSymbolSuffixWithDwg, verticalSymbolSuffixWithDwg);
            return System.IO.File.Exists(path) ? path : null;
        }

        /// <summary>
        /// 向き回転シンボルのブロック名称取得
        /// </summary>
        /// <param name="blockName"></param>
        /// <returns></returns>
        public static string GetTurnedSymbolBlockName(string blockName)
        {
            // For example "PB_V" becomes "PB_H"; a name with neither suffix gives null, which
            // callers read as "no turned variant".
            return GetTurnedName(blockName, "_H", "_V");
        }

        /// <summary>
        /// 向き回転シンボルの名称編集
        /// </summary>
        /// <param name="name"></param>
        /// <param name="hSuff"></param>
        /// <param name="vSuff"></param>
        /// <returns></returns>
        private static string GetTurnedName(string name, string hSuff, string vSuff)
        {
            // The horizontal suffix is checked first; only the exact suffix length is removed
            // before the opposite suffix is appended.
            if (name.EndsWith(hSuff))
            {
                return name.Remove(name.Length - hSuff.Length) + vSuff;
            }
            else if (name.EndsWith(vSuff))
            {
                return name.Remove(name.Length - vSuff.Length) + hSuff;
            }
            else
            {
                return null;
            }
        }
        #endregion


        /// <summary>
        /// シンボル編集後配線情報更新処理
        /// </summary>
        public static void UpdateWireInfos(Document doc, Editor editor, PageNode pageInfo, IEnumerable<WireElement> modifiedSegments, IEnumerable<TypedValue> filterValues)
        {
            // Converts the modified segments to their handles and passes them to WireInfoUpdater,
            // scoped to the page and selection filter values.
            EVNETOApp.SystemManager.Instance.LOGGER.Info("配線情報更新処理実行");

            /* 配線情報更新 */
            var updater = new WireInfoUpdater(pageInfo, filterValues);
            updater.ExecuteFillOrClear(doc, modifiedSegments.Select(elem => elem.Handle), false);
        }

        /// <summary>
        /// シンボルの編集を行う属性値編集
        /// 形状長編集画面表示
        /// フォーム制御とシンボル図面反映
        /// </summary>
        /// <param name="symbol">対象シンボル</param>
        /// <param name="enableContinue">訂正時戻るボタン制御フラグ</param>
        /// <param name="isSort">順序並び替え処理の有無（変更属性値編集画面に反映）> _IsSortParts</param>
        /// <returns>キャンセル=0, OK=1, 続行=2</returns>
        public static SymbolEditStatus ShowFormEditAttributes(Transaction tran, Database db, PageSymbol symbol, bool enableContinue = false, bool isSort = true, bool isUpdate = false)
        {
            /* 訂正前属性値とフォームをシンボルから復元 */
            IList<string> layerNames = DwgInfoUtils.GetLayerNames(tran, db);
            // Layer and text style lists are read before the dialog opens so that the form can
            // offer them as choices.
            IList<string> textStyleNames = DwgInfoUtils.GetTextStyleNames(tran, db);
            IList<AttributeField> attrFields = symbol.GetAllAttributeFields(tran, db);
            // The original MAKER and CATALOGNO values are kept so that, after the dialog closes, a
            // manual change can be detected and the device size reset; each is null if the tag is
            // absent.
            var orgAttrMaker = attrFields.Where(i => i.Tag == "MAKER").Select(i => i.TextString).FirstOrDefault();
            var orgAttrCatalogNo = attrFields.Where(i => i.Tag == "CATALOGNO").Select(i => i.TextString).FirstOrDefault();
            // The short-circuit ensures the cast to CircuitSymbol happens only for circuit
            // symbols.
            var isPrimaryConfigurable = symbol.IsCircuitSymbol() && ((CircuitSymbol)symbol).IsPrimaryConfigurable;

            /* 簡易編集属性値の取得 */
            var catalogAttr = CatalogItemAttribute.FromString(symbol.GetXData().GetOption());


            var form = new FormEditPageSymbol(attrFields, textStyleNames, layerNames, enableContinue, symbol, isPrimaryConfigurable, isUpdate, catalogAttr);
            form.Text += " ( " + symbol.GetBlockName(tran, db) + " ) ";

            // ヘルパ起動
            form.ContactHelper = new CContactHelper(db, symbol.PageNodeId);

            // The dialog is modal; its result decides every following branch.
            var result = form.ShowDialog();

            // Retry means the user asked to pick a reference symbol in the drawing. The pick runs
            // and the dialog is shown again; if the pick is cancelled, ReferSymbol keeps its
            // previous value.
            while (result == System.Windows.Forms.DialogResult.Retry)
            {
                PageSymbol referSymbol;
                if (GetSelectPageSymbol(out referSymbol) == PromptStatus.OK)
                {
                    form.ReferSymbol = referSymbol;
                }
                result = form.ShowDialog();
            }
            // 続行以外の以下終了
            if (result != System.Windows.Forms.DialogResult.OK)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.Info("属性値編集キャンセル、処理中断");
                return SymbolEditStatus.Canceled;
            }
            /* 連続配置モードフラグ */
            var isContinue = form.IsContinue;
            // 属性編集による選択カタログ情報の更新
            if (form.Options != null) catalogAttr = form.Options;

            /* 変更値/編集値の取得と処理 */
            var modifiedItems = form.GetModifiedDataItems();

            EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("属性値編集 : 件数={0}", modifiedItems.Count);
            // Writes back when attributes changed or the catalog option string differs. For
            // example, zero modified items with a new catalog selection still updates Option and
            // calls SetAttributeFields with an empty set.
            if ((0 < modifiedItems.Count) || (catalogAttr != null && symbol.Option != catalogAttr.ToString()))
            {
                symbol.Option = catalogAttr != null ? catalogAttr.ToString() : null;
                symbol.SetAttributeFields(tran, db, modifiedItems, isSort);
            }

            /* 機器シンボルの場合 : 機器サイズ属性適用 */
            var resizableDevice = symbol as ResizableDeviceSymbol;
            if (resizableDevice != null)
            {
                // The effective maker and catalog number are the edited values if their tags
                // changed, otherwise the originals.
                var newMaker = modifiedItems.ContainsKey("MAKER") ? modifiedItems["MAKER"].TextString : orgAttrMaker;
                var newCatalogNo = modifiedItems.ContainsKey("CATALOGNO") ? modifiedItems["CATALOGNO"].TextString : orgAttrCatalogNo;
                var isResized = false;

                var catalogInfo = form.CatalogAttributes;
                // No catalog lookup happened in this dialog session, so sizes are reset only when
                // maker or catalog number was edited by hand.
                if (catalogInfo == null)
                {
                    if (newMaker != orgAttrMaker || newCatalogNo != orgAttrCatalogNo)
                    {
                        resizableDevice.ResetSizeParameters();
                        isResized = true;
                    }
                }
                else
                {
                    // That helper returns true in both of its branches, so a catalog lookup always
                    // leads to re-adjusting height and holes.
                    UpdateResizableDeviceAttributes(resizableDevice, newMaker, newCatalogNo, catalogInfo);
                    isResized = true;
                }

                if (isResized)
                {
                    // Height is adjusted before the holes are redrawn, and the regen after that
                    // refreshes the display; the regen is skipped when no document is active.
                    resizableDevice.AdjustHeight(tran, db);
                    resizableDevice.DrawHoles(tran, db, Matrix3d.Identity);

                    Document currentDoc = Application.DocumentManager.MdiActiveDocument;
                    if (currentDoc != null) currentDoc.Editor.Regen();
                }
            }

            /* 閉ループ計器シンボルの場合 */
            if (form.IsChangePrimaryEnabled)
            {
                var circuitSymbol = symbol as CircuitSymbol;
                if (circuitSymbol != null)
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("Primary編集可能シンボル : Primary={0}", form.IsPrimaryChecked);
                    circuitSymbol.SetPrimary(form.IsPrimaryChecked);
                }
            }

            // Saving and then reloading brings the in-memory symbol in line with the stored data
            // before the pair terminal update and before the caller uses it.
            symbol.AppSave(tran, db);
            symbol.AppLoad(tran, db);

            if (form.ContactHelper != null)
            {
                // For a symbol that is not a CircuitSymbol, the argument passed here is null.
                form.ContactHelper.UpdatePairTerminal(symbol as CircuitSymbol);
            }

            return isContinue ? SymbolEditStatus.Continue : SymbolEditStatus.OK;
        }

        /// <summary>
        /// カタログ呼出しによる機器シンボルサイズ指定属性値の変更
        /// （属性値編集フォームによるMakerとCatalogNoの変更は未反映）
        /// </summary>
        /// <param name="symbol"></param>
        /// <param name="maker"></param>
        /// <param name="catalogNo"></param>
        /// <param name="attrs"></param>
        /// <returns></returns>
        private static bool UpdateResizableDeviceAttributes(ResizableDeviceSymbol symbol, string maker, string catalogNo, Dictionary<string, string> attrs)
        {
            // Catalog values missing from the dictionary become empty strings. A null maker
            // therefore differs from them and triggers a reset.
            var _maker = attrs.ContainsKey("MAKER") ? attrs["MAKER"] : string.Empty;
            var _catalogNo = attrs.ContainsKey("CATALOGNO") ? attrs["CATALOGNO"] : string.Empty;

            // For example, dialog maker "A" and catalog number "X1", matching the catalog's "A"
            // and "X1", go on to parsing; if either one differs, the sizes are reset.
            if (maker != _maker || catalogNo != _catalogNo)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("カタログ取得時からMaker,CatalogNo変更済み、機器サイズ設定値リセット : maker={0}, catalogNo={1}", _maker, _catalogNo);
                symbol.ResetSizeParameters();

                return true;
            }
            else
            {
                string sHeight = attrs.ContainsKey("HEIGHT") ? attrs["HEIGHT"] : string.Empty;
                string sHoleX = attrs.ContainsKey("HOLEX") ? attrs["HOLEX"] : string.Empty;
                string sHoleY = attrs.ContainsKey("HOLEY") ? attrs["HOLEY"] : string.Empty;
                string sHoleR = attrs.ContainsKey("HOLER") ? attrs["HOLER"] : string.Empty;
                string sHoleW = attrs.ContainsKey("HOLEW") ? attrs["HOLEW"] : string.Empty;

                try
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("機器シンボルサイズ設定値 : Height={0}, HoleX={1}, HoleY={2}, HoleR={3}, HoleW={4}", sHeight, sHoleX, sHoleY, sHoleR, sHoleW);

                    // A missing value (empty string) or a non-numeric one makes double.Parse
                    // throw, which leads to the reset and the error message in the catch block.
                    // Parsing follows the current culture.
                    double newHeight = double.Parse(sHeight);
                    double newHoleX = double.Parse(sHoleX);
                    double newHoleY = double.Parse(sHoleY);
                    double newHoleR = double.Parse(sHoleR);
                    double newHoleW = double.Parse(sHoleW);

                    // The properties are assigned only after all five values parse, so a failure
                    // never leaves a partly updated size.
                    symbol.Height = newHeight;
                    symbol.HoleX = newHoleX;
                    symbol.HoleY = newHoleY;
                    symbol.HoleDiameter = newHoleR;
                    symbol.HoleInterval = newHoleW;
                }
                catch (Exception ex)
                {
                    symbol.ResetSizeParameters();
                    Message.Error(string.Format("カタログDB取得値の不正 : \nMaker={0}, CatalogNo={1} \nHeight={2}, HoleX={3}, HoleY={4}, HoleR={5}, HoleW={6}", 
                        maker, catalogNo, sHeight, sHoleX, sHoleY, sHoleR, sHoleW), ex);
                }
                return true;
            }
        }

        #region ユーティリティメソッド

        /// <summary>
        /// Prompts repeatedly until a page symbol is picked, returning OK with that symbol. Any
        /// non-OK prompt status is returned at once with selSymbol left null.
        /// </summary>
        public static PromptStatus GetSelectPageSymbol(out PageSymbol selSymbol)
        {
            selSymbol = null;

            Document currentDoc = Application.DocumentManager.MdiActiveDocument;
            Editor editor = currentDoc.Editor;

            PageSymbol symbol = null;

            while (symbol == null)
            {
                var entityId = ObjectId.Null;

                var options = new PromptEntityOptions("\nシンボルの選択:");
                options.AllowObjectOnLockedLayer = false;
                // Limits the pick to block references, and the previous line rejects objects on
                // locked layers.
                options.AddAllowedClass(typeof(BlockReference), true);

                PromptEntityResult peResult;

                // 左クリック以外の事前ハンドリング
                do
                {
                    // オブジェクトの事前選択 -> BlockReference指定での選択ハンドリング
                    peResult = UsePickOrPromptSelector.GetEntity(editor, options);
                    // Cancel, a keyword or an empty answer ends the whole selection, not just this
                    // attempt.
                    if (peResult.Status != PromptStatus.OK)
                    {
                        EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("左クリック以外指定、選択終了 : status={0}", peResult.Status);
                        return peResult.Status;
                    }
                    entityId = peResult.ObjectId;
                } while (!entityId.IsValid);


                // ページ対象シンボル選択（ページ以外？）
                if (PageTransactionManager.GetForCurrentPage(currentDoc).ReadThrowOnError((tran, db, pageId) =>
                {
                    // The lookup goes through the locked-layer check. An empty result returns true
                    // with symbol still null, so the "not a symbol" message is shown and the
                    // prompt repeats.
                    ObjectId[] ids = DwgInfoUtils.GetLockLayerObjectIDs(tran, new[] { entityId });
                    if (ids.Count() < 1)
                    {
                        EVNETOApp.SystemManager.Instance.LOGGER.WarnFormat("選択したオブジェクトが取得できない（ロック画層？） : handle={0}", entityId.Handle);
                        return true;
                    }

                    PageObjectFactory pageObjectFactory = new PageObjectFactory(tran, db, pageId);
                    ObjectId objectId = ids[0];

                    symbol = pageObjectFactory.GetPageSymbol(objectId);
                    if (symbol == null)
                    {
                        // When the object is not a page symbol, it is tried as a cable, whose own
                        // edit dialog opens if it loads. Symbol stays null either way, so the
                        // outer loop then prompts again.
                        CableSymbol cable = new CableSymbol(objectId, pageId);
                        if (cable.AppLoad(tran, db))
                        {
                            return CmdInsertCable.ShowFormEditAttributes(tran, db, cable) == SymbolEditStatus.OK;
                        }
                        EVNETOApp.SystemManager.Instance.LOGGER.WarnFormat("選択したオブジェクトが取得できない（対象シンボル以外？） : handle={0}", objectId.Handle);
                    }
                    return true;

                }) && (symbol != null))
                {
                    // Leaves the loop only when the lookup returned true and a page symbol was
                    // found.
                    break;
                }
                else
                {
                    editor.WriteMessage("\n選択要素はシンボルではありません。");
                }
            }

            selSymbol = symbol;
            return PromptStatus.OK;
        }
        #endregion


        public enum SymbolEditStatus
        {
            /// <summary>
            /// The numeric values match the return codes documented on ShowFormEditAttributes.
            /// </summary>
            Canceled = 0,
            OK = 1,
            Continue = 2,
        }
    }
}
