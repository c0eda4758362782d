/*
 * Collects block references from the user and wraps editor prompts so they run with object snap or
 * grid snap temporarily changed. GetSelection uses an existing pre-selection when there is one and
 * otherwise prompts, either for a single block reference or for a filtered multiple selection,
 * returning null when the user cancels. Each static wrapper opens a temporary system-variable
 * scope, makes one editor call inside it and returns the result, so the scope object is disposed
 * whether the prompt completes or throws.
 */
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using Itjp.Ijcad.Colors;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;

namespace EVNETO.Common.Interaction
{
    /// <summary>
    /// Pick,Prompt 選択
    /// </summary>
    public class UsePickOrPromptSelector
    {
        private readonly Editor _editor;

        /// <summary>
        /// For multiple selection an empty text leaves the editor's own prompt in place; the single
        /// pick uses MessageForAdding as its prompt as it is.
        /// </summary>
        public string MessageForAdding { get; set; }= string.Empty;
        public string MessageForRemoval { get; set; } = string.Empty;
        public UsePickOrPromptSelector(Editor editor)
        {
            this._editor = editor;
        }

        /// <summary>
        /// 事前選択または選択
        /// </summary>
        public SelectionSet? GetSelection(bool singleSelect = true)
        {
            // まず事前に選択されていれば、それを取得。
            PromptSelectionResult psr = _editor.SelectImplied();
            // Only an Error status counts as no pre-selection and leads to prompting; any other
            // status returns the pre-selected set as it is, without limiting it to block
            // references.
            if (psr.Status == PromptStatus.Error)
            {
                SelectionSet ss = null;
                if (singleSelect)
                {
                    PromptEntityOptions opt = new PromptEntityOptions(MessageForAdding);
                    opt.AllowObjectOnLockedLayer = false;
                    // True restricts picks to exactly BlockReference, excluding types derived from
                    // it.
                    opt.AddAllowedClass(typeof(BlockReference), true);
                    PromptEntityResult per = null;
                    // Repeats while the pick returns no object; when Misc.IsCancel ends the loop,
                    // per is set to null and the method returns null.
                    do
                    {
                        // Grid snap is switched off only around the pick itself.
                        using (new TemporarySNAPMODE(0))
                        {
                            per = _editor.GetEntity(opt);
                        }
                        if (Misc.IsCancel(per))
                        {
                            SystemManager.Instance.LOGGER.InfoFormat("左クリック以外指定、選択終了 : status={0}", psr.Status);
                            per = null;
                            break;
                        }
                    }
                    while (per.ObjectId == ObjectId.Null);
                    if(per == null)
                        return null;
                    
                    ss = SelectionSet.FromObjectIds(new[] { per.ObjectId });
                }
                else
                {
                    PromptSelectionOptions opt = new PromptSelectionOptions();
                    opt.RejectObjectsOnLockedLayers = false;
                    opt.AllowDuplicates = false;
                    opt.SingleOnly = false;
                    if (!string.IsNullOrEmpty(MessageForAdding))
                    {
                        opt.MessageForAdding = MessageForAdding;
                    }
                    if (!string.IsNullOrEmpty(MessageForRemoval))
                    {
                        opt.MessageForRemoval = MessageForRemoval;

                    }
                    //　ブロック参照オブジェクトのみを選択
                    SelectionFilter sf = new SelectionFilter(
                        new[] { new TypedValue((int)Itjp.Ijcad.DatabaseServices.DxfCode.Start, RXObject.GetClass(typeof(BlockReference)).DxfName),
                               });

                    psr = null;
                    // The filter above limits the selection to block references by DXF name.
                    // Cancel returns null, None returns the set when it holds objects, OK with
                    // objects leaves the loop, an empty result prompts again, and any other status
                    // returns null.
                    while (true)
                    {
                        psr = _editor.GetSelection(opt, sf);
                        if (psr.Status == PromptStatus.Cancel)
                        {
                            SystemManager.Instance.LOGGER.Info($"左クリック以外指定、選択終了 : status={psr.Status}");
                            return null;
                        }
                        else if (psr.Status == PromptStatus.None)
                        {
                            if (psr.Value.Count > 0)
                                return psr.Value;
                        }
                        else if (psr.Status == PromptStatus.OK)
                        {
                            if (psr.Value.Count > 0)
                                break;
                        }
                        else
                        {
                            SystemManager.Instance.LOGGER.Info($"左クリック以外指定、選択終了 : status={psr.Status}");
                            return null;
                        }
                    }
                    ss = psr.Value;
                }
                return ss;
            }
            // 事前選択を解除して、その選択セットを返す
            _editor.SetImpliedSelection(new ObjectId[] { });
            // The pre-selection is cleared before it is returned, so a later call finds no implied
            // selection and prompts instead of reusing it.
            return psr.Value;
        }

        /// <summary>
        /// Dragging 用ラッパー
        /// ObjectSnapを制御する
        /// </summary>
        /// <param name="editor"></param>
        /// <param name="jig"></param>
        /// <returns></returns>
        public static PromptResult DragWithoutObjectSnap(Editor editor, BlockJig jig)
        {
            // Object snap is set to 0 only for the length of the drag; the using scope is disposed
            // when Drag returns or throws.
            using (new TemporaryOSMODE(0)) // OSMODEを無しに設定; ObjectSnapにかからないような値
            {
                return editor.Drag(jig);
            }
        }
        /// <summary>
        /// Dragging 用ラッパー
        /// ObjectSnapを制御する
        /// </summary>
        /// <param name="editor"></param>
        /// <param name="opt"></param>
        /// <returns></returns>
        public static PromptResult DragWithoutObjectSnap(Editor editor, PromptDragOptions opt)
        {
            // Same scope pattern for a drag driven by prompt options.
            using (new TemporaryOSMODE(0)) // OSMODEを無しに設定; ObjectSnapにかからないような値
            {
                return editor.Drag(opt);
            }
        }
        /// <summary>
        /// Dragging 用ラッパー
        /// ObjectSnapを制御する
        /// </summary>
        /// <param name="editor"></param>
        /// <param name="selectionSet"></param>
        /// <param name="message"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        public static PromptResult DragWithoutObjectSnap(Editor editor, SelectionSet selectionSet, string message, DragCallback callback)
        {
            // The callback runs on each cursor move of the drag, while the temporary setting is in
            // effect.
            using (new TemporaryOSMODE(0)) // OSMODEを無しに設定; ObjectSnapにかからないような値
            {
                return editor.Drag(selectionSet, message, callback);
            }
        }

        /// <summary>
        /// GetPoint用　ラッパー
        /// ObjectSnapを制御する
        /// </summary>
        /// <param name="editor"></param>
        /// <param name="promptPointOptions"></param>
        /// <returns></returns>
        public static PromptPointResult GetPointWithoutObjectSnap(Editor editor, PromptPointOptions promptPointOptions)
        {
            // Object snap is off only while the point prompt is open.
            using (new TemporaryOSMODE(0)) // OSMODEを無しに設定; ObjectSnapにかからないような値
            {
                return editor.GetPoint(promptPointOptions);
            }
        }
        /// <summary>
        /// GetCorner用　ラッパー
        /// ObjectSnapを制御する
        /// </summary>
        /// <param name="editor"></param>
        /// <param name="promptCornerOptions"></param>
        /// <returns></returns>
        public static PromptPointResult GetCornerWithoutObjectSnap(Editor editor, PromptCornerOptions promptCornerOptions)
        {
            // The corner prompt follows the same pattern as the point prompt.
            using (new TemporaryOSMODE(0)) // OSMODEを無しに設定; ObjectSnapにかからないような値
            {
                return editor.GetCorner(promptCornerOptions);
            }
        }
        /// <summary>
        /// GetEntityをスナップ無しで取得
        /// </summary>
        /// <param name="editor"></param>
        /// <param name="option"></param>
        /// <returns></returns>
        public static PromptEntityResult GetEntity(Editor editor, PromptEntityOptions option)
        {
            // Unlike the OSMODE wrappers, this one changes grid snap through SNAPMODE and leaves
            // object snap as it is.
            PromptEntityResult per;
            using (new TemporarySNAPMODE(0))
            {
                per = editor.GetEntity(option);
            }
            return per;
        }
        /// <summary>
        /// Nested picks use the same SNAPMODE pattern as GetEntity.
        /// </summary>
        public static PromptNestedEntityResult GetNestedEntityWithoutSnap(Editor editor, PromptNestedEntityOptions option)
        {
            PromptNestedEntityResult pener;
            using (new TemporarySNAPMODE(0))
            {
                pener = editor.GetNestedEntity(option);
            }
            return pener;
        }
    }

}
