/*
 * Places a chosen pattern drawing into the active drawing's model space as a command. OnCommand
 * asks for a pattern through a dialog and resolves its file path. It then inserts the whole file
 * into the active database as a temporary anonymous block, so BlockAttribJig can preview it while
 * the user picks a point. Next it copies the file's model-space entities, moves them by the offset
 * from the origin to that point, updates their XData and gathers them into one anonymous group.
 * The temporary block record's id is kept in _blockTableRecordId so the finally block can erase it
 * however the command ends, and the placement is committed only when the group was created.
 */
using EVNETO.Common;
using EVNETO.Common.Interaction;
using EVNETO.Common.Utility;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using System.Diagnostics.CodeAnalysis;
using ApplicationExt = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO.Command.PatternBox
{
    /// <summary>
    /// パターンを配置するコマンドクラス
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "コマンドメソッドの型を直接参照して実体化しているので")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    class CmdDeployPattern : BaseCommand
    {
        #region メッセージ
        /// <summary>
        /// パターンファイルなし
        /// </summary>
        protected static readonly string MB_MESSAGE_01 = "{0}が見つかりません。";
        #endregion

        /// <summary>
        /// パターンを配置するコマンドメソッド
        /// </summary>
        [CommandMethod("EVNETO", "DeployPattern", CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            Document doc = ApplicationExt.DocumentManager.MdiActiveDocument;   // 操作対象の図面オブジェクトを取得
            try
            {
                // Set before Init runs; when Init returns false the command ends here, and the
                // finally block still calls Exit.
                _isUsableOutsidePage = false;   // 呼び出し場所の制限

                if (!Init())
                {
                    return;
                }

                var formInsert = new FormInsertPatternBox();

                if (formInsert.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                var patternFile = CmdPatternBox.GetPatternFile(formInsert.SelectedPatternBox);
                // A missing file ends the command with a warning that shows the full resolved
                // path, before anything is inserted into the drawing.
                if (!File.Exists(patternFile))
                {
                    Message.Warning(string.Format(MB_MESSAGE_01, patternFile));
                    return;
                }

                using (Transaction trans = doc.TransactionManager.StartTransaction())
                {
                    // Inserts the pattern file as a temporary anonymous block and records its id
                    // in _blockTableRecordId; this reference is only the jig preview, and the
                    // placed entities come from CopyFromPatternFile.
                    BlockReference bref = CreateJigBlock(doc, patternFile);
                    bref.LayerId = doc.Database.LayerZero;

                    Point3d placePoint = new Point3d();
                    var blockPosOrNull = BlockAttribJig.SelectPoint(trans, doc.Editor, bref);
                    if (blockPosOrNull == null)
                    {
                        // Returning here disposes the transaction without Commit, so changes made
                        // through it are rolled back.
                        return;     // キャンセル
                    }
                    else
                    {
                        placePoint = blockPosOrNull.Value;
                    }

                    // The displacement is measured from the origin, so the pattern file's own
                    // origin lands on the picked point; a false result leaves the transaction
                    // uncommitted and the copy is rolled back.
                    if (CopyFromPatternFile(trans, placePoint, patternFile))
                    {
                        trans.Commit();
                    }
                }
            }
            catch (System.Exception ex)
            {
                EVNETO.Common.EVNETOApp.SystemManager.Instance.LOGGER.Fatal("パターンボックス", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "パターンボックス", ex.Message);
            }
            finally
            {
                Exit();

                // Runs after success, cancel or exception alike: the anonymous block record
                // inserted for the jig is erased in its own transaction so it does not stay in the
                // drawing.
                if (_blockTableRecordId.IsValid)
                {
                    using (Transaction trans = doc.TransactionManager.StartTransaction())
                    {
                        var table = trans.GetObject(_blockTableRecordId, OpenMode.ForRead) as BlockTableRecord;
                        if (table != null)
                        {
                            // The record was opened ForRead, and Erase needs write access.
                            table.UpgradeOpen();
                            table.Erase();
                        }
                        trans.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// パターンファイルをデータベースクラスにして返す
        /// </summary>
        /// <param name="dwgPath">パターンファイルのフルパス</param>
        /// <returns>生成したデータベースクラス</returns>
        protected static Database CreateDatabase(string dwgPath)
        {
            // パターンファイルを読み込む
            var database = new Database(false, true);
            if (database == null)
            {
                return null;
            }

            // ファイル共有モードで開く
            database.ReadDwgFile(dwgPath, FileOpenMode.OpenForReadAndAllShare, true, "");

            // The caller owns the returned Database and must dispose it; both callers in this
            // class do so with using.
            return database;
        }

        /// <summary>
        /// Id of the anonymous block record made for the jig preview; CreateJigBlock sets it, Null
        /// on failure, and OnCommand's finally block erases the record when it is valid.
        /// </summary>
        protected ObjectId _blockTableRecordId;
        /// <summary>
        /// ジグで利用するBlockReferenceを生成します。
        /// </summary>
        /// <param name="acDoc"></param>
        /// <param name="dwgPath"></param>
        /// <returns></returns>
        internal BlockReference CreateJigBlock(Document acDoc, string dwgPath)
        {
            var id = CreateJigBlockBockTableRecord(acDoc, dwgPath);
            _blockTableRecordId = id;
            if (!id.IsValid)
            {
                return null;
            }
            //  ジグテンポラリBlock挿入する
            var jigBlockReference = new BlockReference(Point3d.Origin, id);

            return jigBlockReference;
        }

        /// <summary>
        /// Loads the pattern file into a side database and inserts all of it into the active
        /// document's database as a new anonymous block named from the "*U" pattern; the side
        /// database is disposed on return, and ObjectId.Null comes back when it could not be
        /// created.
        /// </summary>
        internal static ObjectId CreateJigBlockBockTableRecord(Document acDoc, string dwgPath)
        {
            ObjectId id = ObjectId.Null;

            using var database = CreateDatabase(dwgPath);
            if (database == null)
            {
                return id;
            }

            //  作業用ジグテンポラリ
            id = acDoc.Database.Insert("*U", database, true);

            return id;
        }

        /// <summary>
        ///パターンファイルのエンティティを配置する
        /// </summary> 
        /// <param name="insertPos">挿入位置(原点(0,0))</param>
        /// <returns></returns>
        internal static bool CopyFromPatternFile(Transaction dstTran, Point3d insertPos, string patternFile)
        {
            Database dstDb = ApplicationExt.DocumentManager.MdiActiveDocument.Database;
            // A second read of the same file: the jig's copy is already disposed, and this one is
            // the clone source, disposed when the method returns.
            using var srcDb = EVNETO.Command.PatternBox.CmdDeployPattern.CreateDatabase(patternFile);

            // 複製用のObjectIdCollectionを作る
            var objectIds = new ObjectIdCollection();

            // IdMapping を生成（クローン用）
            var mapping = new IdMapping();

            // パターンファイルのモデル空間から、エンティティを抽出して、ObjectIdCollectionに格納する。
            using (Transaction srcTran = srcDb.TransactionManager.StartTransaction())
            {
                // srcTran only reads the source database and is never committed.
                var blockTable = srcTran.GetObject(srcDb.BlockTableId, OpenMode.ForRead) as BlockTable;
                if (blockTable == null)
                {
                    return false;
                }
                var modelSpace = srcTran.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;
                if (modelSpace == null)
                {
                    return false;
                }
                // Every object owned by the source model space is collected without filtering by
                // type; WblockCloneObjects then clones them into the active model space, with
                // Ignore keeping destination records of the same name, and fills mapping from
                // source id to clone id.
                foreach (ObjectId objectId in modelSpace)
                {
                    objectIds.Add(objectId);
                }

                // ObjectIdCollection内のエンティティを複製して、IDマッピングテーブルを作成する。
                srcDb.WblockCloneObjects(objectIds, SymbolUtilityServices.GetBlockModelSpaceId(dstDb), mapping,
                                                DuplicateRecordCloning.Ignore, false);
            }

            // 移動行列の生成
            var vecMtx = Matrix3d.Displacement(insertPos - Point3d.Origin);

            // 複製後のObjectIdCollectionを作ります。
            var dstObjectIds = new ObjectIdCollection();

            // 複製した図形データを移動
            foreach (ObjectId srcObjId in objectIds)
            {
                // 対象エンティティの複製IDを取得します。
                var ip = mapping.Lookup(srcObjId);
                // Each clone is found through mapping and moved by the displacement; with
                // insertPos (100, 50, 0), an entity at (2, 3, 0) in the pattern ends at (102, 53,
                // 0). Cloned objects that are not entities are neither moved nor grouped.
                var ent = dstTran.GetObject(ip.Value, OpenMode.ForRead) as Entity;

                if (ent != null)
                {
                    ent.UpgradeOpen();

                    // エンティティを移動
                    ent.TransformBy(vecMtx);

                    // 複製データのObjectIdを格納
                    dstObjectIds.Add(ip.Value);
                }
            }

            // 配管分類用XDataを更新する
            CmdPatternBox.UpdateSegmentXData(dstTran, objectIds, mapping);

            ///// グループ化して編集できず、プロパティ分類もできないようにする 
            // グループを作る
            var grpName = Path.GetFileNameWithoutExtension(patternFile);
            // The name is the pattern file name without folder and extension, so A.dwg gives A; it
            // is stored in the group's XData, while the group key itself is anonymous.
            var objIdGroup = CreatePatternGroup(dstTran, dstDb, grpName, dstObjectIds);

            // OnCommand commits only when this is true, so a group that could not be created
            // discards the whole placement.
            return objIdGroup.IsValid;
        }

        /// <summary>
        /// 指定したObjectIdのオブジェクトにグループ登録
        /// </summary>
        /// <param name="dstTran">指定トランザクション</param>
        /// <param name="db">対象データベース</param>
        /// <param name="patternName">パターン名</param>
        /// <param name="objIds">指定オブジェクトID</param> 
        /// <param name="selectable">グループを選択可能にするか</param>
        /// <returns>ObjectId</returns>
        internal static ObjectId CreatePatternGroup(Transaction dstTran, Database db, string patternName, ObjectIdCollection objIds, bool selectable = false)
        {
            // Stays ObjectId.Null when the group dictionary cannot be opened, which
            // CopyFromPatternFile treats as failure.
            ObjectId id = new();

            // グループ辞書
            var groups = dstTran.GetObject(db.GroupDictionaryId, OpenMode.ForRead, false, true) as DBDictionary;
            if (groups != null)
            {
                groups.UpgradeOpen();

                // グループ生成
                var grp = new Group();
                grp.Selectable = selectable;        // 選択しても枠が出てこない
                // "*" lets SetAt generate a unique anonymous key, so repeated placements of the
                // same pattern do not collide; the group is made database-resident here, before
                // the entities are appended below.
                id = groups.SetAt("*", grp);
                dstTran.AddNewlyCreatedDBObject(grp, true);

                // 生成したグループにオブジェクトを登録
                for (int i = 0; i < objIds.Count; i++)
                {
                    grp.Append(objIds[i]);
                }

                // グループにパターン情報を付与
                XDataUtility.SetXData(grp, CmdPatternBox.CreateGroupXData(patternName));
            }

            return id;
        }
    }
}
