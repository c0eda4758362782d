/*
 * Draws, reads, inserts and queries Zuwaku drawings in a CAD database. Create checks the paper
 * size against the margins, fills the corner list _aryRect, then draws the outline, the corner
 * ticks and the address lines and labels as tagged entities on the "Zuwaku" layer, and finally
 * stores the ZuwakuInfo in the drawing's dictionary. Read loads that ZuwakuInfo back from a DWG
 * file. Insert calls Read, fills _dicTitleBlock from the page and its parent project through init,
 * then copies the DWG in as a block and turns its attribute definitions into filled attribute
 * references. UpateAttribute and the GetAllZuwaku and GetZuwakuAttr methods later rewrite or
 * collect those attributes, unlocking the "Zuwaku" layer around the work and locking it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Windows;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// Instance state is shared between the public entry points and the private drawing helpers:
    /// Create, Read and Insert each overwrite _zuwaku, and the address helpers read and advance
    /// _addressTextCounter while they draw.
    /// </summary>
    public class ZuwakuFactory
    {
        /// <summary>
        /// Length in drawing units of each arm of the L-shaped tick that CreateCorner draws at the
        /// paper corners.
        /// </summary>
        const double cornerLength = 10;
        /// <summary>
        /// Page passed to init by Insert; init uses it to find the parent project.
        /// </summary>
        EVNETO.ProjectObject.PageNode _page = null;
        /// <summary>
        /// Path of the source DWG, set by init and used by Insert as the file the block is built
        /// from.
        /// </summary>
        string _zuwakuPath = "";
        /// <summary>
        /// Maps attribute tag to its title block entry. init fills it with project values first and
        /// page values second, and the attribute action in Insert reads it to replace default
        /// attribute text.
        /// </summary>
        Dictionary<string, TitleBlockInfo> _dicTitleBlock = new Dictionary<string, TitleBlockInfo>();
        /// <summary>
        /// Current ZuwakuInfo. It is set by Create, by Read and by Insert, and the drawing helpers
        /// take their sizes, counts and label settings from it.
        /// </summary>
        ZuwakuInfo _zuwaku = null;
        /// <summary>
        /// Corners of the area inside the margins, in this order: [0] bottom-left, [1]
        /// bottom-right, [2] top-right, [3] top-left. The address helpers pick corners by these
        /// indexes, so the order must stay as it is.
        /// </summary>
        List<Point3d> _aryRect = new List<Point3d>();

        /// <summary>
        /// Index of the next address label. The address loop raises it once for each pair of
        /// labels, and CreateText raises it further for each label it skips.
        /// </summary>
        int _addressTextCounter = 0;

        /// <summary>コンストラクタ</summary>
        public ZuwakuFactory()
        {
        }

        /// <summary>レイヤー、図枠のロック/ロック解除をします。</summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">図枠DWG</param>
        /// <param name="isLock">ロックである時はtrue</param>
        public static void SetLayerLock(Transaction tr, Database db, bool isLock)
        {
            // All lock changes in this class go through here and act only on the "Zuwaku" layer.
            DwgInfoUtils.SetLayerLock(tr, db, "Zuwaku", isLock);
        }

        /// <summary>図枠図面を作成する</summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">図枠DWG</param>
        /// <param name="zuwakuInfo">図枠情報</param>
        /// <returns>true:成功/false:失敗</returns>
        public bool Create(Transaction tr, Database db, ZuwakuInfo zuwakuInfo)
        {
            // Any exception below, including the size checks, is logged and turned into a false
            // result.
            try
            {
                // 作図リストを初期化
                _zuwaku = zuwakuInfo;
                // Writes every layout setting to the debug log before drawing, so that a failed
                // build can be traced back to its input.
                SystemManager.Instance.LOGGER.DebugFormat("図枠作成[横={0}][縦={1}][マージン：Top={2} / Bottom={3} / Left={4} / Right={5}][アドレス線種類={6}][列：種類={7} / 個数={8} / 距離={9} / 均等={10}][行：種類={11} / 個数={12} / 距離={13} / 均等={14}][不使用番号数={15}][不使用英字数={16}]",
                                                         _zuwaku.PaperWidth, _zuwaku.PaperHeight, _zuwaku.MarginTop, _zuwaku.MarginBottom, _zuwaku.MarginLeft, _zuwaku.MarginRight, _zuwaku.AddressLine,
                                                         _zuwaku.ColNumberFlg, _zuwaku.ColCount, _zuwaku.AddressWidth, _zuwaku.SelectCountTypeCol,
                                                         _zuwaku.RowNumberFlg, _zuwaku.RowCount, _zuwaku.AddressHeigh, _zuwaku.SelectCountTypeRow, _zuwaku.NoAddressNumber.Count(), _zuwaku.NoAddressString.Count());

                // 作図可能な大きさか
                double width = _zuwaku.PaperWidth - _zuwaku.MarginLeft - _zuwaku.MarginRight;
                double height = _zuwaku.PaperHeight - _zuwaku.MarginTop - _zuwaku.MarginBottom;
                // The usable area must be clearly positive. A width that is zero within the
                // tolerance of IsEqualRealVector is rejected as well; for example a 420 wide paper
                // with left and right margins of 10 gives a width of 400, which passes.
                if (width <= 0 || MathUtility.IsEqualRealVector(width, 0))
                {
                    // Thrown only to jump to the catch below, which logs it and returns false.
                    throw new ArgumentException("用紙サイズの幅がマイナスしている。");
                }
                if (height <= 0 || MathUtility.IsEqualRealVector(height, 0))
                {
                    throw new ArgumentException("用紙サイズの高さがマイナスしている。");
                }

                // レイヤーを改めて作成
                DwgInfoUtils.CreateLayer(tr, db, "Zuwaku");

                // 図枠を作図する。
                _aryRect.Clear();
                // The rectangle is built counter-clockwise from the bottom-left, inset by the
                // margins; for example paper 420 x 297 with every margin at 10 gives (10,10),
                // (410,10), (410,287), (10,287).
                _aryRect.Add(new Point3d(_zuwaku.MarginLeft, _zuwaku.MarginBottom, 0));
                _aryRect.Add(new Point3d(_zuwaku.PaperWidth - _zuwaku.MarginRight, _zuwaku.MarginBottom, 0));
                _aryRect.Add(new Point3d(_zuwaku.PaperWidth - _zuwaku.MarginRight, _zuwaku.PaperHeight - _zuwaku.MarginTop, 0));
                _aryRect.Add(new Point3d(_zuwaku.MarginLeft, _zuwaku.PaperHeight - _zuwaku.MarginTop, 0));
                // The base point stored with the info is the top-left inner corner, which is also
                // where the row and column labels start.
                _zuwaku.BasePoint = _aryRect[3];

                // The outline and the corner ticks must be drawn after _aryRect is filled, because
                // both read it or _zuwaku.
                CreateOutline(tr, db);
                CreateCorner(tr, db);
                // アドレス線作図
                CreateAddressLine(tr, db);

                // The info is saved only after the drawing succeeds, because the address helpers
                // fill AddressRowNames and AddressColNames while they draw. If the save fails, the
                // entities already drawn stay in the caller's transaction, and the caller decides
                // whether to commit them.
                if (!DwgDictionaryUtils.SaveZuwakuDictionary(tr, db, _zuwaku))
                {
                    SystemManager.Instance.LOGGER.Error("Dictionaryへの登録失敗。");
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Validation errors and drawing errors end up here; the caller sees only false.
                SystemManager.Instance.LOGGER.Error(ex);
                return false;
            }

            return true;
        }

        /// <summary>図枠情報エンティティの作図情報をインスタンスに読み込みます。</summary>
        /// <param name="path">図枠DWGファイルパス</param>
        /// <param name="errMsg">エラーメッセージ</param>
        /// <returns>有効な場合、図枠情報インスタンス/無効な場合、null</returns>
        public ZuwakuInfo Read(string path, out string errMsg)
        {
            // Stays null unless the file opens and holds a saved ZuwakuInfo; errMsg then tells the
            // caller which of the two cases failed.
            ZuwakuInfo zuwakuInfo = null;
            errMsg = "";

            try
            {
                // The database is disposed when the block ends, so the returned info must not keep
                // references into it.
                using (CadDatabase db = new CadDatabase(false))
                {
                    // 図枠を読み込み
                    db.ReadDwgFile(path, System.IO.FileShare.Read, true, "");
                    // The overload below also sets the _zuwaku field and copies the file name into
                    // Path.
                    zuwakuInfo = Read(db.Database);
                    // The file opened but has no saved info, so it is treated as a DWG of the
                    // wrong kind.
                    if (zuwakuInfo == null)
                    {
                        errMsg = "図枠のDWGファイルを選択して下さい。";
                    }
                }
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
                // Any failure to open or read, such as the file being held open elsewhere, becomes
                // a message that names only the file, not the full path.
                errMsg = "図枠のDWGファイルが開けません。\n" + System.IO.Path.GetFileName(path) + " を開いている場合は閉じてください。";
            }

            return zuwakuInfo;
        }

        /// <summary>図枠情報エンティティの作図情報をインスタンスに読み込みます。</summary>
        /// <param name="db">図枠DB</param>
        public ZuwakuInfo Read(Database db)
        {
            // 初期化
            _zuwaku = null;

            try
            {
                // Null means the dictionary holds no Zuwaku data; this is reported as null and is
                // not an error.
                _zuwaku = DwgDictionaryUtils.LoadZuwakuDictionary(db);
                if (_zuwaku == null)
                {
                    return null;
                }

                // Path comes from the database itself, so an info loaded from a file remembers
                // where it came from.
                _zuwaku.Path = db.Filename;
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
                return null;
            }

            return _zuwaku;
        }

        /// <summary>図枠をDWG図面に挿入します。</summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="cs">カレント座標情報</param>
        /// <param name="pageNode">DWGに設定するページ情報</param>
        /// <param name="path">図枠DWGファイルパス</param>
        /// <returns>成功時、ZuwakuSymbol/失敗時、null</returns>
        public ZuwakuSymbol Insert(Transaction tr, Database db, Matrix3d cs, ProjectObject.PageNode pageNode, string path)
        {
            // Stays null on every failure path, and the layer is locked at the end only when it is
            // not null.
            ZuwakuSymbol zuwaku = null;

            try
            {
                string errMsg;
                // 図枠の読み込み
                _zuwaku = Read(path, out errMsg);
                // The read error message is discarded here; a file that cannot be read simply
                // makes Insert return null.
                if (_zuwaku == null)
                {
                    return null;
                }

                // 初期化処理
                init(pageNode, path);

                // ※挿入時アクションの作成
                Action<BlockReference, ObjectId> actNextObject = (blockReference, id) =>
                {
                    // Only two kinds of object in the source DWG are changed while it is copied.
                    // Xlines become separators and attribute definitions become attribute
                    // references; every other object is copied as it is.
                    if (DwgInfoUtils.IsObjectClass(id, typeof(Xline)))
                    {
                        Separator separator = new Separator(id);
                        // AppLoad succeeds only when the xline carries separator data; a plain
                        // xline is left untouched.
                        if (separator.AppLoad(tr, db))
                        {
                            // The "Separate" layer is made non-plottable and is unlocked only
                            // while the new separator is created.
                            ObjectId layerID = DwgInfoUtils.CreateLayer(tr, db, "Separate");
                            LayerTableRecord rec = tr.GetObject(layerID, OpenMode.ForWrite) as LayerTableRecord;
                            if (rec != null)
                            {
                                try
                                {
                                    // The finally block locks the layer again even if
                                    // CreateSeparator throws.
                                    rec.IsPlottable = false;
                                    rec.IsLocked = false;
                                    Separator.CreateSeparator(tr, db, separator.BasePoint, separator.IsHorizontal);
                                }
                                finally
                                {
                                    rec.IsLocked = true;
                                }
                            }

                            // The separator record on the copied xline is deleted once a
                            // replacement exists at the same base point and direction. This runs
                            // even when the layer record could not be opened.
                            separator.Delete();
                            separator.AppSave(tr, db);
                        }
                    }
                    else if (DwgInfoUtils.IsObjectClass(id, typeof(AttributeDefinition)))
                    {
                        // Each attribute definition in the source becomes a reference on the
                        // inserted block, so the block shows editable title block fields.
                        AttributeDefinition attDef = tr.GetObject(id, OpenMode.ForRead) as AttributeDefinition;
                        using (AttributeReference attRef = new AttributeReference())
                        {
                            // SetAttributeFromBlock places the attribute through the block's
                            // transform, so the text lands where the definition sits after the
                            // block is placed.
                            attRef.SetAttributeFromBlock(attDef, blockReference.BlockTransform);
                            attRef.LockPositionInBlock = false;
                            attRef.TextStyleId = attDef.TextStyleId;
                            attRef.Invisible = attDef.Invisible;
                            attRef.Tag = attDef.Tag;
                            attRef.TextString = attDef.TextString;
                            // A value from the page or project replaces the definition's default
                            // text only when it is non-empty; an empty value keeps the default.
                            if (_dicTitleBlock.ContainsKey(attDef.Tag))
                            {
                                var strText = _dicTitleBlock[attDef.Tag].TextString;
                                if (!string.IsNullOrEmpty(strText))
                                {
                                    attRef.TextString = strText;
                                }
                            }

                            // The attribute is appended to the block reference first and then
                            // registered with the transaction as a new object.
                            blockReference.AttributeCollection.AppendAttribute(attRef);
                            tr.AddNewlyCreatedDBObject(attRef, true);
                        }
                    }
                };

                // The block is built from _zuwakuPath, which init set to the same path that was
                // just read, and the action above runs for each object copied in.
                ObjectId symbolId = DwgInfoUtils.CreateSymbolFromDwg(tr, db, cs, _zuwakuPath, actNextObject, true);
                // 実尺設定の場合
                if (DwgInfoUtils.IsActualScale(tr, db))
                {
                    // When the drawing uses actual scale, the block's scale is changed using the
                    // page id.
                    DwgInfoUtils.ChangeBlockScaleFactor(tr, db, symbolId, pageNode.Id.Id, true, false);
                }

                // The new symbol carries the info read from the file on the "Zuwaku" layer. It is
                // saved first and then loaded again, so its tag data matches what was written.
                zuwaku = new ZuwakuSymbol(symbolId);
                zuwaku.Info = _zuwaku;
                zuwaku.Layer = "Zuwaku";
                zuwaku.AppSave(tr, db);

                // 作図した図枠情報のリロード ※シンボルTAGデータの読み込み
                zuwaku.AppLoad(tr, db);
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
                return null;
            }

            // 作図失敗でない場合
            if (zuwaku != null)
            {
                // Only a successful insert locks the layer; the exception path has already
                // returned.
                SetLayerLock(tr, db, true);
            }

            return zuwaku;
        }

        /// <summary>図枠属性情報更新を更新する</summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">CAD図面</param>
        /// <param name="zuwaku">図枠図面シンボル情報</param>
        /// <param name="pageNode">ページノード情報</param>
        /// <param name="projNode">プロジェクトノード情報</param>
        /// <returns>真:成功/偽:失敗</returns>
        public bool UpateAttribute(Transaction tr, Database db, ZuwakuSymbol zuwaku, PageNode pageNode, ProjectNode projNode)
        {
            // Without a page there is nothing to write, so the method fails at once; a null
            // project only skips the project values.
            if (pageNode == null)
            {
                return false;
            }

            // Page values are collected into tagValues, project values into projValues. The two
            // are merged and then written to the attributes in one pass.
            TitleBlockFactory factory = new TitleBlockFactory();

            Dictionary<string, string> tagValues = new Dictionary<string, string>();

            // ページデフォルト情報を更新
            Action<TitleBlockInfo, int> cutDef = (TitleBlockInfo att, int idx) =>
            {
                // The index is the position of the attribute's prompt in factory.AryPageInfo.
                // Indexes 0 to 5 map to fixed page fields, and -1 (no match) or any other index
                // records nothing.
                string value = "";
                switch (idx)
                {
                    case 0: value = pageNode.Name; break;
                    case 1: value = pageNode.ScaleNumerator.ToString(); break;
                    case 2: value = pageNode.ScaleDenominator.ToString(); break;
                    case 3: value = pageNode.PageNumber.ToString(); break;
                    case 4: value = pageNode.Description; break;
                    case 5: value = pageNode.Location; break;
                    default: return;
                }
                tagValues[att.Tag] = value;
            };
            // Custom page attribute at position idx. It writes the page's InfoList value straight
            // to the matching attribute reference and also records it in tagValues.
            Action<TitleBlockInfo, int> actAtt = (TitleBlockInfo att, int idx) =>
            {
                // GetAttributeList is called again on each use, so every custom attribute scans
                // the symbol's attributes anew.
                foreach (AttributeReference attRef in zuwaku.GetAttributeList(tr, db))
                {
                    // The value is recorded only when the symbol has at least one attribute,
                    // because the assignment sits inside the loop.
                    tagValues[att.Tag] = pageNode.Info.InfoList[idx];
                    if (attRef.Tag == att.Tag)
                    {
                        // The reference is upgraded to write only while its text is set, then set
                        // back to read.
                        attRef.UpgradeOpen();
                        attRef.TextString = pageNode.Info.InfoList[idx];
                        attRef.DowngradeOpen();
                        // The first reference with a matching tag ends the scan, so a later
                        // reference with the same tag is not changed by this action.
                        return;
                    }
                    // References that do not match are disposed before the next one is read.
                    attRef.Dispose();
                }
            };
            // The public SetPageValue below runs cutDef for the default page attributes and actAtt
            // for the custom ones.
            SetPageValue(factory, pageNode, cutDef, actAtt);

            // プロジェクト情報
            Dictionary<string, string> projValues = new Dictionary<string, string>();
            // Project values are gathered only when a project node is given.
            if (projNode != null)
            {
                foreach (TitleBlockInfo dat in factory.GetProjectAttrDefault())
                {
                    // A default project attribute is matched by its prompt against the second
                    // element of each AryProjectInfo entry. Positions 0, 1 and 2 take the project
                    // name, standard and description.
                    int idx = factory.AryProjectInfo.FindIndex(val => (val[1].ToString() == dat.Prompt));
                    string val = null;
                    switch (idx)
                    {
                        case 0:
                            val = projNode.Name;
                            break;
                        case 1:
                            val = projNode.Standard;
                            break;
                        case 2:
                            val = projNode.Description;
                            break;
                        // Prompts that are not found, or are found at another position, add
                        // nothing.
                        default: continue;
                    }
                    projValues[dat.Tag] = val;
                }

                // Custom project attributes are paired with InfoList by position, so the first
                // attribute takes InfoList[0], the next InfoList[1], and so on.
                int f = 0;
                foreach (TitleBlockInfo att in factory.GetProjectAttr(projNode.Info.InfoID))
                {
                    projValues[att.Tag] = projNode.Info.InfoList[f++];
                }
            }

            // プロジェクトの設定値をページと統合
            foreach (var item in projValues)
            {
                // On a shared tag the page value wins unless it is null or empty, in which case
                // the project value fills it in; for example a page description of "" and a
                // project description of "Main" gives "Main".
                if (tagValues.ContainsKey(item.Key))
                {
                    if (string.IsNullOrEmpty(tagValues[item.Key]))
                    {
                        tagValues[item.Key] = item.Value;
                    }

                    continue;
                }
                // Tags found only in the project are added as they are.
                tagValues[item.Key] = item.Value;
            }

            // 属性を一気に設定
            foreach (AttributeReference attRef in zuwaku.GetAttributeList(tr, db))
            {
                string atValue = null;
                // Attributes whose tag has no collected value keep their current text.
                if (tagValues.TryGetValue(attRef.Tag, out atValue))
                {
                    attRef.UpgradeOpen();
                    attRef.TextString = atValue;
                    attRef.DowngradeOpen();
                }
            }

            // Once a page is given the result is always true, even if nothing matched.
            return true;
        }

        /// <summary>図枠エンティティを削除する</summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">図枠図面</param>
        /// <param name="ed">CADエディタ</param>
        public void DeleteEntity(Transaction tr, Database db, Editor ed)
        {
            // 図枠を削除
            SelectionFilter sfilterEntry = new SelectionFilter(new TypedValue[] {new TypedValue((int) DxfCode.ExtendedDataRegAppName, typeof(ZuwakuEntitySymbol).Name),});
            // Selects every entity in the drawing whose extended data uses the ZuwakuEntitySymbol
            // application name, that is, the entities tagged by CreateText and CreateLine.
            PromptSelectionResult entry = ed.SelectAll(sfilterEntry);
            if (entry.Status == PromptStatus.OK)
            {
                // Each entity is removed through its symbol wrapper, and AppSave writes that
                // removal.
                foreach (ObjectId targetId in entry.Value.GetObjectIds())
                {
                    ZuwakuEntitySymbol equip = new ZuwakuEntitySymbol(targetId);
                    // Nothing happens when the selection finds no entities, because the status is
                    // not OK.
                    equip.Delete();
                    equip.AppSave(tr, db);
                }
            }
        }

        /// <summary>図枠図面内の図枠情報を取得する</summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">CADの図枠</param>
        /// <param name="ed">CADエディタ</param>
        /// <returns>図枠情報リスト</returns>
        public IList<ZuwakuSymbol> GetAllZuwaku(Transaction tr, Database db, Editor ed)
        {
            // 戻り値
            IList<ZuwakuSymbol> result = new List<ZuwakuSymbol>();

            // 図枠レイヤーをロック解除
            SetLayerLock(tr, db, false);

            // 条件
            SelectionFilter filter = new SelectionFilter(new TypedValue[] { new TypedValue((int)DxfCode.ExtendedDataRegAppName, typeof(ZuwakuSymbol).Name) });

            // 図枠取得が成功する場合
            PromptSelectionResult ret = ed.SelectAll(filter);
            // The layer is unlocked before the selection and locked again after the loop, whether
            // or not anything was found.
            if (ret.Status == PromptStatus.OK)
            {
                foreach (ObjectId oid in ret.Value.GetObjectIds())
                {
                    ZuwakuSymbol zuwaku = new ZuwakuSymbol(oid);
                    // A block is returned only if its Zuwaku data loads; other entities with the
                    // same application name are skipped.
                    if (zuwaku.AppLoad(tr, db))
                    {
                        result.Add(zuwaku);
                    }
                }
            }

            // 図枠レイヤーのロック
            SetLayerLock(tr, db, true);

            return result;
        }

        /// <summary>すべての図枠情報を取得します。</summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">図枠情報</param>
        /// <returns>図枠情報リスト</returns>
        public IList<ZuwakuSymbol> GetAllZuwaku(Transaction tr, Database db)
        {
            // 図枠レイヤーをロック解除
            SetLayerLock(tr, db, false);

            // 戻り値
            List<ZuwakuSymbol> result = new List<ZuwakuSymbol>();
            // Walks model space directly instead of using an editor selection, so it also works on
            // a database that has no editor.
            foreach (Entity ent in DwgInfoUtils.IterateModelSpace(tr, db, true))
            {
                // Only block references can be Zuwaku symbols; AppLoad then rules out blocks that
                // carry no Zuwaku data.
                if (ent is BlockReference)
                {
                    ZuwakuSymbol zuwaku = new ZuwakuSymbol(ent.ObjectId);
                    if (zuwaku.AppLoad(tr, db))
                    {
                        result.Add(zuwaku);
                    }
                }
            }

            // 図枠レイヤーのロック
            SetLayerLock(tr, db, true);

            return result;
        }

        /// <summary>すべての図枠属性情報を取得し図枠図面情報リストを返却する</summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">CAD図面</param>
        /// <param name="ed">CADエディタ</param>
        /// <returns>すべての図枠属性情報のリスト</returns>
        public List<TitleBlockInfo> GetZuwakuAttrAll(Transaction tr, Database db, Editor ed)
        {
            // 戻り値
            List<TitleBlockInfo> result = new List<TitleBlockInfo>();

            // 図枠条件
            SelectionFilter sfilterEntry = new SelectionFilter(new TypedValue[] {
                 new TypedValue((int)DxfCode.Start, "INSERT")
                ,new TypedValue((int)DxfCode.ExtendedDataRegAppName, typeof(ZuwakuSymbol).Name)
            });

            // 図枠が存在する場合
            PromptSelectionResult entry = ed.SelectAll(sfilterEntry);
            // The layer is unlocked only when at least one INSERT with Zuwaku data was found;
            // otherwise it is left as it was.
            if (entry.Status == PromptStatus.OK)
            {
                // 図枠レイヤーロック解除
                SetLayerLock(tr, db, false);

                // 図枠のオブジェクトID配列
                ObjectId[] targetIds = entry.Value.GetObjectIds();
                // GetZuwakuAttr keeps only the first attribute for each tag across all the
                // selected symbols.
                result.AddRange(GetZuwakuAttr(tr, db, targetIds));

                // 図枠レイヤーロック
                SetLayerLock(tr, db, true);
            }

            return result;
        }

        /// <summary>CAD図面の図枠から属性情報を取得する</summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">CAD図面</param>
        /// <returns>CAD図面の図枠から属性情報</returns>
        public List<TitleBlockInfo> GetZuwakuAttrAll(Transaction tr, CadDatabase db)
        {
            // 戻り値
            List<TitleBlockInfo> result = new List<TitleBlockInfo>();
            // GetAllZuwaku unlocks and locks the layer by itself, so the symbol ids are collected
            // before the unlock below.
            ObjectId[] ids = GetAllZuwaku(tr, db.Database).Select(x => x.GetObjectID(db.Database)).ToArray();
            // 返却値
            if (ids.Count() > 0)
            {
                // レイヤー解除
                SetLayerLock(tr, db.Database, false);
                // The layer is unlocked again only for reading the attributes, and only when at
                // least one symbol was found.
                result.AddRange(GetZuwakuAttr(tr, db.Database, ids));
                // レイヤーロック
                SetLayerLock(tr, db.Database, true);
            }
            return result;
        }

        /// <summary>図枠属性情報を取得する</summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">CAD図面</param>
        /// <param name="objectIds">図枠オブジェクトID</param>
        /// <returns>図枠属性情報のリスト</returns>
        public List<TitleBlockInfo> GetZuwakuAttr(Transaction tr, Database db, ObjectId[] objectIds)
        {
            // 返却値
            List<TitleBlockInfo> result = new List<TitleBlockInfo>();
            foreach (ObjectId targetId in objectIds)
            {
                ZuwakuSymbol zuwaku = new ZuwakuSymbol(targetId);
                // Ids whose Zuwaku data does not load are skipped without a log entry.
                if (!zuwaku.AppLoad(tr, db))
                {
                    continue;
                }

                // 図枠の属性を取り出す
                foreach (AttributeReference attRef in zuwaku.GetAttributeList(tr, db))
                {
                    // 項目名を取得
                    TitleBlockInfo attTitle = new TitleBlockInfo(attRef);
                    // 同名が存在する場合
                    if (result.Exists(val => val.Tag == attTitle.Tag))
                    {
                        // The first tag seen wins, so with two symbols both holding "TITLE", only
                        // the first symbol's value is returned.
                        SystemManager.Instance.LOGGER.DebugFormat("属性名に重複がありました。[{0}]", attTitle.Tag);
                        continue;
                    }

                    // 属性項目を追加
                    result.Add(attTitle);
                }
            }

            return result;
        }

        /// <summary>explorerで図枠ファイルを検索する</summary>
        /// <param name="dwgPath">指定図枠ファイルパス</param>
        /// <returns>ファイルパス</returns>
		public string OpenFileDialog(string dwgPath)
		{
			// ファイル名取得
			string path = "";
			// DoNotTransferRemoteFiles is the only flag used for this dialog.
			OpenFileDialog.OpenFileDialogFlags flags = Itjp.Ijcad.Windows.OpenFileDialog.OpenFileDialogFlags.DoNotTransferRemoteFiles;
			// dwgPath is passed as the dialog's starting file, and the filter allows .dwg and .dwt
			// files.
			OpenFileDialog OpenFileDialog1 = new OpenFileDialog("図枠DWGファイルの選択", dwgPath, "dwg;dwt", "Select File", flags);
			if (OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
                path = OpenFileDialog1.Filename;
            }
            // An empty string means the user cancelled the dialog.
            return path;
		}

        /// <summary>ZuwakuFactory.PitchType指定のセルテキストを作図する</summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="ptBase">図枠基本点</param>
        /// <param name="pitch">文字列の表示分割ピッチ</param>
        /// <param name="maxLen">文字を表示する限界値</param>
        /// <param name="ids">オブジェクトIDリスト</param>
        /// <param name="type">ピッチのタイプ ※ヨコ/タテ</param>
        /// <param name="act">デリゲート処理 ※処理時に文字列が渡される</param>
        private static void CalcurateAddressLine(
            Transaction tr
            , Point3d ptBase
            , double pitch
            , double maxLen
            , IList<ObjectId> ids
            , PitchType type
            , Action<string> act)
        {
            int ptCounter = 0;
            // GetAddress yields one joined string for each band of texts, nearest band first, and
            // act receives each string in turn.
            foreach (string result in GetAddress(tr, ptBase, ids, type))
            {
                act(result);

                // Stops once the total pitch goes past maxLen, but only after act has been called
                // for that band; with pitch 50 and maxLen 120 the totals are 50, 100 and 150, so
                // three strings are passed before the method returns.
                ptCounter++;
                // ピッチの集計全長を計算
                double ptLen = pitch * ptCounter;

                // 基本点から移動し切ったか
                if (ptLen > maxLen && !MathUtility.IsEqualRealPoint(ptLen, maxLen))
                {
                    return;
                }
            }
        }

        // ピッチのタイプ
        public enum PitchType
        {
            /// <summary>
            /// Horizontal bands texts by their distance along the X axis, and Vertical bands them
            /// by their distance along the Y axis.
            /// </summary>
            Horizontal = 0,
            Vertical = 1 << 0,
        }

        /// <summary>基本点から指定した方向ベクトルでソートされた表示文字列を返却する</summary>
        /// <param name="tr">トランザクション情報</param>
        /// <param name="pt">基本点</param>
        /// <param name="ids">文字列のオブジェクトIDリスト</param>
        /// <param name="type">ピッチのタイプ ※ヨコ/タテ</param>
        /// <returns>アドレス文字コレクション</returns>
        private static IEnumerable<string> GetAddress(Transaction tr, Point3d pt, IList<ObjectId> ids, PitchType type)
        {
            // The axis is a unit vector, so the dot product below gives the distance from the base
            // point along that axis only.
            Vector3d vect = (PitchType.Horizontal == type) ? Vector3d.XAxis : Vector3d.YAxis;

            // One PointText per band of texts that lie at about the same distance from the base
            // point.
            List<PointText> aryPoint = new List<PointText>();
            foreach (ObjectId id in ids)
            {
                double dist = 0;
                string text = "";
                Point3d position = Point3d.Origin;

                // ※テキストの場合
                DBText entText = tr.GetObject(id, OpenMode.ForRead) as DBText;
                // Both DBText and MText are read. Any other entity, or a text with no content, is
                // skipped at the empty check below.
                if (entText != null)
                {
                    text = entText.TextString;
                    position = entText.Position;
                    // Abs makes texts on either side of the base point equal when their distances
                    // match.
                    dist = Math.Abs(vect.DotProduct(position - pt));
                }
                else
                {
                    // ※マルチテキストの場合
                    MText entMText = tr.GetObject(id, OpenMode.ForRead) as MText;
                    if (entMText != null)
                    {
                        text = entMText.Text;
                        position = entMText.Location;
                        dist = Math.Abs(vect.DotProduct(position - pt));
                    }
                }

                // Entities that are not text, and texts with an empty string, never form a band.
                if (string.IsNullOrEmpty(text))
                {
                    continue;
                }

                KeyValuePair<Point3d, string> pair = new KeyValuePair<Point3d, string>(position, text);
                // A text joins the first band whose distance is within 1 drawing unit of the
                // band's first text; for example distances 100.0, 100.6 and 101.3 give two bands,
                // because 101.3 is 1.3 away from 100.0.
                int fi = aryPoint.FindIndex(r => (Math.Abs(r.Distance - dist) < 1));
                if (fi >= 0)
                {
                    aryPoint[fi].AryText.Add(pair);
                }
                else
                {
                    // A new band takes its distance from its first text, and later members never
                    // change that distance.
                    aryPoint.Add(new PointText(dist, pair.Key, pair.Value));
                }
            }

            // ピッチ毎の配列をソートする
            aryPoint.Sort((r1, r2) => r1.Distance.CompareTo(r2.Distance));

            // 検索結果を返却
            foreach (PointText ptText in aryPoint)
            {
                // The method is an iterator, so the texts are read only when the result is
                // enumerated, and the transaction must still be open at that point.
                yield return ptText.GetSortedString(type);
            }
        }

        #region 属性要素クラス

        /// <summary>
        /// One band of texts at about the same distance from the base point, each kept with its
        /// position so the band can be joined in order.
        /// </summary>
        class PointText
        {
            /// <summary>
            /// Distance of the band's first text, used both for grouping and for sorting the bands.
            /// </summary>
            public double Distance;
            /// <summary>
            /// Each entry pairs a text's insertion point with its string.
            /// </summary>
            public List<KeyValuePair<Point3d, string>> AryText = new List<KeyValuePair<Point3d, string>>();

            public PointText(double dist, Point3d pt, string text)
            {
                Distance = dist;
                AryText.Add(new KeyValuePair<Point3d, string>(pt, text));
            }

            /// <summary>
            /// Joins the band's texts in reading order for the pitch type and returns an empty
            /// string only if every text is empty.
            /// </summary>
            public string GetSortedString(PitchType type)
            {
                string retStr = "";

                // 順に文字列をソートして
                if (PitchType.Horizontal == type)
                {
                    // A horizontal band groups texts by their X distance, so its members are
                    // joined bottom to top; "1" at y=10 and "2" at y=20 give "12".
                    AryText.Sort((r1, r2) => r1.Key.Y.CompareTo(r2.Key.Y));
                }
                else
                {
                    // A vertical band is joined right to left, by descending X.
                    AryText.Sort((r1, r2) => r2.Key.X.CompareTo(r1.Key.X));
                }

                // 文字列を連結
                foreach (var item in AryText)
                {
                    // Texts are joined with no separator between them.
                    retStr += item.Value;
                }

                return retStr;
            }
        }

        #endregion

        #region 図枠作成

        /// <summary>アウトラインを作図する</summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">図枠のCAD図面</param>
        private void CreateOutline(Transaction tr, Database db)
        {
            // Draws each edge from a corner to the next one, then closes the loop from the last
            // corner back to the first.
            int cnt = _aryRect.Count;
            for (int i = 0; i < cnt - 1; i++)
            {
                CreateLine(tr, db, _aryRect[i], _aryRect[i + 1]);
            }
            CreateLine(tr, db, _aryRect[cnt - 1], _aryRect[0]);
        }

        /// <summary>アウトラインのコーナー部を作図する</summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">図枠のCAD図面</param>
        private void CreateCorner(Transaction tr, Database db)
        {
            // The vector is captured by the lambda below and turned a quarter turn on each use, so
            // it keeps changing from one corner to the next.
            Vector3d vect = new Vector3d(cornerLength, 0, 0);

            // Each call draws two arms at one corner, before and after a 90 degree
            // counter-clockwise turn.
            Action<Point3d> actionLine = (pt) =>
            {
                CreateLine(tr, db, pt, pt + vect);
                // Tracing with length 10: at (0,0) the arms point +X then +Y, at (W,0) +Y then -X,
                // at (W,H) -X then -Y, and at (0,H) -Y then +X, so every L points into the paper.
                vect = vect.RotateBy(Math.PI / 2, Vector3d.ZAxis);
                CreateLine(tr, db, pt, pt + vect);
            };

            // Ticks sit on the paper corners, not on the margin rectangle, so they lie in the
            // margins.
            actionLine(Point3d.Origin);
            actionLine(new Point3d(_zuwaku.PaperWidth, 0, 0));
            actionLine(new Point3d(_zuwaku.PaperWidth, _zuwaku.PaperHeight, 0));
            actionLine(new Point3d(0, _zuwaku.PaperHeight, 0));
        }

        /// <summary>アドレス線を作図する</summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">図枠CAD図面</param>
        private void CreateAddressLine(Transaction tr, Database db)
        {
            // RowCol draws row labels before column labels; each kind resets _addressTextCounter,
            // so the two numberings are independent.
            switch (_zuwaku.AddressLine)
            {
                case ZuwakuInfo.AddressLineType.RowCol:
                    CreateAddressLineRow(tr, db);
                    CreateAddressLineCol(tr, db);
                    break;
                case ZuwakuInfo.AddressLineType.Row:
                    CreateAddressLineRow(tr, db);
                    break;
                case ZuwakuInfo.AddressLineType.Col:
                    CreateAddressLineCol(tr, db);
                    break;
                // Any other address line type draws no labels and leaves the name lists as they
                // were.
                default:
                    break;
            }
        }

        /// <summary>アドレス線の共通処理メソッド ※横列アドレス</summary>
        /// <param name="actText">テキスト作図デリゲート</param>
        /// <param name="actLine">ライン作図デリゲート</param>
        private void AddressActionRow(Action<Point3d, bool> actText, Action<Point3d, Point3d> actLine)
        {
            // 四方線の方向ベクトル
            Vector3d vectX1 = new Vector3d(-_zuwaku.MarginLeft, 0, 0);
            // Row labels run down the left and right margins. The side vectors reach out to the
            // paper edge, and the pitch moves down by AddressHeigh.
            Vector3d vectX2 = new Vector3d(_zuwaku.MarginRight, 0, 0);
            Vector3d vectYow = new Vector3d(0, -_zuwaku.AddressHeigh, 0);

            // Numbering starts again for each kind of label.
            _addressTextCounter = 0;
            int nCnt = 1;
            // When called from CreateAddressLine this test always holds, so nCnt is RowCount; 1 is
            // only a fallback.
            if (ZuwakuInfo.AddressLineType.RowCol == _zuwaku.AddressLine
                || ZuwakuInfo.AddressLineType.Row == _zuwaku.AddressLine)
            {
                nCnt = _zuwaku.RowCount;
            }

            // Side 1 starts at the top-left corner and side 2 at the top-right one. The bottom
            // corners are the end points that the last cell is stretched to.
            AddressActionLoop(nCnt, new KeyValuePair<Point3d, Vector3d>(_aryRect[3], vectX1), new KeyValuePair<Point3d, Vector3d>(_aryRect[2], vectX2), vectYow, actText, actLine, _aryRect[0], _aryRect[1]);
        }

        /// <summary>アドレス線の共通処理メソッド ※縦列アドレス</summary>
        /// <param name="actText">テキスト作図デリゲート</param>
        /// <param name="actLine">ライン作図デリゲート</param>
        private void AddressActionCol(Action<Point3d, bool> actText, Action<Point3d, Point3d> actLine)
        {
            // 四方線の方向ベクトル
            Vector3d vectY1 = new Vector3d(0, -_zuwaku.MarginBottom, 0);
            // Column labels run along the top and bottom margins. The side vectors reach the paper
            // edge and the pitch moves right by AddressWidth.
            Vector3d vectY2 = new Vector3d(0, _zuwaku.MarginTop, 0);
            Vector3d vectX = new Vector3d(_zuwaku.AddressWidth, 0, 0);

            _addressTextCounter = 0;
            // As with rows, the count is ColCount whenever this runs from CreateAddressLine.
            int nCnt = 1;
            if (ZuwakuInfo.AddressLineType.RowCol == _zuwaku.AddressLine
                || ZuwakuInfo.AddressLineType.Col == _zuwaku.AddressLine)
            {
                nCnt = _zuwaku.ColCount;
            }

            // Side 1 is the top margin and side 2 the bottom margin. Each moves left to right from
            // the left corners, and the last cell is stretched to the right corners.
            AddressActionLoop(nCnt, new KeyValuePair<Point3d, Vector3d>(_aryRect[3], vectY2), new KeyValuePair<Point3d, Vector3d>(_aryRect[0], vectY1), vectX, actText, actLine, _aryRect[2], _aryRect[1]);
        }

        /// <summary>アドレス線の共通処理メソッド</summary>
        /// <param name="nCnt">表示可能な数</param>
        /// <param name="pair1">基本点、方向ベクトル1</param>
        /// <param name="pair2">基本点、方向ベクトル2</param>
        /// <param name="vectPitch">文字列間隔ベクトル</param>
        /// <param name="actText">テキスト作図デリゲート</param>
        /// <param name="actLine">ライン作図デリゲート</param>
        /// <param name="ptLast1">最終文字列の配置する基本ポイント1</param>
        /// <param name="ptLast2">最終文字列の配置する基本ポイント2</param>
        private void AddressActionLoop(int nCnt, KeyValuePair<Point3d, Vector3d> pair1, KeyValuePair<Point3d, Vector3d> pair2, Vector3d vectPitch
            , Action<Point3d, bool> actText, Action<Point3d, Point3d> actLine, Point3d ptLast1, Point3d ptLast2)
        {
            // The two sides move together by the same pitch, so each label and tick on one side
            // faces its pair on the other.
            Point3d ptBase1 = pair1.Key;
            Point3d ptBase2 = pair2.Key;

            // Centre of a normal cell: half the margin out from the inner edge and half a pitch
            // along it.
            Func<Point3d, Vector3d, Point3d> funcPt = (pt, vectYow) =>
            {
                return pt + vectYow / 2 + vectPitch / 2;
            };

            // Centre of the last cell: the midpoint between the current position and the far
            // corner, moved half the margin outwards, so any remainder of the length goes into
            // this cell.
            Func<Point3d, Vector3d, Point3d, Point3d> funcPtLast = (pt, vectYow, ptlast) =>
            {
                var vc = (new LineSegment3d(pt, ptlast)).MidPoint;
                return vc + vectYow / 2;
            };

            // 始めの文字列を挿入する
            actText(funcPt(ptBase1, pair1.Value), true);
            // Side 1 is flagged true, so only its labels are recorded as names; side 2 shows the
            // same labels.
            actText(funcPt(ptBase2, pair2.Value), false);
            // The counter is raised once per pair, after both labels are made. CreateText has
            // already added any skips, so both sides show the same label; with "1" excluded as a
            // number, side 1 skips to "2", the counter becomes 1, and side 2 also gets "2".
            _addressTextCounter++;

            // nCnt cells need nCnt-1 dividing ticks. With nCnt 1 or less, only the first pair of
            // labels is drawn, half a pitch from the corner, and no ticks.
            for (int i = 0; i < nCnt - 1; i++)
            {
                ptBase1 += vectPitch;
                ptBase2 += vectPitch;

                // Each tick runs from the inner edge out to the paper edge, across the margin.
                actLine(ptBase1, ptBase1 + pair1.Value);
                actLine(ptBase2, ptBase2 + pair2.Value);

                // Example with nCnt 3, left margin 10, AddressHeigh 50, from (10,290) down to
                // (10,10): labels at (5,265) and (5,215), then the last one at (5,100), the middle
                // of the remaining 180-unit cell.
                if (i == nCnt - 2)
                {
                    actText(funcPtLast(ptBase1, pair1.Value, ptLast1), true);
                    actText(funcPtLast(ptBase2, pair2.Value, ptLast2), false);
                }
                else
                {
                    actText(funcPt(ptBase1, pair1.Value), true);
                    actText(funcPt(ptBase2, pair2.Value), false);
                }
                // Counts the pair drawn in this step, so the next pair gets the next label.
                _addressTextCounter++;
            }
        }

        /// <summary>図枠列方向アドレス線を作図する</summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">図枠のCAD図面</param>
        private void CreateAddressLineRow(Transaction tr, Database db)
        {
            SystemManager.Instance.LOGGER.DebugFormat("縦方向アドレス線の作図");
            // The names are rebuilt from scratch on each build, one entry per side-1 label, in
            // drawing order.
            _zuwaku.AddressRowNames = "";
            Action<Point3d, bool> actText = (pt, flg) =>
            {
                // 文字列を作図
                string strText = CreateText(tr, db, pt, true);
                // Only the side-1 label is stored, so each row name is recorded once even though
                // it is drawn twice.
                if (flg)
                {
                    _zuwaku.AddAddressRowName(strText);
                }
                SystemManager.Instance.LOGGER.DebugFormat("縦方向アドレス={0}", strText);
            };
            // Ticks are drawn through CreateLine, so they get the same tag and layer as the
            // outline.
            Action<Point3d, Point3d> actLine = (pt1, pt2) =>
            {
                CreateLine(tr, db, pt1, pt2);
            };

            // Row labels use isRow true, so RowNumberFlg chooses between letters and numbers.
            AddressActionRow(actText, actLine);
        }

        /// <summary>図枠行方向アドレス線を作図する</summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">図枠のCAD図面</param>
        private void CreateAddressLineCol(Transaction tr, Database db)
        {
            SystemManager.Instance.LOGGER.DebugFormat("横方向アドレス線の作図");
            // Column names are rebuilt the same way as row names, in left-to-right order.
            _zuwaku.AddressColNames = "";
            Action<Point3d, bool> actText = (pt, flg) =>
            {
                string strText = CreateText(tr, db, pt, false);
                // Only the top-margin label is stored as the column name.
                if (flg)
                {
                    _zuwaku.AddAddressColName(strText);
                }
                SystemManager.Instance.LOGGER.DebugFormat("横方向アドレス={0}", strText);
            };
            Action<Point3d, Point3d> actLine = (pt1, pt2) =>
            {
                CreateLine(tr, db, pt1, pt2);
            };

            AddressActionCol(actText, actLine);
        }

        /// <summary>アドレスキャラクタを作図する</summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">図枠CAD図面</param>
        /// <param name="pt">基本点</param>
        /// <param name="isRow">横列アドレスのフラグ</param>
        private string CreateText(Transaction tr, Database db, Point3d pt, bool isRow)
        {
            // Set by the action below to the first label that is not excluded.
            string textAddress = "";

            // 不使用文字
            string[] escapeString = _zuwaku.NoAddressString.ToUpper().Split(',');
            // Exclusions are comma-separated lists, upper-cased and matched exactly. An entry such
            // as " O" with a leading space never equals "O", so entries must be written without
            // spaces.
            string[] escapeNumber = _zuwaku.NoAddressNumber.ToUpper().Split(',');

            // A mode of 0 gives letters and any other value gives numbers. The loop tries
            // counter+1, counter+2, and so on until a label is not excluded.
            Action<int> actionNo = (modeFlg) =>
            {
                int i = 0;
                if (modeFlg == 0)
                {
                    // 英字の場合
                    do
                    {
                        // For example, with the counter at 8 and "I" excluded, "I" (index 9) is
                        // rejected and "J" is used.
                        textAddress = ToAlphabetColumn(_addressTextCounter + i + 1);
                        i++;
                        // An empty letter comes only from an index below 1, which the loop cannot
                        // fix, so it stops with an exception instead of looping.
                        if(string.IsNullOrEmpty(textAddress))
                        {
                            throw new InvalidOperationException(string.Format("アドレス文字が取得できない。不使用文字=[{0}]", _zuwaku.NoAddressString));
                        }
                    } while (escapeString.Contains(textAddress));
                }
                else
                {
                    // 数字の場合
                    do
                    {
                        // Numbers have no upper limit, so this loop always ends once it passes the
                        // excluded values.
                        textAddress = string.Format("{0}", _addressTextCounter + i + 1);
                        i++;
                    } while (escapeNumber.Contains(textAddress));
                }
                // Adds the number of skipped labels to the counter, so the label that follows the
                // chosen one comes next; in the "I" example the counter moves from 8 to 9, and the
                // loop's increment then makes the next label "K".
                _addressTextCounter += (i - 1);
            };

            // Labels are centred on the point worked out by the address loop.
            AttachmentPoint attPoint = AttachmentPoint.MiddleCenter;
            if (isRow)
            {
                // The flags are cast to int, so only the value 0 chooses letters.
                actionNo((int)_zuwaku.RowNumberFlg);
            }
            else
            {
                actionNo((int)_zuwaku.ColNumberFlg);
            }

            // The label is tagged like the lines and placed on "Zuwaku", so DeleteEntity removes
            // it too.
            ObjectId textId = DwgInfoUtils.CreateText(tr, db, pt, textAddress, attPoint);
            var zuwakuTag = new ZuwakuEntitySymbol(textId);
            zuwakuTag.Layer = "Zuwaku";
            zuwakuTag.AppSave(tr, db);

            return textAddress;
        }

        /// <summary>図枠アドレス線を作図する</summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">図枠のCAD図面</param>
        /// <param name="start">アドレス線の始点位置</param>
        /// <param name="end">アドレス線の終点位置</param>
        private void CreateLine(Transaction tr, Database db, Point3d start, Point3d end)
        {
            // Every line drawn for the outline, the corners and the address ticks goes through
            // here.
            var objectID = DwgInfoUtils.CreateLine(tr, db, start, end);
            // The tag makes the line one of the entities that DeleteEntity selects.
            var zuwakuLine = new ZuwakuEntitySymbol(objectID);
            zuwakuLine.Layer = "Zuwaku";
            zuwakuLine.AppSave(tr, db);
        }

        #endregion

        /// <summary>初期化処理を行います。</summary>
        /// <param name="pageNode">ページシンボル</param>
        /// <param name="path">図枠DWGファイルパス</param>
        private void init(PageNode pageNode, string path)
        {
            // These fields are used later by Insert, in particular _zuwakuPath for building the
            // block.
            _page = pageNode;
            _zuwakuPath = path;
            // The project is reached through the page's parent project id.
            ProjectNode project = _page.Id.GetParentProjectId().GetObject() as ProjectNode;
            // A page with no project makes init throw; Insert's catch turns this into a null
            // result.
            if (project == null)
            {
                throw new InvalidOperationException(string.Format("ページからプロジェクトが取得できない。[{0}:{1}]", _page.Id.Id, _page.Name));
            }

            TitleBlockFactory factory = new TitleBlockFactory();
            // Cleared so that values from an earlier Insert on this instance do not carry over.
            _dicTitleBlock.Clear();
            // Project values are added first and page values are set second, so a page value
            // overwrites a project value with the same tag.
            SetProjectValue(factory, project);
            SetPageValue(factory, _page);
        }

        /// <summary>プロジェクトの情報を設定</summary>
        /// <param name="factory">図枠操作ファクトリー</param>
        /// <param name="project">プロジェクトノード</param>
        private void SetProjectValue(TitleBlockFactory factory, ProjectNode project)
        {
            try
            {
                // プロジェクトデフォルト情報を更新
                foreach (TitleBlockInfo att in factory.GetProjectAttrDefault())
                {
                    // The prompt is matched against the second element of each AryProjectInfo
                    // entry; positions 0, 1 and 2 take the name, standard and description.
                    int idx = factory.AryProjectInfo.FindIndex(val => (val[1].ToString() == att.Prompt));
                    switch (idx)
                    {
                        case 0:
                            att.TextString = project.Name;
                            break;
                        case 1:
                            att.TextString = project.Standard;
                            break;
                        case 2:
                            att.TextString = project.Description;
                            break;
                        // Unmatched prompts are not added, so they keep the definition's default
                        // text on insert.
                        default: continue;
                    }
                    // Add throws on a duplicate tag; the catch below logs it, and the rest of the
                    // project values are skipped.
                    _dicTitleBlock.Add(att.Tag, att);
                }

                // プロジェクト属性情報を全て作図
                int f = 0;
                foreach (TitleBlockInfo att in factory.GetProjectAttr(project.Info.InfoID))
                {
                    // Custom attributes are paired with InfoList by position, in the order the
                    // factory returns them.
                    att.TextString = project.Info.InfoList[f++];
                    _dicTitleBlock.Add(att.Tag, att);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so init goes on to the page values with
                // whatever was added so far.
                SystemManager.Instance.LOGGER.Error(ex);
            }
        }

        /// <summary>ページの情報を設定</summary>
        /// <param name="factory">図枠操作ファクトリー</param>
        /// <param name="page">ページノード</param>
        private void SetPageValue(TitleBlockFactory factory, PageNode page)
        {
            // ページデフォルト情報を更新
            Action<TitleBlockInfo, int> actDef = (TitleBlockInfo att, int idx) =>
            {
                // Indexes 0 to 5 are positions in AryPageInfo. Scale numerator, denominator and
                // page number are stored as text.
                switch (idx)
                {
                    case 0: att.TextString = page.Name; break;
                    case 1: att.TextString = page.ScaleNumerator.ToString(); break;
                    case 2: att.TextString = page.ScaleDenominator.ToString(); break;
                    case 3: att.TextString = page.PageNumber.ToString(); break;
                    case 4: att.TextString = page.Description; break;
                    case 5: att.TextString = page.Location; break;
                    default: return;
                }
                // Assigned through the indexer, so a page value replaces any project value with
                // the same tag.
                _dicTitleBlock[att.Tag] = att;
            };

            Action<TitleBlockInfo, int> actAtt = (TitleBlockInfo att, int idx) =>
            {
                // An empty page value is not stored, so a project value with that tag, or the
                // definition's default, stays.
                if (string.IsNullOrEmpty(page.Info.InfoList[idx])) { return; }

                att.TextString = page.Info.InfoList[idx];
                _dicTitleBlock[att.Tag] = att;
            };

            // The cast picks the public overload that takes the two actions instead of calling
            // this method again.
            SetPageValue(factory, (EVNETO.ProjectObject.BaseNode)page, actDef, actAtt);
        }

        /// <summary>プロジェクト/ページの情報を設定</summary>
        /// <param name="factory">図枠操作ファクトリー</param>
        /// <param name="node">プロジェクト/ページノード</param>
        /// <param name="actDef">デフォルト属性の設定処理</param>
        /// <param name="actAtt">属性情報の設定処理</param>
        public void SetPageValue(TitleBlockFactory factory, BaseNode node, Action<TitleBlockInfo, int> actDef, Action<TitleBlockInfo, int> actAtt)
        {
            // The caller's actions decide what each match does. This method only finds the index
            // of each attribute and calls them in order.
            try
            {
                // プロジェクトデフォルト情報を更新
                foreach (TitleBlockInfo att in factory.GetPageAttrDefault())
                {
                    // -1 is passed on when the prompt is not in AryPageInfo, and both callers'
                    // actions ignore it.
                    int idx = factory.AryPageInfo.FindIndex(val => (val[1].ToString() == att.Prompt));
                    actDef(att, idx);
                }

                // プロジェクト属性情報を全て作図
                int f = 0;
                // Custom page attributes are numbered 0, 1, 2 in the order GetPageAttr returns
                // them, and that number is the InfoList index.
                foreach (TitleBlockInfo att in factory.GetPageAttr(node.Info))
                {
                    actAtt(att, f++);
                }
            }
            catch (Exception ex)
            {
                // An exception, for example from an action, is logged and stops the remaining
                // attributes without reaching the caller.
                SystemManager.Instance.LOGGER.Error(ex);
            }
        }

        /// <summary>アルファベット列ヘッダー文字列を返却する。1-26 -> 'A'-'Z', 27 -> 'AA'</summary>
        /// <param name="iColumn">アルファベット数</param>
        /// <returns>アルファベット列ヘッダー文字列</returns>
        private static string ToAlphabetColumn(int iColumn)
        {
            // Indexes below 1 give an empty string, which CreateText treats as an error.
            if (iColumn < 1)
            {
                return string.Empty;
            }

            // Bijective base 26: 1 gives "A", 26 gives "Z", 27 gives "A"+"A" = "AA" because 26/26
            // is 1 and 26%26 is 0, 702 gives "ZZ", and 703 gives "AAA".
            return ToAlphabetColumn((iColumn - 1) / 26) + (char)('A' + (iColumn - 1) % 26);
        }
    }
}
