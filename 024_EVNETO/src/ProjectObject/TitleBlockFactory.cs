/*
 * Builds title-block attribute definitions in a drawing and supplies the candidate tag/prompt
 * lists they are made from. Candidates come from three sources: attribute definitions already in
 * the drawing (GetAttrDefAll), the Tag and Prompt rows of the M_Attribute master table
 * (GetBaseSetNames, and GetProjectAttr/GetPageAttr through GetTagPrompt), and the fixed project
 * and page tables (the ...Default methods). A TitleBlockSetting gathers the chosen TitleBlockInfo
 * entries. Create hands those entries to AttributeFactory and stacks them downward from a start
 * point. It then loads and saves each new object as a TitleBlockSymbol so that the object carries
 * that symbol's XData.
 */
using System;
using System.Collections.Generic;
using EVNETO.Common.Attribute;
using EVNETO.Common.EVNETOApp;
using Itjp.Ijcad.DatabaseServices;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;

namespace EVNETO.ProjectObject
{
    /// <summary>
    /// タイトルブロック情報
    /// </summary>
    public class TitleBlockInfo : AttributeField
    {
        /// <summary>
        /// True only when the entry was built from an attribute definition or reference; the
        /// default and AttributeField constructors leave it false.
        /// </summary>
        public bool IsCreate = false;

        #region 以下、サポート情報

        /// <summary>
        /// 属性情報の種類
        /// </summary>
        public string Type = string.Empty;

        /// <summary>
        /// 属性情報の名称
        /// </summary>
        public string Info = string.Empty;

        #endregion 以下、サポート情報

        /// <summary>
        /// Used for candidates from the master table and the fixed tables; the caller fills Tag,
        /// Prompt and Type afterwards.
        /// </summary>
        public TitleBlockInfo()
        { }

        public TitleBlockInfo(AttributeField attr)
            : base(attr)
        { }

        public TitleBlockInfo(AttributeDefinition attdef)
            : base(attdef)
        { IsCreate = true; }

        public TitleBlockInfo(AttributeReference attref)
            :base(attref)
        { IsCreate = true; }
    }

    /// <summary>
    /// タイトルブロック挿入情報
    /// </summary>
    public class TitleBlockSetting
    {
        /// <summary>
        /// 属性情報
        /// </summary>
        public List<AttributeField> GetAttributeField()
        {
            // The list is new, but its items are the same TitleBlockInfo objects held in InfoList,
            // so a Position set on an item during Create is visible through InfoList.
            List<AttributeField> ret = new List<AttributeField>();

            foreach (var info in this.InfoList)
            {
                ret.Add(info);
            }

            return ret;
        }

        /// <summary>
        /// 取込情報リスト
        /// </summary>
        public List<TitleBlockInfo> InfoList = new List<TitleBlockInfo>();
    }

    /// <summary>
    /// タイトルブロック作成用クラス
    /// </summary>
    public class TitleBlockFactory
    {
        /// <summary>
        /// Each entry is {tag, prompt}; GetProjectAttrDefault reads index 0 as Tag and index 1 as
        /// Prompt.
        /// </summary>
        public readonly List<object[]> AryProjectInfo = new List<object[]>
        {
            new object[] {"IJPROJ_NAME", "プロジェクト名称"}, 
            new object[] {"IJPROJ_STANDARD", "グループ"}, 
            new object[] {"IJPROJ_DESC", "プロジェクト説明"}
        };

        /// <summary>
        /// Each entry is {tag, prompt}. GetPageAttrDefault yields them in this order.
        /// </summary>
        /// <summary>Positions of the page items in AryPageInfo (the page title text is IJPAGE_DESC).</summary>
        public enum TABLE_PROPERTY
        {
            INT_NAME = 0,
            INT_SCALE_N = 1,
            INT_SCALE_D = 2,
            INT_PAGENO = 3,
            /// <summary>
            /// Index 4 points at IJPAGE_DESC, while IJPAGE_NAME sits at index 0 (INT_NAME).
            /// </summary>
            INT_PAGENAME = 4,
            INT_LOCATIONNO = 5,
        }

        public readonly List<object[]> AryPageInfo = new List<object[]>
        {
            new object[] {"IJPAGE_NAME", "ページ名"}, 
            new object[] {"IJPAGE_SCALE1", "尺度分子"}, 
            new object[] {"IJPAGE_SCALE2", "尺度分母"}, 
            new object[] {"IJPAGE_NO", "ページ番号"}, 
            new object[] {"IJPAGE_DESC", "ページ説明"}, 
            new object[] {"IJPAGE_LOCATION", "ロケーション"}
        };

        public TitleBlockFactory()
        { }


        /// <summary>
        /// 設定したタイトルブロックを作成する
        /// </summary>
        public bool Create(Transaction tr, Database db, TitleBlockSetting setting, Point3d startPos)
        {
            var factory = new AttributeFactory();

            // The lambda captures startPos and reassigns it, so each call places one attribute and
            // moves the point down for the next. Example: with startPos.Y = 100 and text height
            // 2.5, the position Y is 97.5 and the new start Y is 97. A second field of the same
            // height then lands at 94.5.
            Action<AttributeField> execute = (att) =>
            {
                var height = DwgInfoUtils.GetTextHeight(tr, db, att.TextStyle);
                att.Position = new Point3d(startPos.X, startPos.Y - height, startPos.Z);
                // Z is set to 0 here, so only a field placed from the original point keeps that
                // point's Z.
                startPos = new Point3d(startPos.X, startPos.Y - height - 0.5, 0);
            };

            // On failure no object is wrapped as a TitleBlockSymbol and false is returned.
            if (!factory.CreateAttributes(tr, db, setting.GetAttributeField(),execute, true))
            {
                return false;
            }

            if (factory.ObjectIds.Count > 0)
            {
                // Reading each new object and saving it back through TitleBlockSymbol writes the
                // version and the TitleBlockSymbol XData onto it; the results of AppLoad and
                // AppSave do not affect the return value.
                foreach (var objId in factory.ObjectIds)
                {
                    var symbol = new TitleBlockSymbol(objId);
                    symbol.AppLoad(tr, db);
                    symbol.AppSave(tr, db);
                }
            }

            return true;
        }

        /// <summary>
        /// 図面上にある属性定義リストを取得する
        /// </summary>
        public List<TitleBlockInfo> GetAttrDefAll(Transaction tr, Database db, Editor ed)
        {
            List<TitleBlockInfo> ret = new List<TitleBlockInfo>();

            // 選択
            var filter = new SelectionFilter(new TypedValue[]{
                new TypedValue((int)DxfCode.Start, "ATTDEF")
            });

            // Selects every ATTDEF in the drawing; if the status is not OK, the method returns an
            // empty list.
            var res = ed.SelectAll(filter);

            // 属性定義から属性情報を作成する
            if (res.Status == PromptStatus.OK)
            {
                foreach (var id in res.Value.GetObjectIds())
                {
                    using (var attdef = tr.GetObject(id, OpenMode.ForRead) as AttributeDefinition)
                    {
                        if (attdef == null) continue;

                        TitleBlockInfo attTitle = new TitleBlockInfo(attdef);

                        // Tags are kept unique: the first definition with a tag wins, and later
                        // ones are logged at debug level and skipped.
                        if (ret.Exists(val => val.Tag == attTitle.Tag))
                        {
                            SystemManager.Instance.LOGGER.DebugFormat("属性名に重複がありました。[{0}]", attTitle.Tag);
                            continue;
                        }

                        ret.Add(attTitle);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 基準図面にある属性定義リストを取得する
        /// </summary>
        public IList<TitleBlockInfo> GetBaseSetNames()
        {
            List<TitleBlockInfo> ret = new List<TitleBlockInfo>();

            using (DBConnection master = new DBConnection(SystemManager.Instance.MasterDBPath, true))
            {
                // Reads up to fifty Info_n columns from each Tag or Prompt row; ordering by
                // InfoName puts the Tag and Prompt rows of one InfoName next to each other.
                string sql = string.Format(
                        "SELECT Category, InfoName, {0} FROM M_Attribute WHERE Category = 'Tag' OR Category = 'Prompt' ORDER BY InfoName;",
                        SQLCreater.InfoFields(50));

                var dt = master.Execute(sql);

                // Steps two rows at a time and treats rowIndex and rowIndex + 1 as one pair, so it
                // needs exactly one Tag row and one Prompt row per InfoName.
                for (int rowIndex = 0; rowIndex < dt.Rows.Count; rowIndex += 2)
                {
                    // Reads Info_1 to Info_50 in order and stops at the first empty value in the
                    // current row, so values after a gap are not read.
                    for (int i = 1; i <= 50; i++)
                    {
                        if (string.IsNullOrEmpty(dt.Rows[rowIndex]["Info_" + i].ToString()))
                        {
                            break;
                        }

                        TitleBlockInfo titleBlockInfo = new TitleBlockInfo();
                        titleBlockInfo.Type = "属性";
                        titleBlockInfo.Info = dt.Rows[rowIndex]["InfoName"].ToString();

                        // Either row of the pair may come first, so Category decides which row
                        // gives the Tag and which gives the Prompt.
                        if ("Tag" == dt.Rows[rowIndex]["Category"].ToString())
                        {
                            titleBlockInfo.Tag = dt.Rows[rowIndex]["Info_" + i].ToString();
                            titleBlockInfo.Prompt = dt.Rows[rowIndex + 1]["Info_" + i].ToString();
                        }
                        else
                        {
                            titleBlockInfo.Tag = dt.Rows[rowIndex + 1]["Info_" + i].ToString();
                            titleBlockInfo.Prompt = dt.Rows[rowIndex]["Info_" + i].ToString();
                        }

                        ret.Add(titleBlockInfo);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Lazy: the master database is opened only when the result is enumerated. It is closed
        /// when the enumeration ends or the enumerator is disposed.
        /// </summary>
        public IEnumerable<TitleBlockInfo> GetProjectAttr(long nodeID)
        {
            foreach (var tagPrompt in this.GetTagPrompt(nodeID))
            {
                yield return new TitleBlockInfo()
                {
                    Type = "プロジェクト",
                    Tag = tagPrompt.Key,
                    Prompt = tagPrompt.Value
                };
            }
        }

        /// <summary>
        /// Yields the three fixed project entries in AryProjectInfo order without touching the
        /// database.
        /// </summary>
        public IEnumerable<TitleBlockInfo> GetProjectAttrDefault()
        {
            foreach (var info in AryProjectInfo)
            {
                yield return new TitleBlockInfo()
                {
                    Type = "プロジェクト",
                    Tag = info[0].ToString(),
                    Prompt = info[1].ToString()
                };
            }
        }

        /// <summary>
        /// Works the same way as GetProjectAttr, keyed by the InfoID of the given AttributeInfo and
        /// typed as a page entry.
        /// </summary>
        public IEnumerable<TitleBlockInfo> GetPageAttr(AttributeInfo info)
        {
            foreach (var tagPrompt in this.GetTagPrompt(info.InfoID))
            {
                yield return new TitleBlockInfo()
                {
                    Type = "ページ",
                    Tag = tagPrompt.Key,
                    Prompt = tagPrompt.Value
                };
            }
        }

        public IEnumerable<TitleBlockInfo> GetPageAttrDefault()
        {
            foreach (var info in AryPageInfo)
            {
                yield return new TitleBlockInfo()
                {
                    Type = "ページ",
                    Tag = info[0].ToString(),
                    Prompt = info[1].ToString()
                };
            }
        }

        /// <summary>
        /// Pairs the n-th Tag value with the n-th Prompt value for one infoID, reading only the
        /// first row of each query result. Walking stops at the first index where either value is
        /// empty, so a tag without a prompt, and everything after it, is dropped.
        /// </summary>
        private IEnumerable<KeyValuePair<string, string>> GetTagPrompt(long infoID)
        {
            using (DBConnection master = new DBConnection(SystemManager.Instance.MasterDBPath, true))
            {
                var tagTable = master.Execute(SQLCreater.AttributeName(infoID, "Tag"));
                var promptTable = master.Execute(SQLCreater.AttributeName(infoID, "Prompt"));

                // If either query returns no rows, nothing is yielded.
                if (tagTable.Rows.Count > 0 && promptTable.Rows.Count > 0)
                {
                    for (int i = 1; i <= tagTable.Columns.Count; i++)
                    {
                        var infoName = "Info_" + i;

                        if (string.IsNullOrEmpty(tagTable.Rows[0][infoName].ToString()) ||
                            string.IsNullOrEmpty(promptTable.Rows[0][infoName].ToString()))
                        {
                            break;
                        }

                        yield return new KeyValuePair<string, string>(
                                        tagTable.Rows[0][infoName].ToString(),
                                        promptTable.Rows[0][infoName].ToString());
                    }
                }
            }
        }
    }
}
