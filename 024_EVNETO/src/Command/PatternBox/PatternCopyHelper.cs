/*
 * Carries pattern-box data for groups across a Wblock or an Insert between drawing databases by
 * hooking the database mapping events. In Export mode, OnExport runs when the Wblock mapping is
 * ready. For each source group that has pattern-box XData, a registered pattern and a base point,
 * it creates a pattern group in the destination. When the destination has no file name, it also
 * saves the pattern name, id and base point in an Xrecord under "IJEPTN" and prefixes the group
 * name with "IJEPTN:". In Import mode, OnImportStart first adds a hidden base-point DBPoint to
 * every source group carrying that Xrecord. OnImport then reads the Xrecord back for each prefixed
 * group and writes pattern XData onto the mapped destination group. With AutoDispose set, the
 * mapping handler unhooks all events after its first run.
 */
using Itjp.Ijcad.Colors;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using System;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

namespace EVNETO.Command.PatternBox
{
    /// <summary>
    /// データベース間でパターン情報（グループ実体）を複写するためのヘルパークラスです。
    /// <para>Wblock/Insert時のオブジェクトマッピングに介入し、
    /// パターン属性（XData）と基点オブジェクトを転送先で再生成します。</para>
    /// </summary>
    /// <remarks>
    /// IJcadの<see cref="IdMapping"/>を利用し、転送元での情報の退避と
    /// 転送先での復元を制御します。
    /// </remarks>
    internal class PatternCopyHelper : IDisposable
    {
        /// <summary>
        /// パターン定義を保持する拡張ディクショナリのタグ名。
        /// </summary>
        private const string PATBOX_TAG = "IJEPTN";

        /// <summary>
        /// 処理対象となるデータベースを取得します。
        /// </summary>
        public Database Db { get; private set; }

        /// <summary>
        /// 動作モード（書き出し/読み込み）を取得します。
        /// </summary>
        public CopyMode Mode { get; private set; }

        /// <summary>
        /// 処理完了後に、自動的にイベント登録を解除するかどうかを取得・設定します。
        /// </summary>
        /// <value>デフォルト値は <c>true</c> です。</value>
        public bool AutoDispose { get; set; } = true;

        /// <summary>
        /// 複写モードの列挙型です。
        /// </summary>
        public enum CopyMode
        {
            /// <summary>
            /// 転送元(Wblock)：転送先にパターングループを作成し、パターン名・ID・基点を拡張ディクショナリに退避します。
            /// </summary>
            Export,

            /// <summary>
            /// 転送先(Insert)：退避されたパターン情報から基点とグループのXDataを復元します。
            /// </summary>
            Import
        }

        /// <summary>
        /// <see cref="PatternCopyHelper"/> の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="db">対象のDatabase。</param>
        /// <param name="mode">動作モード。</param>
        public PatternCopyHelper(Database db, CopyMode mode)
        {
            // With a null database no handler is attached, and Dispose then has nothing to remove.
            this.Db = db;
            this.Mode = mode;
            if ((Db == null))
            {
                return;
            }
            // Export needs only the Wblock mapping event, while Import needs two events:
            // BeginInsert to prepare the source groups before copying, and InsertMappingAvailable
            // to fix up the copies.
            if ((this.Mode == CopyMode.Export))
            {
                Db.WblockMappingAvailable += OnExport;
            }
            else
            {
                Db.BeginInsert += OnImportStart;
                Db.InsertMappingAvailable += OnImport;
            }
        }

        /// <summary>
        /// [Import] 転送元の退避情報を解析し、転送先のグループにパターンのXDataを設定します。
        /// </summary>
        private void OnImport(System.Object sender, IdMappingEventArgs e)
        {
            // 転送元（Src）および転送先（Dest）のDB特定
            IdMapping Map = e.IdMapping;
            // The mapping exposes both databases; here the original database is the one being
            // inserted from.
            Database srcDb = Map.OriginalDatabase;
            Database destDb = Map.DestinationDatabase;

            // All groups are read in a source transaction, and a separate destination transaction
            // is opened only for groups that get XData.
            using (var tr = srcDb.TransactionManager.StartTransaction())
            {
                //グループ辞書
                var groupDic = tr.GetObject(srcDb.GroupDictionaryId, OpenMode.ForRead) as DBDictionary;
                foreach (var pair in groupDic)
                {
                    // The last argument opens the group even when it sits on a locked layer.
                    var group = tr.GetObject(pair.Value, OpenMode.ForRead, false, true) as Group;

                    // マッピング内の転送先IDへ変換
                    ObjectIdCollection ids = new ObjectIdCollection();

                    // Only group members that actually took part in the copy appear in the
                    // mapping. For example, with three members of which two were copied, ids ends
                    // with a count of 2. Here the list is used only to tell whether anything was
                    // copied.
                    foreach (var itrEnt in group.GetAllEntityIds())
                    {
                        // マッピング結果（IdMapping）から転送先IDを検索して取得
                        if ((Map.Contains(itrEnt)))
                        {
                            ids.Add(Map[itrEnt].Value);
                        }
                    }

                    //グループが空、またはすでにパターンボックスのXDataを持つ場合はスキップ
                    if (ids.Count == 0 || EVNETO.Common.Utility.XDataUtility.GetXData(group, SpecHolderMarkManager.APP_PATTERNBOX) != null) continue;
                    {
                        //パターン名用
                        long id = -1;
                        // The values -1 and null mean that no saved pattern data was found; they
                        // are replaced only when the Xrecord is present.
                        System.Nullable<Point3d> ptBase = null;
                        string SqlKey = null;

                        // 退避されたパターングループであればパターン属性を取得
                        if (!(group.Name.StartsWith("IJEPTN:"))) continue;
                        group.UpgradeOpen();
                        var groupEDic = tr.GetObject(group.ExtensionDictionary, OpenMode.ForRead) as DBDictionary;
                        if (groupEDic != null && groupEDic.Contains(PATBOX_TAG))
                        {
                            //メタ情報
                            var data = (tr.GetObject(groupEDic.GetAt(PATBOX_TAG), OpenMode.ForRead) as Xrecord).Data;

                            //パターン属性
                            if (data != null)
                            {
                                // The Xrecord layout matches what OnExport writes: index 0 is the
                                // pattern name, index 1 the id, and index 2 the base point.
                                var values = data.AsArray();
                                SqlKey = Convert.ToString(values[0].Value);
                                id = Convert.ToInt32(values[1].Value);
                                ptBase = (Point3d)values[2].Value;
                            }
                        }

                        // パターン属性が取得できた場合は転送先グループにXDataを設定
                        if ((id >= 0) && ((object)ptBase != null))
                        {
                            using (var trd = destDb.TransactionManager.StartTransaction())
                            {
                                //転送先グループ
                                ObjectId NewGroupId = ObjectId.Null;
                                // The group itself must also be in the mapping; otherwise there is
                                // no destination group to mark, and the empty transaction is
                                // simply committed.
                                if (Map.Contains(group.ObjectId))
                                {
                                    NewGroupId = Map[group.ObjectId].Value;
                                    EVNETO.Common.Utility.XDataUtility.SetXData(trd.GetObject(NewGroupId, OpenMode.ForWrite) as Group, CmdPatternBox.CreateGroupXData(SqlKey));
                                }

                                trd.Commit();
                            }
                        }
                    }
                }
                tr.Commit();
            }

            // The events are unhooked only here, so OnImportStart stays attached until this insert
            // mapping has been handled.
            if (AutoDispose)
            {
                Dispose();
            }
        }

        /// <summary>
        /// [Import_Start] 転送開始時、退避された基点情報から非表示の基点を転送元のグループに追加します。
        /// </summary>
        private void OnImportStart(System.Object sender, BeginInsertEventArgs e)
        {
            // 転送元DB取得
            Database SrcDb = e.From;

            using (var tr = SrcDb.TransactionManager.StartTransaction())
            {
                //グループ辞書
                var groupDic = tr.GetObject(SrcDb.GroupDictionaryId, OpenMode.ForRead) as DBDictionary;
                foreach (var pair in groupDic)
                {
                    var group = tr.GetObject(pair.Value, OpenMode.ForRead, false, true) as Group;
                    //グループに拡張辞書がある場合
                    if ((group.ExtensionDictionary.IsValid))
                    {
                        var groupEDic = tr.GetObject(group.ExtensionDictionary, OpenMode.ForRead) as DBDictionary;
                        if ((groupEDic != null) && groupEDic.Contains(PATBOX_TAG))
                        {
                            System.Nullable<Point3d> ptBase = null;

                            var xrecord = tr.GetObject(groupEDic.GetAt(PATBOX_TAG), OpenMode.ForRead) as Xrecord;
                            var data = xrecord.Data;
                            if (data != null)
                            {
                                var values = data.AsArray();
                                // Only the base point at index 2 is needed here; the name and id
                                // are read later in OnImport.
                                ptBase = (Point3d)values[2].Value;
                            }
                            ObjectId basePointEntSpaceId = ObjectId.Null;
                            // 基点情報がある場合
                            if (ptBase != null)
                            {
                                //基点を追加するスペースを取得
                                var ent = tr.GetObject(group.GetAllEntityIds().First(), OpenMode.ForRead) as Entity;
                                basePointEntSpaceId = ent.OwnerId;
                            }
                            if ((basePointEntSpaceId.IsValid))
                            {
                                var spc = tr.GetObject(basePointEntSpaceId, OpenMode.ForWrite) as BlockTableRecord;

                                //点を追加
                                var pt = new DBPoint((Point3d)ptBase);
                                //レイヤーは0
                                pt.Layer = "0";
                                //点は非表示
                                pt.Visible = false;
                                //スペースに追加
                                spc.AppendEntity(pt);
                                //追加するエンティティを登録
                                tr.AddNewlyCreatedDBObject(pt, true);
                                //基点情報を登録
                                EVNETO.Common.Utility.XDataUtility.SetXData(pt, CmdPatternBox.CreateBasePointXData(pt.Position));

                                //基点をグループに追加
                                group.UpgradeOpen();
                                group.Append(pt.ObjectId);
                            }
                        }
                    }
                }
                // Committing here makes the added points part of the source contents before the
                // insert copies them.
                tr.Commit();
            }
        }

        /// <summary>
        /// [Export] エクスポート時、転送先にパターングループを作成し、
        /// パターン名・IDおよび基点を拡張ディクショナリへ退避させます。
        /// </summary>
        private void OnExport(System.Object sender, IdMappingEventArgs e)
        {
            // 転送元（Src）および転送先（Dest）のDB特定
            IdMapping Map = e.IdMapping;
            Database srcDb = Map.OriginalDatabase;
            Database destDb = Map.DestinationDatabase;

            using (var tr = srcDb.TransactionManager.StartTransaction())
            {
                //グループ辞書
                var groupDic = tr.GetObject(srcDb.GroupDictionaryId, OpenMode.ForRead) as DBDictionary;
                foreach (var pair in groupDic)
                {
                    var group = tr.GetObject(pair.Value, OpenMode.ForRead, false, true) as Group;

                    //パターンボックスのXDataを持つグループのみ対象
                    var rb = EVNETO.Common.Utility.XDataUtility.GetXData(group, SpecHolderMarkManager.APP_PATTERNBOX);
                    // Groups without pattern-box XData are not patterns and are left to the normal
                    // copy.
                    if ((rb == null)) continue;

                    //コピー対象のエンティティを参照するグループ包含判定
                    ObjectIdCollection ids = new ObjectIdCollection();

                    foreach (var itrEnt in group.GetAllEntityIds())
                    {
                        // マッピング結果（IdMapping）から転送先IDを検索して取得
                        if ((Map.Contains(itrEnt)))
                        {
                            ids.Add(Map[itrEnt].Value);
                        }
                    }

                    //グループが空でなければ
                    if (ids.Count != 0)
                    {
                        //パターン名用
                        long id = -1;
                        System.Nullable<Point3d> ptBase = null;
                        string SqlKey = null;
                        // Element 1 of the pattern-box XData holds the pattern id, which is used
                        // to find the registered PatternBox; unregistered ids skip the group.
                        id = Convert.ToInt64(rb.AsArray()[1].Value);
                        PatternBox patBox = EVNETO.Common.EVNETOApp.ExtendApplication.SpecHolderManager[id];
                        if ((patBox != null))//パターンが登録されている場合
                        {
                            SqlKey = patBox.PatternBoxName;
                            //グループ内の基点プロキシを取得
                            foreach (var itrEnt in group.GetAllEntityIds())
                            {
                                //グループ内のDBPoint型の場合
                                if ((itrEnt.ObjectClass.IsDerivedFrom(RXObject.GetClass(typeof(DBPoint)))))
                                {
                                    // 基点のXDataを持つ点かを判定
                                    var pt = tr.GetObject(itrEnt, OpenMode.ForRead, false, true) as DBPoint;
                                    if ((pt.GetXDataForApplication(SpecHolderMarkManager.APP_BASEPOINT) != null))
                                    {
                                        ptBase = pt.Position;
                                        break;
                                    }
                                }
                            }

                            //基点がある場合は退避
                            if (id >= 0 && ((object)ptBase != null))
                            {
                                using (var trd = destDb.TransactionManager.StartTransaction())
                                {
                                    //転送先にパターングループを作成
                                    ObjectId NewGroupId = ObjectId.Null;
                                    NewGroupId = CmdDeployPattern.CreatePatternGroup(trd, destDb, SqlKey, ids, false);
                                    // The saved Xrecord and the name prefix are added only when
                                    // the destination database has no file name; otherwise only
                                    // the pattern group is created.
                                    if (string.IsNullOrEmpty(destDb.Filename))//転送先にファイル名が無い場合のみ退避
                                    {
                                        {
                                            var areaD = trd.GetObject(NewGroupId, OpenMode.ForWrite) as Group;

                                            areaD.CreateExtensionDictionary();
                                            var groupEDic = trd.GetObject(areaD.ExtensionDictionary, OpenMode.ForWrite) as DBDictionary;

                                            // パターン属性を拡張辞書に保存
                                            var record = new Xrecord();
                                            var data = new ResultBuffer();
                                            //文字列はパターン名
                                            EVNETO.Common.Utility.XDataUtility.Add(data, DxfCode.ExtendedDataAsciiString, SqlKey);
                                            //数値はID
                                            EVNETO.Common.Utility.XDataUtility.Add(data, DxfCode.ExtendedDataInteger32, id);
                                            //三次元座標は基点
                                            EVNETO.Common.Utility.XDataUtility.Add(data, DxfCode.ExtendedDataXCoordinate, (Point3d)ptBase);
                                            record.Data = data;
                                            //拡張辞書に退避
                                            groupEDic.SetAt(PATBOX_TAG, record);
                                            trd.AddNewlyCreatedDBObject(record, true);
                                            // This prefix is what OnImport checks before reading
                                            // the Xrecord.
                                            areaD.Name = "IJEPTN:" + SqlKey;
                                        }
                                    }
                                    trd.Commit();
                                }
                            }
                        }
                    }
                }
                tr.Commit();
            }

            // With AutoDispose left at true, the helper unhooks itself after the first Wblock
            // mapping, so each Wblock needs its own instance.
            if (AutoDispose)
            {
                Dispose();
            }
        }

        /// <summary>
        /// リソースを解放します。
        /// </summary>
        public void Dispose()
        {
            // All three handlers are removed whatever the mode, and clearing Db makes later calls
            // do nothing.
            if ((Db != null))
            {
                Db.WblockMappingAvailable -= OnExport;
                Db.BeginInsert -= OnImportStart;
                Db.InsertMappingAvailable -= OnImport;
                Db = null;
            }
        }
    }
}
