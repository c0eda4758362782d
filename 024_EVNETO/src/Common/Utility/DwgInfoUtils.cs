/*
 * Static and extension helpers over the Ijcad drawing database. They query and edit symbol tables
 * (layers, text styles, linetypes and blocks), place entities and block references, convert colors
 * to and from key strings, rescale blocks, dimensions and leaders to a page scale, and pick plot
 * media. Methods that take a Transaction work inside it and never commit it. GetLockedLayerNames,
 * GetSymbolTableRecordId, GetEntityExtentsAll, GetStringStyleMaxHeight, GetBlockTableRecordId,
 * MakeAttributeReference and CopyAttrDefProperties open their own transactions instead. Page scale
 * comes from ProjectUtility through GetPageScaleRatio and from DwgDictionaryUtils through
 * IsActualScale, and block rescaling brackets its edits with ZuwakuFactory.SetLayerLock unlock and
 * relock calls. ColorByLayer and ColorByBlock are shared mutable statics used by several methods.
 */
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using EVNETO.Command.Helper;
using EVNETO.PageObject;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Ini;
using EVNETO.Common.Page;
using EVNETO.ProjectObject;
using System.Collections.Specialized;
using System.Drawing;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;
using GcColor = Itjp.Ijcad.Colors.Color;
using ColorMethod = Itjp.Ijcad.Colors.ColorMethod;

namespace EVNETO.Common.Utility
{
    /// <summary>
    /// 図面情報取得ユーティリティ。
    /// </summary>
    internal static class DwgInfoUtils
    {
        /// <summary>
        /// ByLayer名称
        /// </summary>
        public const string LineTypeByLayer = "ByLayer";
        /// <summary>
        /// ロックレイヤーフィルター文字列を取得。
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<TypedValue> GetLockLayersFilterString(this Database db)
        {
            // GetLockedLayerNames opens its own transaction on db, so no caller transaction is
            // needed. A null or empty result gives a filter that only requires LayoutName "Model".
            var lay = GetLockedLayerNames(db);
            if (lay == null || lay.Count() == 0)
            {
                return new List<TypedValue> { new TypedValue((int)DxfCode.LayoutName, "Model"), };
            }
            // The filter has the form NOT( OR( layer names ) ), so it matches anything not on a
            // locked layer; the four operators are placed first and the names are slotted in
            // between them.
            var fil = new List<TypedValue>
            {
                new TypedValue((int)DxfCode.Operator, "<NOT"),
                new TypedValue((int)DxfCode.Operator, "<OR"),
                new TypedValue((int)DxfCode.Operator, "OR>"),
                new TypedValue((int)DxfCode.Operator, "NOT>"),
            };
            foreach (var name in lay)
            {
                // Each name is inserted at index 2, right after "<OR", so the names end up in
                // reverse order. For example, locked layers A and B give <NOT, <OR, B, A, OR>,
                // NOT>. Order inside OR does not change the result.
                fil.Insert(2, new TypedValue((int)DxfCode.LayerName, name));
            }
            return fil;
        }
        /// <summary>
        /// ロックレイヤー上のオブジェクトを除いたオブジェクトIDリストを返却。
        /// </summary>
        /// <returns></returns>
        public static ObjectId[] GetLockLayerObjectIDs(this Transaction tr, IEnumerable<ObjectId> ids)
        {
            // Collects the ids whose entity sits on an unlocked layer; ids on locked layers are
            // dropped. Input order and duplicate ids are kept as given.
            var lockEntIds = new List<ObjectId>();
            // Caches layer id to IsLocked, so each layer record is opened once no matter how many
            // entities share it.
            var check = new Dictionary<ObjectId, bool>();
            foreach (var id in ids)
            {
                // Opened with forceOpenOnLockedLayer true so that entities on locked layers can
                // still be read. The cast means every id must refer to an Entity; other object
                // kinds raise InvalidCastException.
                var ent = (Entity)tr.GetObject(id, OpenMode.ForRead, false, true);
                var isLocked = false;
                // A layer seen before is decided from the cached flag without opening its record
                // again.
                if (check.TryGetValue(ent.LayerId, out isLocked))
                {
                    if (isLocked)
                        continue;
                    lockEntIds.Add(id);
                    continue;
                }

                // First entity on this layer: read the layer's lock state once and store it for
                // later ids.
                var ltr = (LayerTableRecord)tr.GetObject(ent.LayerId, OpenMode.ForRead);
                if (!ltr.IsLocked)
                    lockEntIds.Add(id);
                check[ent.LayerId] = ltr.IsLocked;
            }
            return lockEntIds.ToArray();
        }
        /// <summary>
        /// ロックレイヤー一覧取得
        /// </summary>
        /// <param name="db">データベース</param>
        /// <returns>取得成功リスト。失敗時はnull</returns>
        public static IList<string> GetLockedLayerNames(Database db)
        {
            // Returns an empty list when no layer is locked, and null only when the layer table
            // can't be read as a SymbolTable. The transaction is only read from and is disposed
            // without a commit.
            var list = new List<string>();
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var lyrTable = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as SymbolTable;
                if (lyrTable == null)
                {
                    return null;
                }
                foreach (var layerId in lyrTable)
                {
                    var ltr = tr.GetObject(layerId, OpenMode.ForRead) as LayerTableRecord;
                    if (ltr != null && ltr.IsLocked)
                    {
                        list.Add(ltr.Name);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// データベース内のシンボルテーブル名一覧を取得
        /// </summary>
        /// <param name="targetId">シンボルテーブルのオブジェクトID</param>
        /// <returns></returns>
        public static IList<string> GetSymbolTableNames(Transaction tran, ObjectId targetId)
        {
            // Works for any symbol table id and returns null when targetId is not one. Names come
            // back in the table's enumeration order and are read through the caller's transaction.
            var tbl = tran.GetObject(targetId, OpenMode.ForRead) as SymbolTable;
            if (tbl == null)
            {
                return null;
            }
            IList<string> list = new List<string>();
            foreach (var oid in tbl)
            {
                using (var rec = tran.GetObject(oid, OpenMode.ForRead) as SymbolTableRecord)
                {
                    if (rec != null)
                    {
                        list.Add(rec.Name);
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// シンボルテーブル内のシンボルテーブルレコード名からシンボルテーブルレコードのオブジェクトIDを取得
        /// </summary>
        /// <param name="idTbl"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static ObjectId GetSymbolTableRecordId(ObjectId idTbl, string name)
        {
            // Uses its own transaction, so no caller transaction is needed. Returns ObjectId.Null
            // when the id has no database or the table has no record with that name.
            ObjectId id = ObjectId.Null;
            var db = idTbl.Database;
            if (db != null)
            {
                using (var tran = db.TransactionManager.StartTransaction())
                {
                    var tbl = tran.GetObject(idTbl, OpenMode.ForRead) as SymbolTable;
                    if (tbl != null && tbl.Has(name))
                    {
                        id = tbl[name];
                    }
                }
            }
            return id;
        }
        /// <summary>
        /// レイヤー名一覧を取得
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static IList<string> GetLayerNames(Transaction tran, Database db)
        {
            // A null result from GetSymbolTableNames is passed through unchanged, as in the two
            // helpers below.
            return GetSymbolTableNames(tran, db.LayerTableId);
        }
        /// <summary>
        /// 文字スタイル名一覧を取得
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static IList<string> GetTextStyleNames(Transaction tran, Database db)
        {
            return GetSymbolTableNames(tran, db.TextStyleTableId);
        }
        /// <summary>
        /// 線種名一覧を取得
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static IList<string> GetLineStyleNames(Transaction tran, Database db)
        {
            return GetSymbolTableNames(tran, db.LinetypeTableId);
        }
        /// <summary>
        /// レイヤーを作成する
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        /// <param name="layerName"></param>
        /// <returns></returns>
        public static ObjectId CreateLayer(Transaction tran, Database db, string layerName)
        {
            // The default color is the shared static ColorByLayer field.
            return CreateLayer(tran, db, layerName, ColorByLayer);
        }
        /// <summary>
        /// レイヤーを作成する
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        /// <param name="layerName"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        public static ObjectId CreateLayer(Transaction tran, Database db, string layerName, GcColor color)
        {
            // If the layer already exists its id is returned as is, and the color argument is not
            // applied to it.
            var tbl = tran.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
            if (tbl.Has(layerName))
            {
                return tbl[layerName];
            }
            ObjectId id;
            using (var ltr = new LayerTableRecord())
            {
                ltr.Name = layerName;
                ltr.Color = color;
                // The table is opened ForRead. It is upgraded only around Add and downgraded
                // afterward. AddNewlyCreatedDBObject ties the new record to tran, so it is
                // committed or rolled back with the caller's transaction.
                tbl.UpgradeOpen();
                id = tbl.Add(ltr);
                tran.AddNewlyCreatedDBObject(ltr, true);
                tbl.DowngradeOpen();
            }
            return id;
        }
        /// <summary>
        /// レイヤーの色を変更
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="objId">レイヤーID</param>
        /// <param name="color">設定色</param>
        /// <returns>成功:true, 失敗(レイヤテーブルレコードなし):false</returns>
        public static bool ChangeLayerColor(Transaction tran, Database db, ObjectId objId, GcColor color)
        {
            // Opened ForWrite, so the new color is kept when the caller commits. If objId is not a
            // layer record, it returns false and changes nothing.
            var ltr = tran.GetObject(objId, OpenMode.ForWrite) as LayerTableRecord;
            if (ltr == null)
            {
                return false;
            }
            ltr.Color = color;
            return true;
        }
        /// <summary>
        /// 文字スタイルを作成する
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        /// <param name="styleName"></param>
        /// <param name="fileName"></param>
        /// <param name="bigFileName"></param>
        /// <returns></returns>
        public static ObjectId CreateStringStyle(
            Transaction tran,
            Database db,
            string styleName,       //スタイル名
            string fileName = "txt.shx",    //フォント名
            string bigFileName = "extfont2.shx",    //大フォント名
            double priorSize = 0.0, //高さ
            double textSize = 0.0,  //高さ固定
            double obliquingAngle = 0.0, //傾き角
            double xScale = 1.0,    //横幅係数
            bool isVertical = false //縦書き
            )
        {
            // The table is opened ForWrite up front. An existing style is returned without
            // applying any of the parameters.
            TextStyleTable tbl = tran.GetObject(db.TextStyleTableId, OpenMode.ForWrite) as TextStyleTable;
            if (tbl.Has(styleName))
            {
                return tbl[styleName];
            }
            ObjectId id;
            using (TextStyleTableRecord tsr = new TextStyleTableRecord())
            {
                // PriorSize fallback: if priorSize is not positive, textSize is used when
                // positive, otherwise db.Textsize. Example: priorSize 0, textSize 3.5 gives
                // PriorSize 3.5 and TextSize 3.5. Both 0 with db.Textsize 2.5 gives PriorSize 2.5,
                // and TextSize stays 0 (no fixed height).
                if ((priorSize <= 0.0) || (MathUtility.IsEqualRealVector(priorSize, 0.0)))
                {
                    if ((textSize <= 0.0) || (MathUtility.IsEqualRealVector(textSize, 0.0)))
                    {
                        priorSize = db.Textsize;
                    }
                    else
                    {
                        priorSize = textSize;
                    }
                }
                tsr.Name = styleName;
                tsr.FileName = fileName;
                tsr.BigFontFileName = bigFileName;
                tsr.PriorSize = priorSize;
                tsr.TextSize = textSize;
                tsr.ObliquingAngle = obliquingAngle;
                tsr.XScale = xScale;
                tsr.IsVertical = isVertical;
                id = tbl.Add(tsr);
                tran.AddNewlyCreatedDBObject(tsr, true);
            }
            return id;
        }
        /// <summary>
        /// 線種名を作成する
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        /// <param name="styleName"></param>
        /// <param name="patternLength"></param>
        /// <param name="aryDashLength"></param>
        /// <returns></returns>
        public static ObjectId CreateLineStyle(
            Transaction tran,
            Database db,
            string styleName,
            double patternLength = 1.0,
            List<KeyValuePair<int, double>> aryDashLength = null
            )
        {
            // Same rule as for text styles: an existing linetype is returned untouched.
            LinetypeTable tbl = tran.GetObject(db.LinetypeTableId, OpenMode.ForWrite) as LinetypeTable;
            if (tbl.Has(styleName))
            {
                return tbl[styleName];
            }
            ObjectId id;
            using (LinetypeTableRecord ltr = new LinetypeTableRecord())
            {
                ltr.Name = styleName;
                ltr.PatternLength = patternLength;
                // With null, NumDashes keeps its default. Otherwise each Key is used as a dash
                // index, so keys are expected to lie in 0..Count-1, and each Value is that dash's
                // length.
                if (aryDashLength != null)
                {
                    ltr.NumDashes = aryDashLength.Count;
                    foreach (var dash in aryDashLength)
                    {
                        ltr.SetDashLengthAt(dash.Key, dash.Value);
                    }
                }
                id = tbl.Add(ltr);
                tran.AddNewlyCreatedDBObject(ltr, true);
            }
            return id;
        }
        /// <summary>
        /// Public static and not readonly. It is the CreateLayer default and the fallback of
        /// ColorFromKeyString, so assigning a new value here changes every later caller.
        /// </summary>
        public static GcColor ColorByLayer = GcColor.FromColorIndex(ColorMethod.ByLayer,
                        (short)256);
        /// <summary>
        /// Shared ByBlock color with index 0, returned by GetColorIndexToColor for "ByBlock".
        /// </summary>
        public static GcColor ColorByBlock = GcColor.FromColorIndex(ColorMethod.ByBlock,
                            (short)0);

        /// <summary>
        /// colorName picks the result. "ByLayer" (LineTypeByLayer) and "ByBlock" return the shared
        /// instances. Any other name, null included, reads colorIndex as a packed 32-bit ARGB value
        /// through System.Drawing.Color.FromArgb(int), with alpha in the top byte. Example:
        /// 0x00FF0000 gives red 255, green 0, blue 0.
        /// </summary>
        public static GcColor GetColorIndexToColor(string colorName, int colorIndex)
        {
            GcColor res = new GcColor();
            switch (colorName)
            {
                case LineTypeByLayer:
                    res = ColorByLayer;
                    break;
                case "ByBlock":
                    res = ColorByBlock;
                    break;
                default:
                    res = GcColor.FromColor(System.Drawing.Color.FromArgb(colorIndex));
                    break;
            }
            return res;
        }

        /// <summary>
        /// 図面で使用されているレイヤー名か？
        /// </summary>
        /// <param name="name">レイヤー名</param>
        /// <returns>[true]使用、[false]未使用</returns>
        public static bool HasLayerName(Transaction tran, Database db, string name)
        {
            // Returns false only when the layer table can't be read; otherwise the result follows
            // LayerTable.Has.
            var tbl = tran.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
            return tbl == null ? false : tbl.Has(name);
        }
        /// <summary>
        /// 文字スタイル名からオブジェクトIDを取得
        /// </summary>
        /// <returns>該当なし時はObjectId.Null</returns>
        public static ObjectId GetTextStyleId(Transaction tran, Database db, string name)
        {
            // Returns ObjectId.Null both for an unreadable table and for an unknown style name.
            var tbl = tran.GetObject(db.TextStyleTableId, OpenMode.ForRead) as SymbolTable;
            if (tbl == null || !tbl.Has(name))
            {
                return ObjectId.Null;
            }
            return tbl[name];
        }

        /// <summary>
        /// 図面内全ての文字スタイルのテキスト高さの最大値を返す
        /// </summary>
        /// <returns>不具合時は0.0</returns>
        public static double GetStringStyleMaxHeight(Database db)
        {
            // Returns 0.0 for a null database or an unreadable table. Otherwise it returns the
            // largest TextSize or PriorSize over all styles, never below 0. Example: styles
            // (TextSize 0, PriorSize 2.5) and (5, 5) give 5.
            double dHeight = 0.0;
            if (db == null)
            {
                return dHeight;
            }
            using (var tran = db.TransactionManager.StartTransaction())
            {
                var tbl = tran.GetObject(db.TextStyleTableId, OpenMode.ForRead) as TextStyleTable;
                if (tbl == null)
                {
                    return dHeight;
                }
                foreach (var textId in tbl)
                {
                    TextStyleTableRecord ttr = tran.GetObject(textId, OpenMode.ForRead) as TextStyleTableRecord;
                    if (ttr == null)
                    {
                        continue;
                    }
                    dHeight = Math.Max(dHeight, ttr.TextSize);
                    dHeight = Math.Max(dHeight, ttr.PriorSize);
                }
            }
            return dHeight;
        }
        /// <summary>
        /// 指定テキストスタイル名から実サイズを取得
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="db"></param>
        /// <param name="textStyleName"></param>
        /// <returns>取得テキストサイズ。失敗時は0.0を返す。</returns>
        public static double GetTextHeight(Transaction tr, Database db, string textStyleName)
        {
            // The fixed height TextSize wins when it is not near zero, as measured by
            // Tolerance.Global.EqualVector; otherwise PriorSize is used. Example: TextSize 0 and
            // PriorSize 2.5 give 2.5; TextSize 3 gives 3. An unknown style gives 0.0.
            double dTextHeight = 0.0;
            var tst = tr.GetObject(db.TextStyleTableId, OpenMode.ForRead) as SymbolTable;
            if (tst == null || !tst.Has(textStyleName))
            {
                return dTextHeight;
            }
            var id = tst[textStyleName];
            var ttr = tr.GetObject(id, OpenMode.ForRead) as TextStyleTableRecord;
            if (ttr != null)
            {
                if (Math.Abs(ttr.TextSize) < Tolerance.Global.EqualVector)
                {
                    dTextHeight = ttr.PriorSize;
                }
                else
                {
                    dTextHeight = ttr.TextSize;
                }
            }
            return dTextHeight;
        }
        /// <summary>
        /// 全レイヤーフリーズ
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="db"></param>
        /// <param name="isFreeze"></param>
        public static void SetLayerFreezeAll(Transaction tr, Database db, bool isFreeze = true)
        {
            // Every layer except the current one (db.Clayer) is set to isFreeze, so passing false
            // thaws them all. Each record is opened ForWrite in the caller's transaction.
            var tbl = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
            foreach (var id in tbl)
            {
                if (id == db.Clayer)
                {//作図中レイヤーは除外
                    continue;
                }
                var ltr = tr.GetObject(id, OpenMode.ForWrite) as LayerTableRecord;
                if (ltr != null)
                {
                    try
                    {
                        ltr.IsFrozen = isFreeze;
                    }
                    catch (Itjp.Ijcad.Runtime.Exception ex)
                    {
                        //デフォルトレイヤ、カレントレイヤは変更不可能でExceptionが発生するので無視
                        if (ex.ErrorStatus != Itjp.Ijcad.Runtime.ErrorStatus.OK)
                        {
                            throw ex;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// フリーズレイヤーを設定
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="db"></param>
        /// <param name="name"></param>
        /// <param name="isFreeze"></param>
        public static void SetLayerFreeze(Transaction tr, Database db, string name, bool isFreeze)
        {
            // An unknown name or the current layer leaves everything unchanged and returns
            // quietly.
            var tbl = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
            if (tbl.Has(name))
            {
                if (tbl[name] == db.Clayer)
                {//作図中レイヤーは除外
                    return;
                }
                var ltr = tr.GetObject(tbl[name], OpenMode.ForWrite) as LayerTableRecord;
                if (ltr != null)
                {
                    try
                    {
                        ltr.IsFrozen = isFreeze;
                    }
                    catch (Itjp.Ijcad.Runtime.Exception ex)
                    {
                        //デフォルトレイヤ、カレントレイヤは変更不可能でExceptionが発生するので無視
                        if (ex.ErrorStatus != Itjp.Ijcad.Runtime.ErrorStatus.OK)
                        {
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// データベース内のEntityの全体のExtentを取得する
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public static Extents3d? GetEntityExtentsAll(Database db)
        {
            // Unions GeometricExtents over model-space entities: the first one that yields extents
            // seeds the box, and later ones extend it. Returns null when no entity yields extents.
            Extents3d? ext = null;
            bool isFirst = true;
            using (var tran = db.TransactionManager.StartTransaction())
            {
                try
                {

                    BlockTable bt = tran.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    if (bt != null)
                    {
                        var btr = tran.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;
                        foreach (ObjectId id in btr)
                        {
                            var ent = tran.GetObject(id, OpenMode.ForRead) as Entity;
                            if (ent != null)
                            {
                                try
                                {
                                    if (isFirst)
                                    {
                                        ext = ent.GeometricExtents;
                                        isFirst = false;
                                    }
                                    else
                                    {
                                        // ext is a nullable value, so the union is built on tmpext
                                        // from the current entity and then stored back into ext.
                                        var tmpext = ent.GeometricExtents;
                                        tmpext.AddExtents(ext.Value);
                                        ext = tmpext;
                                    }
                                }
                                catch (System.Exception e)
                                {
                                    // An entity whose extents throw is logged by handle and type
                                    // and skipped, so one such entity does not abort the whole
                                    // scan.
                                    SystemManager.Instance.LOGGER.FatalFormat("境界箱が取得できません。[{0}:{1}] {2}", ent.ObjectId.Handle.ToString(), ent.GetType().Name, e.Message);
                                }
                            }
                        }
                    }

                }
                catch
                {
                    throw;
                }

            }//using
            return ext;
        }
        /// <summary>
        /// レイヤーをロック・ロック解除
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="db"></param>
        /// <param name="name"></param>
        /// <param name="isLock"></param>
        public static void SetLayerLock(Transaction tr, Database db, string name, bool isLock)
        {
            // An unknown layer name is ignored without error.
            var tbl = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
            if (tbl.Has(name))
            {
                var ltr = tr.GetObject(tbl[name], OpenMode.ForWrite) as LayerTableRecord;
                if (ltr != null)
                {
                    ltr.IsLocked = isLock;
                }
            }
        }
        /// <summary>
        /// レイヤーをロック・ロック解除
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="db"></param>
        /// <param name="names"></param>
        /// <param name="isLock"></param>
        public static void SetLayerLock(Transaction tr, Database db, IEnumerable<string> names, bool isLock)
        {
            // Each name is handled on its own, so names not in the table are simply skipped by the
            // single-name overload.
            foreach (var name in names)
            {
                SetLayerLock(tr, db, name, isLock);
            }
        }
        /// <summary>
        /// 指定したレイヤのロック状態を照会
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="db"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool IsLayerLock(Transaction tr, Database db, string name)
        {
            // Returns false for an unknown name, so a missing layer is reported the same way as an
            // unlocked one.
            bool retFlag = false;
            var tbl = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
            if (tbl.Has(name))
            {
                var ltr = tr.GetObject(tbl[name], OpenMode.ForWrite) as LayerTableRecord;
                if (ltr != null)
                {
                    retFlag = ltr.IsLocked;
                }
            }
            return retFlag;
        }
        /// <summary>
        /// レイヤ表示状態のスイッチング
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="db"></param>
        /// <param name="name"></param>
        public static bool SwitchLayerVisibility(Transaction tr, Database db, string name, bool targetOnly = true)
        {
            // Toggles IsOff on the named layer. With targetOnly false, every other layer gets the
            // opposite of the target's new state. If the target is now on, all others go off
            // (isolating it); if it is now off, all others come on. Returns false only for an
            // unknown name or a non-layer record.
            bool retFlag = false;
            var tbl = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
            if (!tbl.Has(name))
            {
                return retFlag;
            }
            var ltr = tr.GetObject(tbl[name], OpenMode.ForWrite) as LayerTableRecord;
            if (ltr == null)
            {
                return retFlag;
            }
            ltr.IsOff = !ltr.IsOff;
            if (!targetOnly)
            {
                foreach (var id in tbl)
                {
                    // Other layers are opened ForRead and upgraded only when changed. The name
                    // check is an exact, case-sensitive comparison.
                    var cltr = tr.GetObject(id, OpenMode.ForRead) as LayerTableRecord;
                    if (cltr.Name != name)
                    {
                        cltr.UpgradeOpen();
                        cltr.IsOff = !ltr.IsOff;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 作図領域にエンティティを追加
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="db"></param>
        /// <param name="ent"></param>
        /// <returns></returns>
        public static ObjectId AddDatabaseEntity(Transaction tr, Database db, Entity ent)
        {
            // Always appends to model space, whatever the current space is. ent should be a newly
            // built entity that is not yet in a database. It is registered with tr, so it lives or
            // dies with that transaction.
            BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
            ObjectId ret = (tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord).AppendEntity(ent);
            tr.AddNewlyCreatedDBObject(ent, true);
            return ret;
        }
        /// <summary>
        /// DWGの先頭のサムネイル画像を取得する
        /// </summary>
        /// <param name="path">DWGフルパス</param>
        /// <returns></returns>
        public static Bitmap GetDwgThumbnail(string path)
        {
            // The drawing is read into a CadDatabase rather than opened as a document. The
            // thumbnail is taken before that database is disposed, and null is returned if nothing
            // is assigned.
            Bitmap ret = null;
            using (var db = new CadDatabase(false))
            {
                db.ReadDwgFile(path, System.IO.FileShare.Read, true, "");
                ret = db.Database.ThumbnailBitmap;
            }
            return ret;
        }
        /// <summary>
        /// 図面をロック状態にする。ctrl+tabを禁止するだけ
        /// </summary>
        /// <param name="isLock"></param>
        public static void LockDrawingTab(bool isLock)
        {
            // DocumentActivationEnabled false blocks switching the active drawing, so isLock true
            // disables it. The log shows the previous lock state, the inverse of the old flag, and
            // the requested one.
            DocumentCollection dm = Application.DocumentManager;
            var orgF = dm.DocumentActivationEnabled;
            SystemManager.Instance.LOGGER.InfoFormat("図面タブのロック状態={0} → {1}", !orgF, isLock);
            dm.DocumentActivationEnabled = !isLock;
        }
        /// <summary>
        /// ブロック参照を作成する
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        /// <param name="coordinateSystem"></param>
        /// <param name="blockName"></param>
        /// <param name="actAttribute"></param>
        /// <returns></returns>
        public static ObjectId CopySymbol(
            Transaction tran,
            Database db,
            Matrix3d coordinateSystem,
            string blockName,
            Action<BlockReference, ObjectId> actAttribute,
            bool isAfterUpdate = false
            )
        {
            // The block definition must already be in the block table; otherwise ObjectId.Null is
            // returned. The reference goes into the current space (CurrentSpaceId), starts at the
            // origin and is moved by coordinateSystem. actAttribute is called once for every
            // entity id in the definition, not only for attribute definitions, so the callback
            // does its own filtering.
            ObjectId blockId;
            var tbl = tran.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
            if (tbl == null || !tbl.Has(blockName))
            {
                return ObjectId.Null;
            }
            var btr = tran.GetObject(db.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;
            using (var b = new BlockReference(Point3d.Origin, tbl[blockName]))
            {
                b.TransformBy(coordinateSystem);
                btr.AppendEntity(b);
                tran.AddNewlyCreatedDBObject(b, true);
                var symbol = tran.GetObject(tbl[blockName], OpenMode.ForRead) as BlockTableRecord;
                foreach (ObjectId attId in symbol)
                {
                    actAttribute(b, attId);
                }
                // The new reference's id is read while it is still in scope, before the using
                // block ends.
                blockId = b.ObjectId;
            }
            return blockId;
        }

        public static ObjectId CreateSymbolFromDwg(
            Transaction tran,
            Database db,
            Matrix3d coordinateSystem,
            string blockPath,
            Action<BlockReference, ObjectId> actAttribute,
            bool isAfterUpdate = true
            )
        {
            // The block name is the file name without extension; for example, "sym/valve.dwg"
            // gives "valve".
            var blockName = Path.GetFileNameWithoutExtension(blockPath);
            return CreateSymbolFromDwg(tran, db, coordinateSystem, blockPath, blockName, actAttribute, isAfterUpdate);
        }

        public static ObjectId CreateSymbolFromDwg(
            Transaction tran,
            Database db,
            Matrix3d coordinateSystem,
            string blockPath,
            string blockName,
            Action<BlockReference, ObjectId> actAttribute,
            bool isAfterUpdate = true
            )
        {
            // isAfterUpdate is passed on as overWriteIfExist, so with true the definition is read
            // from the file again even if the name exists. The reference always goes into model
            // space.
            ObjectId blockId = ImportAsBlockRecord(tran, db, blockPath, blockName, isAfterUpdate);
            var btr = tran.GetObject(db.GetBlockTableRecordId(BlockTableRecord.ModelSpace, true), OpenMode.ForWrite) as BlockTableRecord;
            var b = new BlockReference(Point3d.Origin, blockId);
            b.TransformBy(coordinateSystem);
            btr.AppendEntity(b);
            tran.AddNewlyCreatedDBObject(b, true);
            var blockTableRecord = tran.GetObject(blockId, OpenMode.ForRead) as BlockTableRecord;
            // The ZuwakuFactory layers are unlocked before the callbacks and locked again after
            // them, so actAttribute runs while those layers are writable. Null and erased ids in
            // the definition are skipped.
            ZuwakuFactory.SetLayerLock(tran, db, false);
            foreach (var objId in blockTableRecord)
            {
                if (objId.IsNull)
                {
                    continue;
                }
                if (objId.IsErased)
                {
                    continue;
                }
                actAttribute(b, objId);
            }
            ZuwakuFactory.SetLayerLock(tran, db, true);
            return b.ObjectId;
        }

        /// <summary>
        /// 堤防図用にBlockReferenceの尺度を流用する。尺度分の縮尺率を掛けて、AttributeReferenceの位置を再調整する
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        /// <param name="id"></param>
        /// <param name="isReciprocal"></param>
        /// <returns></returns>
        public static bool ChangeBlockScaleFactor(this Transaction tran, Database db, ObjectId id, long pageNodeId, bool isReciprocal = false, bool isActualScale = false)
        {
            // Scale is the page ratio for the current work DB and page. isReciprocal gives 1/ratio
            // and takes precedence over isActualScale; isActualScale alone gives 1.0. Example:
            // ratio 100 gives 100 by default, 0.01 with isReciprocal, and 1 with only
            // isActualScale.
            var blockReference = tran.GetObject(id, OpenMode.ForWrite) as BlockReference;
            if (blockReference == null)
            {
                return false;
            }
            try
            {
                // Unlocks the ZuwakuFactory layers before editing. They are locked again on
                // success and in the SystemException handler.
                ZuwakuFactory.SetLayerLock(tran, db, false);
                var scale = GetPageScaleRatio(SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path, pageNodeId);
                if (isReciprocal)
                {
                    scale = 1.0 / scale;
                }
                else if (isActualScale)
                {
                    scale = 1.0;
                }
                var blockTableRecord = tran.GetObject(blockReference.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                if (blockTableRecord == null)
                {
                    return false;
                }
                InternalChangeBlockScaleFactor(tran, db, scale, blockReference, blockTableRecord);
                ZuwakuFactory.SetLayerLock(tran, db, true);
                return true;
            }
            catch (System.SystemException ex)
            {
                ZuwakuFactory.SetLayerLock(tran, db, true);
                SystemManager.Instance.LOGGER.Error("ブロックの尺度変更に失敗：{0}", ex);
                return false;
            }
        }

        /// <summary>
        /// 指定尺度を適用するヴァージョン
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        /// <param name="id"></param>
        /// <param name="blockReference"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        public static bool ChangeBlockScaleFactorInverse(Transaction tran, Database db, ObjectId id, long pageNodeId, BlockReference blockReference, double scale)
        {
            // The caller supplies the scale directly. No page lookup is done and there are no
            // ZuwakuFactory unlock or relock calls here.
            if (blockReference == null)
            {
                return false;
            }
            try
            {
                var blockTableRecord = tran.GetObject(blockReference.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                if (blockTableRecord == null)
                {
                    return false;
                }
                InternalChangeBlockScaleFactor(tran, db, scale, blockReference, blockTableRecord);
                return true;
            }
            catch (System.SystemException ex)
            {
                SystemManager.Instance.LOGGER.Error("ブロックの尺度変更に失敗：{0}", ex);
                return false;
            }
        }

        /// <summary>
        /// 実寸縮率,図面縮率の比率を算出してブロックの位置を調整する
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="id"></param>
        /// <param name="page"></param>
        /// <param name="blockReference"></param>
        public static void ChangeBlockPositionByScale(Transaction tran, ObjectId id, PageNode page, BlockReference blockReference, bool isPreviousActualScale = false, bool isCurrentActualScale = false)
        {
            if (blockReference == null)
            {
                return;
            }
            // The current position is copied as the base. dScale is numerator/denominator unless
            // either one equals 0.1 within 0.0001, in which case it stays 1. Example: 1/100 gives
            // 0.01.
            var blockPos = new Point3d(blockReference.Position.X, blockReference.Position.Y, blockReference.Position.Z);
            double dScale = 1;
            if (!MathUtility.IsEqualReal(page.ScaleDenominator, 0.1, 0.0001) &&
                !MathUtility.IsEqualReal(page.ScaleNumerator, 0.1, 0.0001))
            {
                dScale = page.ScaleNumerator / page.ScaleDenominator;
            }
            // Four cases. Both runs at actual scale: position times LastScaleRatio divided by
            // dScale. Previous run only: times LastScaleRatio. Current run only: divided by
            // dScale, so with dScale 0.01, (10,20,0) becomes (1000,2000,0). Neither: unchanged.
            // page is dereferenced, so it must not be null.
            if (isCurrentActualScale && isPreviousActualScale)
            { //前回も今回も実寸
                blockReference.Position = blockPos * page.LastScaleRatio / dScale;
            }
            else if (isPreviousActualScale && !isCurrentActualScale)
            {//前回だけ実寸
                blockReference.Position = blockPos * page.LastScaleRatio;
            }
            else if (!isPreviousActualScale && isCurrentActualScale)
            {//今回だけ実寸
                blockReference.Position = blockPos / dScale;
            }
        }

        private static void InternalChangeBlockScaleFactor(Transaction tran, Database db, double scale, BlockReference blockReference, BlockTableRecord blockTableRecord)
        {
            // Applies the same factor on all three axes, then realigns the attributes to the new
            // BlockTransform.
            blockReference.ScaleFactors = new Scale3d(scale, scale, scale);
            SetBlockAttributeReference(tran, blockReference, blockTableRecord);
        }

        private static void SetBlockAttributeReference(Transaction transaction, BlockReference blockReference, BlockTableRecord blockTableRecord)
        {
            // Every attribute reference on the block is realigned against the definition's
            // attribute definitions.
            foreach (ObjectId attributeId in blockReference.AttributeCollection)
            {
                InternalSetBlockAttributeReference(transaction, attributeId, blockReference, blockTableRecord);
            }
        }

        private static void InternalSetBlockAttributeReference(Transaction transaction, ObjectId attributeId, BlockReference blockReference, BlockTableRecord blockTableRecord)
        {
            // For each attribute definition whose Tag matches this reference, the definition's
            // geometry is applied again through the block's current transform. That resets the
            // value, so TextString and Invisible are saved first and restored after, and
            // Annotative is forced off. Entities that are not attribute definitions are skipped.
            // If several definitions share a tag, each is applied in turn and the last one wins.
            foreach (var id in blockTableRecord)
            {
                var attribute = transaction.GetObject(id, OpenMode.ForRead) as AttributeDefinition;
                var attRef = transaction.GetObject(attributeId, OpenMode.ForWrite) as AttributeReference;
                if (attribute == null || attRef == null)
                {
                    continue;
                }
                if (attribute.Tag != attRef.Tag)
                {
                    continue;
                }
                var text = attRef.TextString;
                var invisible = attRef.Invisible;
                attRef.SetAttributeFromBlock(attribute, blockReference.BlockTransform);
                attRef.Annotative = AnnotativeStates.False;
                attRef.TextString = text;
                attRef.Invisible = invisible;
            }
        }

        /// <summary>
        /// 指定ブロック図面をブロックレコードとして取り込む
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        /// <param name="blockPath"></param>
        /// <param name="blockName"></param>
        /// <param name="overWriteIfExist"></param>
        /// <returns></returns>
        public static ObjectId ImportAsBlockRecord(Transaction tran, Database db, string blockPath, string blockName, bool overWriteIfExist)
        {
            // If the name exists and overwriting is off, the existing id is returned and the file
            // is not read. Every other case reaches the import branch.
            var tbl = tran.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
            ObjectId blockId = ObjectId.Null;
            if (tbl.Has(blockName) && !overWriteIfExist)
            {
                blockId = tbl[blockName];
            }
            else if (!tbl.Has(blockName) || overWriteIfExist)
            {
                var ext = Path.GetExtension(blockPath);
                // The extension check is case-insensitive. Anything other than .dwg or .dxf
                // returns ObjectId.Null without reading the file.
                if ((string.Compare(ext, ".DWG", true) != 0) && (string.Compare(ext, ".DXF", true) != 0))
                {
                    return blockId;//処理対象外
                }
                // Side database built without a default drawing and with no document. A DXF file
                // is read with DxfIn. A DWG file is read and then CloseInput(true) is called so it
                // is fully loaded before the side database is disposed.
                using (var db2 = new Database(false, true))
                {
                    if (string.Compare(ext, ".DXF", true) == 0)
                    {
                        db2.DxfIn(blockPath, null);
                    }
                    else
                    {
                        db2.ReadDwgFile(blockPath, System.IO.FileShare.Read, false, "");
                        db2.CloseInput(true);
                    }
                    var translatedIdDict = new Dictionary<ObjectId, ObjectId>();
                    var translatedAttrIdDict = new Dictionary<ObjectId, ObjectId>();
                    // During Insert, this handler records source-to-destination id pairs for
                    // attribute definitions and attribute references, keeping only pairs where
                    // both ids are valid.
                    IdMappingEventHandler func = (object sender, IdMappingEventArgs e) =>
                    {
                        foreach (IdPair pair in e.IdMapping)
                        {
                            if (pair.Key.IsValid && pair.Value.IsValid)
                            {
                                if (pair.Key.IsObjectClass(typeof(AttributeDefinition)))
                                {
                                    translatedIdDict[pair.Key] = pair.Value;
                                }
                                else if (pair.Key.IsObjectClass(typeof(AttributeReference)))
                                {
                                    translatedAttrIdDict[pair.Key] = pair.Value;
                                }
                            }
                        }
                    };
                    db.InsertMappingAvailable += func;
                    // The handler is attached only for the Insert call. Insert copies the side
                    // database in as a block definition named blockName, and its id is returned.
                    blockId = db.Insert(blockName, db2, true);
                    db.InsertMappingAvailable -= func;
                    return blockId;
                }
            }
            return blockId;
        }

        public static ObjectId ImportAsBlockRecord(Transaction tran, Database db, string blockPath, bool overWriteIfExist)
        {
            // The block name is the file name without extension.
            var blockName = Path.GetFileNameWithoutExtension(blockPath);
            return ImportAsBlockRecord(tran, db, blockPath, blockName, overWriteIfExist);
        }

        public static void CopyAttrDefProperties(AttributeDefinition srcAttr, AttributeDefinition dstAttr)
        {
            // A null source or target makes the copy a no-op.
            if (srcAttr == null || dstAttr == null)
            {
                return;
            }
            // XData is copied only when the target has none and the source has data registered
            // under the application named after the ReportCloneSymbol type. In that case the whole
            // XData chain is copied, all applications included.
            if ((dstAttr.XData == null) && (srcAttr.XData != null))
            {
                var data = typeof(ReportCloneSymbol).Name;
                if (srcAttr.GetXDataForApplication(data) != null)
                {
                    dstAttr.XData = srcAttr.XData;
                }
            }
            dstAttr.IsMTextAttributeDefinition = srcAttr.IsMTextAttributeDefinition;
            dstAttr.Tag = srcAttr.Tag;
            dstAttr.Position = srcAttr.Position;
            dstAttr.TextString = srcAttr.TextString;
            // Text style is matched by name, case-insensitively, and looked up again in the
            // target's own database by the source's style name. If the target has no database or
            // that style is missing there, the style is left as is. The inner transaction is
            // committed only when the style is found.
            if (string.Compare(dstAttr.TextStyleName, srcAttr.TextStyleName, true) != 0)
            {
                if (dstAttr.Database != null)
                {
                    using (var tran = dstAttr.Database.TransactionManager.StartTransaction())
                    {
                        var tst = tran.GetObject(dstAttr.Database.TextStyleTableId, OpenMode.ForRead) as TextStyleTable;
                        if (tst.Has(srcAttr.TextStyleName))
                        {
                            dstAttr.TextStyleId = tst[srcAttr.TextStyleName];
                            tran.Commit();
                        }
                    }
                }
            }
            // The remaining properties are copied value by value; Layer is copied by name string.
            dstAttr.Prompt = srcAttr.Prompt;
            dstAttr.Constant = srcAttr.Constant;
            dstAttr.LockPositionInBlock = srcAttr.LockPositionInBlock;
            dstAttr.Rotation = srcAttr.Rotation;
            dstAttr.Height = srcAttr.Height;
            dstAttr.WidthFactor = srcAttr.WidthFactor;
            dstAttr.VerticalMode = srcAttr.VerticalMode;
            dstAttr.HorizontalMode = srcAttr.HorizontalMode;
            dstAttr.Color = srcAttr.Color;
            dstAttr.AlignmentPoint = srcAttr.AlignmentPoint;
            dstAttr.Preset = srcAttr.Preset;
            dstAttr.Verifiable = srcAttr.Verifiable;
            dstAttr.Layer = srcAttr.Layer;
            dstAttr.Invisible = srcAttr.Invisible;
        }

        /// <summary>
        /// DWGファイルから座標データを読んで、ブロックレコードにして、データベースのブロックレコードテーブルに.
        /// 参照して、ブロックレコードのID番号を返す
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        /// <param name="blockPath"></param>
        /// <returns></returns>
        public static ObjectId ReadBlockFormDwg(Transaction tran, Database db, string blockPath)
        {
            // The definition is named after the file and read into a side database. The result of
            // Insert is returned while the side database is still open.
            var name = Path.GetFileNameWithoutExtension(blockPath);
            using (Database db2 = new Database(false, true))
            {
                db2.ReadDwgFile(blockPath, System.IO.FileShare.Read, true, "");
                tran.GetObject(db.BlockTableId, OpenMode.ForRead);
                return db.Insert(name, db2, true);
            }
        }

        /// <summary>
        /// The new line goes into model space through AddDatabaseEntity, inside the caller's
        /// transaction.
        /// </summary>
        public static ObjectId CreateLine(Transaction tr, Database db, Point3d start, Point3d end)
        {
            ObjectId ret = ObjectId.Null;
            using (var ent = new Line(start, end))
            {
                ret = AddDatabaseEntity(tr, db, ent);
            }
            return ret;
        }

        public static ObjectId CreateText(Transaction tr, Database db, Point3d pt, string message, AttachmentPoint attach = AttachmentPoint.BottomLeft)
        {
            ObjectId ret = ObjectId.Null;
            // MText placed at pt with the given attachment. SetAttachmentMovingLocation is called
            // with the attachment just set, and the text is added to model space.
            using (var mtx = new MText())
            {
                mtx.Location = pt;
                mtx.Contents = message;
                mtx.Attachment = attach;
                mtx.SetAttachmentMovingLocation(mtx.Attachment);
                ret = AddDatabaseEntity(tr, db, mtx);
            }
            return ret;
        }



        /// <summary>
        /// 指定したDWG図面のドキュメントを返す。
        /// </summary>
        /// <param name="dwgPath"></param>
        /// <returns></returns>
        public static Document GetDocument(string dwgPath)
        {
            // Compares Database.Filename with dwgPath exactly and case-sensitively, so a path with
            // different case or separators does not match. Returns null when no open document
            // matches.
            foreach (Document doc in Application.DocumentManager)
            {
                if (doc.Database.Filename == dwgPath)
                {
                    SystemManager.Instance.LOGGER.InfoFormat("ドキュメントを取得できた。{0}", dwgPath);
                    return doc;
                }
            }
            SystemManager.Instance.LOGGER.DebugFormat("ドキュメントが取得できなかった。{0}", dwgPath);
            return null;
        }
        /// <summary>
        /// 文字スタイルを調べて、一致するものが無かったら、
        /// 大文字小文字を無視して一致するもの、それも無ければ先頭を返す
        /// </summary>
        /// <param name="aryStyleName"></param>
        /// <param name="styleName"></param>
        /// <returns></returns>
        public static string GetMatchStyleName(List<string> aryStyleName, string styleName)
        {
            // Example with the list {"Standard","Title"}: "Title" returns "Title", "title" returns
            // "Title" by the upper-case match, and "Body" falls back to "Standard". An empty list
            // with no match throws InvalidOperationException from First().
            var styleValue = styleName;
            if (!aryStyleName.Exists(r => r == styleValue))
            {
                var index = aryStyleName.FindIndex(r => r.ToUpper() == styleValue.ToUpper());
                if (index >= 0)
                {
                    styleValue = aryStyleName[index];
                }
                else
                {
                    styleValue = aryStyleName.First();
                }
            }
            return styleValue;
        }
        public static IEnumerable<string> GetPlotters()
        {
            // An iterator: the device list is fetched only when enumeration starts, and devices
            // are yielded one at a time.
            foreach (string device in PlotSettingsValidator.Current.GetPlotDeviceList())
            {
                yield return device;
            }
        }

        public static void SetClosestMediaName(PlotSettingsValidator psv, string device, Layout layout, double pageWidth, double pageHeight, PlotPaperUnit units, bool matchPrintableArea, out string localMedia, out PlotRotation rotateion)
        {
            localMedia = "";
            rotateion = PlotRotation.Degrees000;
            // The layout is set up first: extents plot, paper units, scale to fit, and the device.
            // Then the lists are refreshed so the media names read next belong to the chosen
            // device.
            psv.SetPlotType(layout, PlotType.Extents);
            psv.SetPlotPaperUnits(layout, units);
            psv.SetUseStandardScale(layout, false);
            psv.SetStdScaleType(layout, StdScaleType.ScaleToFit);
            psv.SetPlotConfigurationName(layout, device, null);
            psv.RefreshLists(layout);
            StringCollection mediaNames = psv.GetCanonicalMediaNameList(layout);

            var smallestDiff = 0.0;
            string nameofClosestMedia = string.Empty;
            PlotRotation plotRotation = PlotRotation.Degrees000;
            // Each media name is applied to the layout so its paper size can be read. When
            // matchPrintableArea is true, both margins are subtracted on each axis.
            foreach (string name in mediaNames)
            {
                psv.SetCanonicalMediaName(layout, name);
                psv.SetPlotPaperUnits(layout, units);

                double printAreaWidth = layout.PlotPaperSize.X;
                double printAreaHeight = layout.PlotPaperSize.Y;

                if (matchPrintableArea)
                {
                    printAreaWidth -= layout.PlotPaperMargins.MinPoint.X + layout.PlotPaperMargins.MaxPoint.X;
                    printAreaHeight -= layout.PlotPaperMargins.MinPoint.Y + layout.PlotPaperMargins.MaxPoint.Y;
                }

                PlotRotation dummyRotation = PlotRotation.Degrees000;
                // If rotating the paper is needed
                if (printAreaWidth < pageWidth || printAreaHeight < pageHeight)
                {
                    if (printAreaHeight < pageWidth || printAreaWidth < pageHeight)
                    {
                        continue;
                    }

                    dummyRotation = PlotRotation.Degrees090;
                }
                // Calculate the difference in area of the current media and the target page size
                var diff = Math.Abs(printAreaWidth * printAreaHeight - pageWidth * pageHeight);
                // If this media needs less cutting off than our previous candidate, then it becomes the closest match so far
                if (string.IsNullOrEmpty(nameofClosestMedia) || diff < smallestDiff)
                {
                    nameofClosestMedia = name;
                    smallestDiff = diff;
                    plotRotation = dummyRotation;
                    if (smallestDiff == 0)
                        break;
                }
            }

            // The winning media and rotation are written to the layout. The localized media name
            // and rotation are returned through the out parameters and logged with the area
            // difference.
            psv.SetCanonicalMediaName(layout, nameofClosestMedia);
            psv.SetPlotRotation(layout, plotRotation);
            localMedia = psv.GetLocaleMediaName(layout, nameofClosestMedia);
            rotateion = plotRotation;
            SystemManager.Instance.LOGGER.InfoFormat("選択用紙[{0}]{1}(オフセット={2})", localMedia, rotateion, smallestDiff);
        }
        /// <summary>
        /// シンボル設定スナップグリッドに設定する
        /// </summary>
        public static string SetSnapGrid()
        {
            // Settings come from UserIO. mode (default 1) is appended to each key; for example,
            // mode 2 reads "grid2" and "snapValueX2". double.Parse uses the current culture and
            // throws FormatException on non-numeric text.
            string msg;
            // グリッド、スナップ、使用tabを
            // iniファイルから読み込む。
            var id = new UserIO();
            // Tabを読み込む。
            var mode = id.GetConfigSwitchIntValue("mode", 1);

            // グリッドを読み込む。
            var grid = id.GetConfigSwitchIntValue("grid" + mode, 1);
            // スナップを読み込む。
            var snap = id.GetConfigSwitchIntValue("snap" + mode, 1);
            // それぞれｺﾝﾎﾟの値を読み込む	
            var grix = double.Parse(id.GetConfigSwitchValue("gridValueX" + mode, "5"));
            var griy = double.Parse(id.GetConfigSwitchValue("gridValueY" + mode, "5"));
            var snax = double.Parse(id.GetConfigSwitchValue("snapValueX" + mode, "5"));
            var snay = double.Parse(id.GetConfigSwitchValue("snapValueY" + mode, "5"));
            // グリッド、スナップの値をセットする。
            Application.SetSystemVariable("GRIDMODE", grid);
            var p1 = new Point2d(grix, griy);
            Application.SetSystemVariable("GRIDUNIT", p1);
            Application.SetSystemVariable("SNAPMODE", snap);
            var p2 = new Point2d(Math.Abs(snax) < 0.0001 ? 0.0001 : snax, Math.Abs(snay) < 0.0001 ? 0.0001 : snay);
            Application.SetSystemVariable("SNAPUNIT", p2);
            msg = string.Format("mode:{0} Grid:{1}-({2},{3}) Snap:{4}-({5},{6})\n", mode, grid == 1 ? "ON" : "OFF", grix, griy, snap == 1 ? "ON" : "OFF", snax, snay);
            return msg;
        }
        /// <summary>
        /// モデル空間にあるオブジェクトを全て返す
        /// </summary>
        /// <param name="tr">トランジェクション</param>
        /// <param name="db">データベース</param>
        /// <param name="ignoreOnLockedLayer">[true]:ロックされているレイヤを集計しない</param>
        /// <returns></returns>
        public static IEnumerable<Entity> IterateModelSpace(Transaction tr, Database db, bool ignoreOnLockedLayer = true)
        {
            // An iterator: this body runs lazily as the caller enumerates, so tr must stay open
            // until enumeration ends. Locked layer names are fetched through their own transaction
            // when enumeration starts, and ent.Layer is checked against them with exact,
            // case-sensitive matching.
            BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
            var btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;
            IList<string> lockedLayers = null;
            if (ignoreOnLockedLayer)
            {//LOCKされているレイヤを取得
                lockedLayers = DwgInfoUtils.GetLockedLayerNames(db);
            }
            foreach (ObjectId id in btr)
            {
                var ent = tr.GetObject(id, OpenMode.ForRead) as Entity;
                if (ent == null)
                {
                    SystemManager.Instance.LOGGER.WarnFormat("Entity取得失敗、処理スキップ : db={0}, handle={1}",
                                                                db.Filename, ent.ObjectId.Handle);
                    continue;
                }
                if (lockedLayers != null)
                {//LOCKされているレイヤを集計の対象としない
                    if (lockedLayers.Contains(ent.Layer))
                    {
                        continue;
                    }
                }
                yield return ent;
            }
        }
        /// <summary>
        /// ハンドル値からオブジェクトIDを返す
        /// </summary>
        /// <param name="db">データベース</param>
        /// <param name="handle">ハンドル値</param>
        /// <returns>変換失敗時はオブジェクトID.Nullを返却</returns>
        public static ObjectId ToObjectId(this Database db, string handle)
        {
            // The handle string is read as hex; for example, "1A" becomes 26. Non-hex text throws
            // FormatException. ObjectId.Null is returned only when the handle is not in db.
            var longHandle = Convert.ToInt64(handle, 16);
            var h = new Handle(longHandle);
            ObjectId id = ObjectId.Null;
            if (db.TryGetObjectId(h, out id))
            {
                return id;
            }
            return ObjectId.Null;
        }
        /// <summary>
        /// オブジェクトはIDが指定したクラスか
        /// </summary>
        /// <param name="id">オブジェクトID</param>
        /// <param name="rxClass">オブジェクトのクラス</param>
        /// <returns>[true]：一致する、[false]：一致しない</returns>
        public static bool IsObjectClass(this ObjectId id, Type rxClass)
        {
            // RXObject.GetClass maps the managed type to its runtime class. IsDerivedFrom is true
            // for the class itself and for subclasses, so typeof(Entity) matches a Line id. A null
            // id or null type gives false.
            if (id.IsNull || rxClass == null)
            {
                return false;
            }
            var cls = RXObject.GetClass(rxClass);
            if (cls == null)
            {
                return false;
            }
            return id.ObjectClass.IsDerivedFrom(cls);
        }
        /// <summary>
        /// 名前から、ブロックテーブルレコードのオブジェクトIDをとる
        /// </summary>
        /// <param name="db"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static ObjectId GetBlockTableRecordId(this Database db, string name = null, bool createIfNotExist = false)
        {
            // A null name means model space. A missing record is created only when
            // createIfNotExist is true and the name is non-empty, and the transaction is committed
            // only in that case. Returns ObjectId.Null for a null db or for a missing record that
            // is not created.
            var id = ObjectId.Null;
            if (db == null)
            {
                return id;
            }
            using (var tran = db.TransactionManager.StartTransaction())
            {
                var tbl = tran.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                var blockName = name == null ? BlockTableRecord.ModelSpace : name;
                if (tbl.Has(blockName))
                {
                    id = tbl[blockName];
                }
                else if (createIfNotExist && !string.IsNullOrEmpty(name))
                {
                    var tmp = new BlockTableRecord();
                    tmp.Name = name;
                    tbl.UpgradeOpen();
                    id = tbl.Add(tmp);
                    tran.AddNewlyCreatedDBObject(tmp, true);
                    tran.Commit();
                }
            }
            return id;
        }
        /// <summary>
        /// ブロック内の属性定義からから属性参照を追加する
        /// </summary>
        /// <param name="blkRef">ブロック参照へ</param>
        /// <returns></returns>
        public static List<ObjectId> MakeAttributeReference(BlockReference blkRef)
        {
            // For each attribute definition in the block, a new reference is built from the block
            // transform and appended. Existing references are not checked, so a second call
            // appends a second set. The reference is upgraded to write only when needed, and the
            // method's own transaction is committed.
            var listAttrRef = new List<ObjectId>();
            if (blkRef == null || blkRef.Database == null || !blkRef.BlockTableRecord.IsValid)
            {
                return listAttrRef;
            }
            using (var tran = blkRef.Database.TransactionManager.StartTransaction())
            {
                var btr = tran.GetObject(blkRef.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                foreach (var id in btr)
                {
                    if (id.IsObjectClass(typeof(AttributeDefinition)))
                    {
                        if (!blkRef.IsWriteEnabled)
                        {
                            blkRef.UpgradeOpen();
                        }
                        var attDef = tran.GetObject(id, OpenMode.ForRead) as AttributeDefinition;
                        var attRef = new AttributeReference();
                        attRef.SetAttributeFromBlock(attDef, blkRef.BlockTransform);
                        listAttrRef.Add(blkRef.AttributeCollection.AppendAttribute(attRef));
                        tran.AddNewlyCreatedDBObject(attRef, true);
                    }
                }
                tran.Commit();
            }
            return listAttrRef;
        }
        /// <summary>
        /// ブロック内の属性定義からから属性参照を追加する
        /// </summary>
        /// <param name="idBlkRef">ブロック参照へのオブジェクトID</param>
        /// <returns></returns>
        public static List<ObjectId> MakeAttributeReference(ObjectId idBlkRef)
        {
            // Opens the reference ForWrite in its own transaction and delegates to the overload
            // above, whose transaction is then nested inside this one.
            var listAttrRef = new List<ObjectId>();
            if (!idBlkRef.IsValid || idBlkRef.Database == null)
            {
                return listAttrRef;
            }
            using (var tran = idBlkRef.Database.TransactionManager.StartTransaction())
            {
                var blkRef = tran.GetObject(idBlkRef, OpenMode.ForWrite) as BlockReference;
                listAttrRef.AddRange(MakeAttributeReference(blkRef));
                tran.Commit();
            }
            return listAttrRef;
        }
        /// <summary>
        /// データベースを指定ファイルパスで保存する。
        /// </summary>
        /// <param name="db">データベース</param>
        /// <param name="path">ファイルパス(Fullpath)</param>
        /// <param name="saveThumbnailImage">サムネイルの保存の有無</param>
        public static void SaveAs(this Database db, string path, bool saveThumbnailImage = true)
        {
            if (db == null || string.IsNullOrEmpty(path))
            {
                return;
            }
            // Keeps the version the file was last saved as. MC0To0 is replaced with AC1032. The
            // save runs inside a RedrawDisabler scope. A null db or an empty path does nothing.
            var ver = db.LastSavedAsVersion;
            if (ver == DwgVersion.MC0To0)
            {
                ver = DwgVersion.AC1032;
            }
            using (var disable = new RedrawDisabler())
            {
                db.SaveAs(path, ver, saveThumbnailImage);
            }
        }
        /// <summary>
        /// データベース保存を行う
        /// </summary>
        /// <param name="db">データベース</param>
        public static void SaveWithoutUpdateWindow(this Database db)
        {
            // Saves in place under the same RedrawDisabler scope; a null db does nothing.
            if (db == null)
            {
                return;
            }
            using (var disable = new RedrawDisabler())
            {
                db.Save();
            }
        }
        /// <summary>
        /// Color情報からキーの文字列を取得
        /// </summary>
        /// <param name="color"></param>
        /// <returns>キー文字列</returns>
        public static string ColorToKeyString(GcColor color)
        {
            // Checks run in order: null gives the ByLayer display name, then "ByBlock", "ByLayer",
            // a dictionary key, an ACI index such as "1", and otherwise the display name. The
            // ByBlock, ByLayer and index forms are read back by ColorFromKeyString.
            if (color == null)
            {
                return ColorByLayer.ColorNameForDisplay;
            }
            if (color.IsByBlock)
            {
                return "ByBlock";
            }
            else if (color.IsByLayer)
            {
                return LineTypeByLayer;
            }
            else if (color.DictionaryKeyLength > 0)
            {
                return color.DictionaryKey;
            }
            else if (color.IsByAci)
            {
                return color.ColorIndex.ToString();
            }
            else
            {
                return color.ColorNameForDisplay;
            }
        }
        /// <summary>
        /// キー文字列からColor情報を取得
        /// </summary>
        /// <param name="keyStr"></param>
        /// <returns>Color情報</returns>
        public static GcColor ColorFromKeyString(string keyStr)
        {
            // Null or empty returns ColorByLayer. Three comma-separated parts are read as R,G,B,
            // for example "255,0,0". Convert.ToByte throws on non-numeric parts or values outside
            // 0..255.
            if (string.IsNullOrEmpty(keyStr))
            {
                return ColorByLayer;
            }
            var splt = keyStr.Split(",".ToCharArray());
            if (splt.Count() == 3)
            {//"R,G,B"
                var colors = splt.Select(s => Convert.ToByte(s)).ToArray();
                return GcColor.FromRgb(colors[0], colors[1], colors[2]);
            }
            // A single token is handled as follows. BYLAYER or BYBLOCK in any case gives ByLayer
            // 256 or ByBlock 0. The seven Japanese color names map to ACI 1 to 7; for example, 緑
            // gives 3. A plain number is used as the ACI index.
            if (splt.Count() == 1)
            {//"色名称"
                var colorText = splt[0];
                var method = ColorMethod.ByAci;
                switch (colorText.ToUpper())
                {
                    case "BYLAYER":
                        method = ColorMethod.ByLayer;
                        colorText = "256";
                        break;
                    case "BYBLOCK":
                        method = ColorMethod.ByBlock;
                        colorText = "0";
                        break;
                    case "赤":
                        colorText = "1";
                        break;
                    case "黄":
                        colorText = "2";
                        break;
                    case "緑":
                        colorText = "3";
                        break;
                    case "水色":
                        colorText = "4";
                        break;
                    case "青":
                        colorText = "5";
                        break;
                    case "紫":
                        colorText = "6";
                        break;
                    case "白":
                        colorText = "7";
                        break;
                    default:
                        break;
                }
                short colorIndex;
                if (short.TryParse(colorText, out colorIndex))
                {//インデックスの場合
                    return GcColor.FromColorIndex(method, colorIndex);
                }
                // Text split on "$" passes its second part as the first argument of FromNames and
                // its first part as the second. Anything else, including two or four-plus comma
                // parts, falls through to ColorByLayer.
                if (colorText.Contains("$"))
                {
                    var buf = colorText.Split("$".ToCharArray());
                    //色名の場合
                    return GcColor.FromNames(buf[1], buf[0]);
                }
            }
            return ColorByLayer;
        }
        /// <summary>
        /// ディメンジョン尺度変更処理
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        public static void ChangeDimScale(Transaction tran, Database db, double scale, double lastScaleRatio)
        {
            // Edits the current dimension style record, opened ForWrite. A scale equal to 0 within
            // 0.0001 is logged as an error and nothing changes.
            var dim = tran.GetObject(db.Dimstyle, OpenMode.ForWrite) as DimStyleTableRecord;
            if (dim == null)
            {
                return;
            }
            if (!MathUtility.IsEqualReal(scale, 0.0, 0.0001))
            {
                // Textsize is first multiplied by lastScaleRatio and then divided by scale, and
                // Dimscale becomes 1/scale. Example: Textsize 2.5, lastScaleRatio 1 and scale 0.01
                // give Textsize 250 and Dimscale 100. The style is made annotative, set current,
                // and its data is copied into the database with SetDimstyleData.
                var textSize = db.Textsize * lastScaleRatio;
                db.Textsize = textSize / scale;
                dim.Dimscale = 1 / scale;
                dim.Annotative = AnnotativeStates.True;
                db.Dimstyle = dim.ObjectId;
                db.SetDimstyleData(dim);
            }
            else
            {
                SystemManager.Instance.LOGGER.Error("尺度が0");
            }
        }
        /// <summary>
        /// 引出線スケール値変更処理
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="db"></param>
        public static void ChangeMleaderScale(Transaction tran, Database db, double scale)
        {
            // Same pattern for the current MLeader style: Scale becomes 1/scale (0.01 gives 100).
            // Text size is not touched, and a zero scale is only logged.
            var dim = tran.GetObject(db.MLeaderstyle, OpenMode.ForWrite) as MLeaderStyle;
            if (dim == null)
            {
                return;
            }
            if (!MathUtility.IsEqualReal(scale, 0.0, 0.0001))
            {
                dim.Scale = 1 / scale;
                dim.Annotative = AnnotativeStates.True;
                db.MLeaderstyle = dim.ObjectId;
            }
            else
            {
                SystemManager.Instance.LOGGER.Error("尺度が0");
            }
        }
        public static double GetPageScaleRatio(string dbPath, long pageNodeId)
        {
            // The result is denominator/numerator from ProjectUtility.GetPageScale; for example,
            // 100 and 1 give 100. If the lookup fails, 1.0 is returned. A numerator of 0 gives an
            // infinite double.
            var denominator = 1.0;
            var numerator = 1.0;
            if (ProjectUtility.GetPageScale(dbPath, pageNodeId, out denominator, out numerator) == false)
            {
                return 1.0;
            }
            return denominator / numerator;
        }

        public static bool IsActualScale(Transaction tran, Database db)
        {
            // A drawing counts as actual scale only when the stored drawing-scale value equals 1.
            if (DwgDictionaryUtils.LoadDrawingScaleDictionary(tran, db) == 1)
            {
                return true;
            }
            return false;
        }

        public static double GetPageScaleRatioIfActualScale(Transaction transaction, Database database, string dbPath, long pageNodeId)
        {
            // With actual scale this returns the inverse ratio, for example 0.01 for a ratio of
            // 100; otherwise 1.0.
            if (IsActualScale(transaction, database))
            {//実寸指定かチェック
                return 1.0 / GetPageScaleRatio(dbPath, pageNodeId);
            }
            return 1.0;
        }

        public static double GetPageScaleInverse(Transaction transaction)
        {
            // Works on the active document, so transaction must belong to its database. The page
            // and project nodes come from the project tree for that document, and both outcomes
            // are logged.
            var doc = Application.DocumentManager.MdiActiveDocument;
            var tree = SystemManager.Instance.ProjectTreeManager;
            if (IsActualScale(transaction, doc.Database))
            {//実寸指定かチェック
                var page = tree.GetPageNode(doc);
                var prj = tree.GetProjectNode(page);
                var scale = 1.0 / GetPageScaleRatio(prj.DBPath, page.Id.Id);
                SystemManager.Instance.LOGGER.InfoFormat("作図尺度が実寸で作図 : InverseScale={0}", scale.ToString());
                return scale;
            }
            SystemManager.Instance.LOGGER.InfoFormat("作図尺度が実寸で作図ではない : InverseScale={0}", 1);
            return 1.0;
        }
    }
}
