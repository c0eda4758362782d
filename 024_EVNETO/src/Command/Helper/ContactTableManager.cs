/*
 * Builds contact tables for circuit symbols. For a parent symbol it finds the device group with
 * the same tag and location in the work database and picks its primary record. It then
 * auto-assigns terminal numbers from the primary's pin lists and filters the group by group
 * number. Finally it places a table block loaded from a template drawing, filling its attributes
 * through a key-to-value delegate. SetStyleOfContactTable must run before any table is shown,
 * because it sets the template directory, the default template and the offset. Records that
 * received pin data collect in an internal list, which UpdateAssignedSymbols later writes back
 * into the drawing symbols page by page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;

using EVNETO.Common.Attribute;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Ini;
using EVNETO.Common.PinList;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using EVNETO.Report;

namespace EVNETO.Command.Helper
{
    //========================================================================
    /// <summary>
    /// 接点表表示処理クラス
    /// </summary>
    public class ContactTableManager
    {
        #region プロパティ

        /// <summary> シンボル配置位置から接点表配置位置へのオフセット </summary>
        public Vector3d RelativePosition { get; set; }

        /// <summary> 接点表テンプレートディレクトリ </summary>
        public string TemplateDir { get; set; }

        /// <summary> システムデフォルト接点表テンプレートファイル名 </summary>
        public string DefaultTemplateFile { get; set; }

        /// <summary>
        /// Records whose GROUPNO, INDEX and TERMINALnn rows were filled from the pin list; it only
        /// grows across ShowContactTable calls on this instance and is consumed by
        /// UpdateAssignedSymbols.
        /// </summary>
        private List<PageSymbolRecord> _assignedRecords { get; set; }

        #endregion

        #region 定数

        /// <summary>
        /// Relative to the project template directory; used only as the last fallback in
        /// GetTemplateFileForModel.
        /// </summary>
        public const string SystemTemplateFile = "DWG\\DefaultContactTable.dwg";

        #endregion

        #region フィールド

        /// <summary>
        /// When true, ShowContactTable only rebuilds tables that already existed and were just
        /// deleted; symbols without a live table get none.
        /// </summary>
        public bool UpdateOnly;

        /// <summary>
        /// Opened on the work database passed to the constructor; supplies device groups by tag and
        /// location or by page.
        /// </summary>
        private readonly PageSymbolDataSource _pageSymboleDataSource;
        /// <summary>
        /// Supplies per-page separator records that split a page into areas when symbols are
        /// ordered for terminal assignment.
        /// </summary>
        private readonly SeparatorDataSource _separatorDataSource;
        /// <summary>
        /// Set by SetStyleOfContactTable; when true, GetAddress puts the page name in place of the
        /// page part of an address.
        /// </summary>
        private bool _usePageNameToAddress;

        /// <summary>
        /// Key prefixes the table delegate answers itself. IsTemplateKey matches them as
        /// case-insensitive prefixes, so "C" also accepts "CatalogSeqNumber" and "T" accepts "TAG"
        /// or "TERMINAL01".
        /// </summary>
        private static readonly IEnumerable<string> TemplateKeys =
            new List<string>
            {
                "C"         // AB_C01
                ,"T"        // AB_T01
                ,"TAG"      // N01TAG
                ,"LOCATION" // N01LOCATION
                ,"MAKER"    // N01MAKER
                ,"CATALOGNO"// N01CATALOGNO
                ,"MODEL"    // N01MODEL
                ,"TERMINAL" // N01TERMINAL01等
                ,"XREF"     // N01XREF
            };

        /// <summary>
        /// Recognises contact child keys such as "SA01T": the delegate takes the first four
        /// characters as the child header and the rest as the sub key. The match is not anchored,
        /// so the pattern may occur anywhere in the key.
        /// </summary>
        private static readonly Regex regexKeyContactChildHeader = new Regex("[SX][ABC][0-9]{2}");
        /// <summary>
        /// Recognises general child keys such as "N01TAG"; the first three characters become the
        /// header, matching the "N" plus two-digit index keys built by CreateSymbolFamilyMap.
        /// </summary>
        private static readonly Regex regexKeyGeneralChildHeader = new Regex("N[0-9]{2}");
        /// <summary>
        /// Headers for the common side of a changeover contact; such keys have no map entry of
        /// their own and are answered from the matching A or B child.
        /// </summary>
        private static readonly IEnumerable<string> KeyHeadersCommonTerminal = new List<string> { "SC", "XC" };

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Both data sources are bound to workDbPath here; the offset stays zero until
        /// SetStyleOfContactTable replaces it.
        /// </summary>
        public ContactTableManager(string workDbPath)
        {
            _pageSymboleDataSource = new PageSymbolDataSource(workDbPath, true);
            _separatorDataSource = new SeparatorDataSource(workDbPath);
            RelativePosition = default(Vector3d);
            _assignedRecords = new List<PageSymbolRecord>();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 接点表の設定
        /// </summary>
        public void SetStyleOfContactTable(StyleContactTable style, bool usePageName)
        {
            // Offset added to the parent symbol's position when a new table has no previous
            // location to reuse.
            RelativePosition = new Vector3d(style.SpaceX, style.SpaceY, 0);
            ProfileIO io = new ProfileIO(null);
            // The template directory comes from the profile's path settings, not from the style;
            // GetTemplateFileForModel combines file names with it, so it must be set before any
            // table is shown.
            TemplateDir = io.pathItem.Setten;
            DefaultTemplateFile = style.DefaultFile;
            _usePageNameToAddress = usePageName;
        }

        /// <summary>
        /// Resolves the template drawing in four steps and returns the first file that exists:
        /// TemplateDir/&lt;model&gt;.dwg, the same name after StringUtils.FullToHalfAlNum,
        /// TemplateDir/DefaultTemplateFile, then SystemTemplateFile under the project template
        /// directory. Returns null when none exists, which ShowContactTable reports as an error.
        /// TemplateDir and DefaultTemplateFile must be non-null, because Path.Combine throws on
        /// null.
        /// </summary>
        public string GetTemplateFileForModel(string model)
        {
            // 対応するファイルが存在する場合
            string file = System.IO.Path.Combine(TemplateDir, model + ".dwg");
            if (System.IO.File.Exists(file))
            {
                return file;
            }

            // 全角英数字を半角に変換
            if (model != null)
            {
                // A null model skips the conversion and falls through to the default template.
                model = StringUtils.FullToHalfAlNum(model);
                file = System.IO.Path.Combine(TemplateDir, model + ".dwg");
                if (System.IO.File.Exists(file))
                {
                    return file;
                }
            }

            // 適切な機種が対応していない場合
            file = System.IO.Path.Combine(TemplateDir, DefaultTemplateFile);
            if (System.IO.File.Exists(file))
            {
                return file;
            }

            // システムデフォルトのテンプレートファイルを使用する場合
            file = System.IO.Path.Combine(SystemManager.Instance.ProjectTreeManager.GetTemplateDir(), SystemTemplateFile);
            if (System.IO.File.Exists(file))
            {
                return file;
            }

            return null;
        }


        /// <summary>
        /// Indexes a family's non-parent records by child header and returns the parent through the
        /// out parameter. With no parent record, the map is null too. Normal children without a
        /// contact are keyed "N" plus the two-digit INDEX, e.g. INDEX "3" gives "N03"; those with a
        /// contact use contact.ToTextAB() plus the index. A later record with the same key
        /// overwrites an earlier one.
        /// </summary>
        private Dictionary<string, PageSymbolRecord> CreateSymbolFamilyMap(IEnumerable<PageSymbolRecord> records, out PageSymbolRecord parent)
        {
            var map = new Dictionary<string, PageSymbolRecord>();

            parent = null;
            foreach (PageSymbolRecord record in records)
            {
                // The first parent found is kept unless it is not Primary and a later parent is;
                // between two Primary parents, the first wins.
                if (record.IsParent)
                {
                    //--- 親シンボル
                    if (parent != null)
                    {
                        // 検出済みの親がPrimaryでなければ、Primaryである方を親とする
                        if (parent.SymbolGroupType != SymbolGroupType.Primary)
                        {
                            if (record.SymbolGroupType == SymbolGroupType.Primary)
                            {
                                parent = record;
                            }
                        }
                    }
                    else
                    {
                        parent = record;
                    }
                    continue;
                }

                //--- 子シンボル
                string strIdx = record.GetAttributeRow("INDEX");
                SystemManager.Instance.LOGGER.DebugFormat("INDEX = {0}", strIdx);
                int index;
                // A missing or non-numeric INDEX becomes -1, so it takes the same skip as zero or
                // negative values.
                if (!int.TryParse(strIdx, out index))
                {
                    index = -1;
                }
                if (index <= 0)
                {
                    SystemManager.Instance.LOGGER.WarnFormat("INDEXが未設定、あるいは0以下。接点表の表示対象外 : handle={0}, index={1}", record.Handle, index);
                    continue;
                }
                // Only Normal children are mapped; any other non-parent group type is logged and
                // left out of the table.
                if (record.SymbolGroupType == SymbolGroupType.Normal)
                {
                    ContactType contact = record.Contact;
                    if (contact == ContactType.NONE)
                    {
                        // CONTACTがない子シンボルは通常接点として扱う
                        SystemManager.Instance.LOGGER.InfoFormat("CONTACT未定義の子シンボル ⇒ 基本シンボル : handle={0}, index={1}", record.Handle, index);
                        map[string.Format("N{0:D2}", index)] = record;
                    }
                    else
                    {
                        map[string.Format("{0}{1:D2}", contact.ToTextAB(), index)] = record;
                    }
                    continue;
                }
                SystemManager.Instance.LOGGER.InfoFormat("接点表出力対象外のシンボル（端子回路シンボル or 機器シンボル）: handle={0}", record.Handle);
            }

            if (parent == null)
            {
                SystemManager.Instance.LOGGER.ErrorFormat("親シンボルの情報が取得できない");
                return null;
            }
            return map;
        }

        /// <summary>
        /// Returns a tag's trailing digits as text, e.g. "COIL_TERM02" gives "02" and "COIL12"
        /// gives "12". Null, empty or digit-less tags give an empty string. Leading zeros are kept,
        /// so "01" and "1" compare as different.
        /// </summary>
        private string GetAttributeNumber(string attrTag)
        {
            if (string.IsNullOrEmpty(attrTag))
            {
                return string.Empty;
            }
            var match = System.Text.RegularExpressions.Regex.Match(attrTag, "[0-9]+$");
            if (!match.Success)
            {
                return string.Empty;
            }
            return match.Value;
        }

        /// <summary>
        /// Builds the delegate the new table's UpdateAttributes calls for each attribute key. It
        /// returns a value to fill, an empty string for a recognised key with no source, or null
        /// for non-template keys, which the code leaves to the parent symbol. Returns null outright
        /// when CreateSymbolFamilyMap finds no parent.
        /// </summary>
        private Func<string, string> GetSymbolFamilyMap(PageSymbolRecord primary, IEnumerable<PageSymbolRecord> records)
        {
            PageSymbolRecord parent;
            var map = CreateSymbolFamilyMap(records, out parent);
            if (map == null || parent == null)
            {
                return null;
            }

            // プライマリを含めて検索
            var allrecords = new List<PageSymbolRecord>();
            // The primary is added so that a primary whose Category is Coil or MS is found too;
            // the first case-insensitive Category match wins.
            allrecords.AddRange(records);
            allrecords.Add(primary);
            var coil = allrecords.FirstOrDefault(s => string.Compare(s.Category, PageSymbolXDataIO.SymbolKind.Coil.ToString(), true) == 0);
            var ms = allrecords.FirstOrDefault(s => string.Compare(s.Category, PageSymbolXDataIO.SymbolKind.MS.ToString(), true) == 0);

            return key =>
            {
                SystemManager.Instance.LOGGER.Debug(key);

                // 一般子シンボルの場合
                if (regexKeyGeneralChildHeader.Match(key).Success && 4 <= key.Length)
                {
                    // General child key, e.g. "N01TAG": header "N01" and sub key "TAG", answered
                    // by GetGeneralChildAttribute from map["N01"]. An index with no mapped child
                    // gives an empty string.
                    string childHeader = key.Substring(0, 3);
                    string subkey = key.Substring(3);

                    if (!IsTemplateKey(subkey))
                    {
                        // テンプレートキーでなければ親シンボルで処理
                        return null;
                    }
                    return map.ContainsKey(childHeader)
                        ? GetGeneralChildAttribute(map[childHeader], subkey)
                        : string.Empty;
                }

                // A,B,C接点の場合
                if (regexKeyContactChildHeader.Match(key).Success && 4 <= key.Length)
                {
                    // Contact child key, e.g. "SA01T": header "SA01" and sub key "T", answered
                    // from that child's TERMINAL01.
                    string childHeader = key.Substring(0, 4);
                    string subkey = key.Substring(4);

                    if (!IsTemplateKey(subkey))
                    {
                        // テンプレートキーでなければ親シンボルで処理
                        return null;
                    }

                    // *C接点（AC接点、BC接点、SC接点、XC接点）の場合
                    // A接点統合モード時はAC接点がなく、
                    // SC接点時はAC/BC両方接点共通なので、条件を偏重しないように、AC/BC接点の端子情報を確認する
                    if (KeyHeadersCommonTerminal.Any(k => childHeader.StartsWith(k)))
                    {
                        SystemManager.Instance.LOGGER.InfoFormat("COMMON側を示す子シンボルキー : {0}", childHeader);

                        // For a common-side header such as "SC01", Replace turns the C into A and
                        // then B, so "SA01" is tried before "SB01"; the first non-empty value
                        // wins. Only the second character can be C, since the first is S or X and
                        // the rest are digits.
                        foreach (var abheader in new string[] { "A", "B" })
                        {
                            var abChildHeader = childHeader.Replace("C", abheader);
                            SystemManager.Instance.LOGGER.InfoFormat("COMMON側を示す子シンボルキー : {0}", abChildHeader);

                            if (map.ContainsKey(abChildHeader))
                            {
                                string subValue = GetContactChildAttribute(map[abChildHeader], subkey);
                                if (!string.IsNullOrEmpty(subValue))
                                {
                                    SystemManager.Instance.LOGGER.InfoFormat("COMMON側端子属性 : {0} => {1} => {2}", childHeader, abChildHeader, subValue);
                                    return subValue;
                                }
                            }
                        }

                        // A,B接点ともに同値が取得できない場合は空文字
                        return string.Empty;
                    }

                    // 非*C接点の場合（AA接点、AB接点、BA接点、BB接点などの場合）
                    return map.ContainsKey(childHeader)
                        ? GetContactChildAttribute(map[childHeader], subkey)
                        : string.Empty;
                }

                // コイルシンボルの場合
                if (key.ToUpper().StartsWith("COIL_TERM"))
                {
                    if (coil == null) { return string.Empty; }
                    // The trailing digits are used as written, e.g. "COIL_TERM02" reads the coil's
                    // TERMINAL02 and "COIL_TERM2" reads TERMINAL2; a missing coil or MS record
                    // gives an empty string.
                    var num = GetAttributeNumber(key);
                    return coil.GetAttributeRow("TERMINAL" + num) ?? string.Empty;
                }
                if (key.ToUpper().StartsWith("MS_TERM"))
                {
                    if (ms == null) { return string.Empty; }
                    var num = GetAttributeNumber(key);
                    return ms.GetAttributeRow("TERMINAL" + num) ?? string.Empty;
                }
                if (key.ToUpper().StartsWith("COIL_XREF"))
                {
                    if (coil == null) { return string.Empty; }
                    // Cross-reference keys give the coil or MS record's address as formatted by
                    // GetAddress.
                    return GetAddress(coil);
                }
                if (key.ToUpper().StartsWith("MS_XREF"))
                {
                    if (ms == null) { return string.Empty; }
                    return GetAddress(ms);
                }
                // Checked before IsTemplateKey, which would also accept this key through the "C"
                // prefix.
                if (key.Equals("CatalogSeqNumber", System.StringComparison.OrdinalIgnoreCase))
                {
                    return primary.GetOptions()?.ParentId.ToString() ?? string.Empty;
                }

                // From here on, keys are answered from the parent or the primary rather than from
                // a child.
                if (!IsTemplateKey(key))
                {
                    // テンプレートキーでなければ親シンボルで処理
                    return null;
                }
                // Only the exact key "XREF" gives the parent's address; "xref" passes
                // IsTemplateKey but falls through to the primary's attributes.
                if (key == "XREF")
                {
                    return GetAddress(parent);
                }
                if (key.ToUpper().StartsWith("TERMINAL"))
                {
                    // TERMINALnn keys read the parent record, whose rows AssignTerminalNumber may
                    // have filled in memory.
                    return parent.GetAttributeRow(key) ?? string.Empty;
                }
                // Remaining template keys, such as TAG, MAKER or MODEL, read the primary's
                // attribute row first and fall back to GetAttribute when that is null or empty.
                var val = primary.GetAttributeRow(key);
                if (string.IsNullOrEmpty(val))
                {
                    val = primary.GetAttribute(key);
                }
                return val;
            };
        }

        /// <summary>
        /// 指定されたシンボルに対応する接点表を表示して、表示した接点表数を返す
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="ucs">座標系</param>
        /// <param name="pageId">ページID</param>
        /// <param name="handles">回路シンボルのハンドル</param>
        /// <returns>表示した接点表数</returns>
        public int ShowContactTables(
            Transaction tran,
            Database db,
            Matrix3d ucs,
            long pageId,
            IEnumerable<string> handles)
        {
            // Counts tables created. A handle that does not resolve to a CircuitSymbol is logged
            // and skipped, and each call's error message is discarded.
            int n = 0;
            var factory = new PageObjectFactory(tran, db, pageId);
            foreach (var handle in handles)
            {
                var symbol = factory.GetPageSymbol(DwgInfoUtils.ToObjectId(db, handle)) as CircuitSymbol;
                if (symbol == null)
                {
                    SystemManager.Instance.LOGGER.ErrorFormat("親回路シンボル取得失敗、処理スキップ : handle={0}", handle);
                    continue;
                }

                string errmsg = string.Empty;
                n += ShowContactTable(tran, db, ucs, pageId, symbol, ref errmsg);
            }

            return n;
        }


        /// <summary>
        /// Returns the single Primary record of the group; zero or several primaries set errmsg,
        /// log a warning and return null.
        /// </summary>
        private PageSymbolRecord GetPrimarySymbol(string tag, string location, PageSymbolDeviceGroup group, ref string errmsg)
        {
            // プライマリの情報を取得する
            var primaries = group.GetRecords().Where(rec => rec.SymbolGroupType == SymbolGroupType.Primary);

            // 異常データの場合は警告ログを残してスキップ
            string strErrmsg = null;
            switch (primaries.Count())
            {
                case 0:
                    strErrmsg = string.Format("プライマリの回路シンボルが存在しません : Tag={0}, Location={1}", tag, location);
                    break;
                case 1:
                    break;
                default:
                    strErrmsg = string.Format("プライマリの回路シンボルが複数（{0}個）存在します : Tag={1}, Location={2}", primaries.Count(), tag, location);
                    break;
            }
            if (strErrmsg != null)
            {
                errmsg = strErrmsg;
                SystemManager.Instance.LOGGER.Warn(strErrmsg);
                return null;
            }
            // プライマリの回路シンボル
            return primaries.First();
        }

        /// <summary>
        /// Collects a parent symbol's family for table output and returns the primary record, model
        /// and group number through the ref parameters. Returns null with errmsg set when the
        /// group, a single primary, GROUPNO or a positive contact count is missing. The result is a
        /// deferred Where query, evaluated again each time it is enumerated.
        /// </summary>
        public IEnumerable<PageSymbolRecord> GetSymbolFamily(
            CircuitSymbol parentSymbol,
            ref string errmsg,
            ref PageSymbolRecord primarySymbol, ref string modelStr, ref string groupNo)
        {
            // 対応する回路シンボルの情報を取得する
            PageSymbolDeviceGroup group = QueryPageSymbolDeviceGroup(parentSymbol.Tag, parentSymbol.Location);
            if (group == null)
            {
                errmsg = string.Format("接点表の対象の回路シンボル情報が取得できません : Tag={0}, Location={1}", parentSymbol.Tag, parentSymbol.Location);
                SystemManager.Instance.LOGGER.Error(errmsg);
                return null;
            }

            // プライマリの情報を取得する
            primarySymbol = GetPrimarySymbol(parentSymbol.Tag, parentSymbol.Location, group, ref errmsg);
            if (primarySymbol == null)
            {
                return null;
            }

            // 対象回路シンボルの一覧
            var allrecords = group.GetRecords().ToList();


            // 端子番号を集計する
            AssignTerminalNumber(parentSymbol, allrecords, primarySymbol);

            // GROUPNO属性とINDEX属性が無い場合は、接点表を作成できないので無視する
            var parent = allrecords.FirstOrDefault(a => a.PageNodeId == parentSymbol.PageNodeId && a.Handle == parentSymbol.Handle);
            // GROUPNO is read only after AssignTerminalNumber, which can write a pin-list group
            // number and index into the parent's in-memory record.
            groupNo = parent != null ? parent.GetAttributeRow("GROUPNO") : "";
            if (string.IsNullOrEmpty(groupNo))
            {
                errmsg = "親回路シンボルにグループ番号(GroupNo)が定義されていません";
                SystemManager.Instance.LOGGER.Warn(errmsg);
                return null;
            }

            // A group number starting with "MS", in any case, switches to MODEL2, COUNTA2 and
            // COUNTB2 instead of MODEL, COUNTA and COUNTB.
            bool isMs = groupNo.ToUpper().StartsWith(PinListItem.GroupType.MS.ToString());

            // モデルの指定（パージ情報に使用する）
            if (isMs)
            {
                modelStr = primarySymbol.GetAttributeRow("MODEL2");
                SystemManager.Instance.LOGGER.InfoFormat("接点表（補助接点）→ 型式２使用: Model2={0}", modelStr);
            }
            else
            {
                modelStr = primarySymbol.GetAttributeRow("MODEL");
                SystemManager.Instance.LOGGER.InfoFormat("接点表（通常）: Model={0}", modelStr);
            }

            // ※Coilは補助接点とMSの両方が存在する場合がある。
            //   logicNo*(GROUP-NO)で判定
            string aStr, bStr;
            if (isMs)
            {
                aStr = primarySymbol.GetAttributeRow("COUNTA2");
                bStr = primarySymbol.GetAttributeRow("COUNTB2");
            }
            else
            {
                aStr = primarySymbol.GetAttributeRow("COUNTA");
                bStr = primarySymbol.GetAttributeRow("COUNTB");
            }

            // Sums the A and B counts, ignoring unparsable or negative values; e.g. COUNTA "2" and
            // COUNTB "" give 2. A total of zero rejects the family, and the message names the
            // suffix 2 in the MS case.
            int n = 0;
            int v;
            if (int.TryParse(aStr, out v) && 0 <= v)
            {
                n += v;
            }
            if (int.TryParse(bStr, out v) && 0 <= v)
            {
                n += v;
            }
            SystemManager.Instance.LOGGER.DebugFormat(
                "最大接点数 : CountA({0}) + CountB({1}) = {2}",
                aStr, bStr, n);
            if (n <= 0)
            {
                // CountAとCountBの両方が未定義であれば接点表を作成しない
                errmsg = string.Format("接点表作成に必要な情報が設定されていません。\nA接点最大数{0}(COUNTA{0})あるいはB接点最大数{0}(COUNTB{0})の\n少なくとも一方が1以上の値である必要があります。", (isMs ? "2" : ""));
                return null;
            }

            // Workフォルダ内のシンボル（プライマリを含む）から
            // 対象のグループ番号のみを抽出
            var numb = GetAttributeNumber(groupNo);
            // Keeps records whose GROUPNO ends in the same digits as the parent's. For example,
            // "COIL1" and "MS1" both yield "1", so both pass. If the parent's number has no
            // digits, records with no GROUPNO or no trailing digits match instead.
            var groupRecord = allrecords.Where(rec =>
            {
                var groupNo2 = rec.GetAttributeRow("GROUPNO");
                var numb2 = GetAttributeNumber(groupNo2);
                return numb2 == numb;
            });

            return groupRecord;
        }

        /// <summary>
        /// 指定された回路シンボルの従属する回路シンボルファミリを検索して、接点表に表示する。
        /// </summary>
        /// <param name="tran">トランザクション</param>
        /// <param name="db">対象DB</param>
        /// <param name="ucs">座標系</param>
        /// <param name="pageId">シンボルを配置しているページのPageWorkDROID</param>
        /// <param name="parentSymbol">接点表を表示する親回路シンボル</param>
        /// <returns>表示した接点表数</returns>
        public int ShowContactTable(
            Transaction tran,
            Database db,
            Matrix3d ucs,
            long pageId,
            CircuitSymbol parentSymbol,
            ref string errmsg)
        {
            // 接点表に表示する情報を取得する。
            string aModelStr = string.Empty;
            string group = string.Empty;
            PageSymbolRecord primarySymbol = null;
            // GetSymbolFamily has already logged and set errmsg when it returns null, so this
            // method only reports zero tables.
            var groupRecord = GetSymbolFamily(parentSymbol, ref errmsg, ref primarySymbol, ref aModelStr, ref group);
            if (groupRecord == null)
            {
                return 0;
            }

            // テンプレートファイルを取得する
            string file = GetTemplateFileForModel(aModelStr);
            // A missing template stops the work before the existing table is touched.
            if (file == null)
            {
                errmsg = string.Format("接点表のテンプレートが取得できません : dir={0}, groupNo={1}, model={2}", TemplateDir, group, aModelStr);
                SystemManager.Instance.LOGGER.Error(errmsg);
                return 0;
            }


            // 属性キー文字列から属性値を求めるデリゲートを取得する
            var keyValueFunc = GetSymbolFamilyMap(primarySymbol, groupRecord);

            #region 既存の接点表移動
            Point3d? oldContactTableLocation = default(Point3d?);
            bool updatedFlg = false;

            //--- Delete Table
            if (!string.IsNullOrEmpty(parentSymbol.TableHandle))
            {
                var oldTable = ContactTableSymbol.GetSymbol(tran, db, parentSymbol.TableHandle);
                if (oldTable != null)
                {
                    SystemManager.Instance.LOGGER.InfoFormat("対応する接点表が存在、値の更新実行 : oldHandle={0}", parentSymbol.TableHandle);
                    // The old table's position is captured before deletion and reused for the
                    // replacement.
                    oldContactTableLocation = oldTable.GetPosition(tran, db);

                    oldTable.Delete();
                    oldTable.AppSave(tran, db);

                    updatedFlg = true;
                }

                // The stored handle is cleared whether or not the table was found, so a stale
                // handle is dropped from the in-memory symbol.
                parentSymbol.TableHandle = null;
            }
            #endregion


            if (!oldContactTableLocation.HasValue)
            {
                SystemManager.Instance.LOGGER.InfoFormat("接点表の新規作成実行 : parentSymbol={0}", parentSymbol.Handle);
            }
            // The new table goes at the old table's position if one was deleted; otherwise at the
            // parent's position plus RelativePosition.
            Point3d actualTableLocation = oldContactTableLocation ?? (parentSymbol.GetPosition() + RelativePosition);

            //--- 接点表作成
            if (!UpdateOnly || updatedFlg)
            {
                // A table is made unless UpdateOnly is set and no table was replaced above.
                ContactTableSymbol newSymbol;
                try
                {
                    // Loads the template drawing as a new table block; any exception is logged and
                    // turned into a user message asking to close the template file.
                    newSymbol = ContactTableSymbol.CreateSymbolFromDwg(tran, db, ucs, file);
                }
                catch (Exception ex)
                {
                    SystemManager.Instance.LOGGER.Error(string.Format("接点表テンプレート読み込みエラー : path={0}", file), ex);
                    errmsg = "接点表テンプレートの読み込みに失敗しました。\n対象の接点表テンプレートdwgファイルを開いている場合は閉じてから再試行してください。";
                    return 0;
                }
                // Fills every attribute through the delegate from GetSymbolFamilyMap. Table and
                // parent are then linked to each other by handle before both are saved.
                newSymbol.UpdateAttributes(tran, db, keyValueFunc);
                newSymbol.SetPosition(tran, db, actualTableLocation); // 配置位置を更新
                newSymbol.ParentSymbolHandle = parentSymbol.Handle;
                parentSymbol.TableHandle = newSymbol.Handle;
                newSymbol.AppSave(tran, db);
                parentSymbol.AppSave(tran, db);
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 指定された回路シンボルの親回路シンボルに対応した回路シンボルファミリを取得する
        /// </summary>
        private PageSymbolDeviceGroup QueryPageSymbolDeviceGroup(string tag, string loc)
        {
            // Queries device groups by tag and location number and returns only the first group
            // found, or null if there is none.
            var condition = CreateCondition(ConditionColumn.Tag, new List<object> { tag }, ConditionColumn.LocationNo, new List<object> { loc });
            var queryResult = _pageSymboleDataSource.GetDeviceGroups(condition);

            if (!queryResult.Any()) { return null; }
            return queryResult.First();
        }

        /// <summary>
        /// Fetches the device groups of parent records on any of the given pages; the IsParent
        /// condition is passed as the integer 1.
        /// </summary>
        public IEnumerable<PageSymbolDeviceGroup> QueryAllParentSymbols(IEnumerable<long> pageIds)
        {
            var condition = CreateCondition(
                ConditionColumn.PageNodeId, pageIds.Select(i => (object)i),
                ConditionColumn.IsParent, new object[] { 1 });

            return _pageSymboleDataSource.GetDeviceGroups(condition);
        }


        /// <summary>
        /// Builds a two-column query condition; passing the same column twice throws, because the
        /// collection initializer calls Dictionary.Add.
        /// </summary>
        private static IDictionary<ConditionColumn, IEnumerable<object>> CreateCondition(
            ConditionColumn key1, IEnumerable<object> values1,
            ConditionColumn key2, IEnumerable<object> values2)
        {
            return new Dictionary<ConditionColumn, IEnumerable<object>>
            {
                { key1, values1 },
                { key2, values2 },
            };
        }

        /// <summary>
        /// True when key starts with any TemplateKeys entry, ignoring case; null is never a
        /// template key.
        /// </summary>
        private static bool IsTemplateKey(string key)
        {
            return TemplateKeys.Any(
                attr => key != null ? key.ToUpper().StartsWith(attr.ToUpper()) : false);
        }

        /// <summary>
        /// Looks up the address area containing the record's X/Y on its page in the current work
        /// database. With page names on, everything before the first hyphen becomes the page name,
        /// e.g. "3-A2" on page "P10" becomes "P10-A2"; an address equal to the page number becomes
        /// the page name. Every "- " is then removed, e.g. "- A2" becomes "A2".
        /// </summary>
        private string GetAddress(PageSymbolRecord record)
        {
            DBConnection connection = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;
            var regions = new AddressAreaTableData(connection);
            var styleSymbol = WorkDbTool.GetStyleSymbol(connection, record.PageNodeId);

            string address = regions.QueryAddress(record.X, record.Y, record.PageNodeId);
            if (_usePageNameToAddress)
            {
                var page = WorkDbTool.GetNodeId(connection, record.PageNodeId);
                if (page != null && address.Contains("-"))
                {
                    int ithyp = address.IndexOf("-");
                    address = page.Name + address.Substring(ithyp);
                }
                else if (record.PageNo.ToString() == address)
                {
                    address = page.Name;
                }
            }

            // 先頭の"- "は手動入力行と紛らわしいため削除する
            address = address.Replace("- ", "");

            return address;
        }

        /// <summary>
        /// Maps a contact child's sub key: "T" to TERMINAL01, "C" to TERMINAL02 and "XREF" to its
        /// address. The match is exact and case-sensitive; any other sub key, such as "TAG", is
        /// logged and gives an empty string.
        /// </summary>
        private string GetContactChildAttribute(EVNETO.PageObject.PageSymbolRecord child, string subKey)
        {
            var ret = "";

            switch (subKey)
            {
                case "XREF":
                    ret = GetAddress(child);
                    break;

                case "T":
                    ret = child.GetAttributeRow("TERMINAL01");
                    break;

                case "C":
                    ret = child.GetAttributeRow("TERMINAL02");
                    break;

                default:
                    SystemManager.Instance.LOGGER.InfoFormat("対応する属性値無し : subkey={0}", subKey);
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Maps a general child's sub key: "XREF" to its address and "CatalogSeqNumber" to its
        /// options' ParentId. A key starting with T reads an attribute row: "T" plus digits is
        /// widened, e.g. "T3" to "TERMINAL3", while "TAG" is read as written. Anything else, such
        /// as "LOCATION", gives an empty string.
        /// </summary>
        private string GetGeneralChildAttribute(EVNETO.PageObject.PageSymbolRecord child, string subKey)
        {
            if (subKey == "XREF")
            {
                return GetAddress(child);
            }
            if (subKey.Equals("CatalogSeqNumber", System.StringComparison.OrdinalIgnoreCase))
            {
                return child.GetOptions()?.ParentId.ToString() ?? string.Empty;
            }
            else if (subKey.StartsWith("T"))
            {
                var tkey = Regex.IsMatch(subKey, "^T[0-9]+$") ? "TERMINAL" + subKey.Substring(1) : subKey;
                return child.GetAttributeRow(tkey);
            }

            SystemManager.Instance.LOGGER.InfoFormat("対応する属性値無し : subkey={0}", subKey);
            return "";
        }

        /// <summary>
        /// PINLIST属性に対する端子番号の集計
        /// </summary>
        private void AssignTerminalNumber(CircuitSymbol parentSymbol, IEnumerable<PageSymbolRecord> groupRecord, PageSymbolRecord primarySymbol)
        {
            // Only the parent's handle and category are taken from the drawing symbol.
            AssignTerminalNumberImpl(parentSymbol.Handle, parentSymbol.Category, groupRecord, primarySymbol);
        }

        /// <summary>
        /// PINLIST属性に対する端子番号の集計
        /// </summary>
        private void AssignTerminalNumberImpl(string parentSymbolHandle, string parentSymbolCategory, IEnumerable<PageSymbolRecord> groupRecord, PageSymbolRecord primarySymbol)
        {
            // ページ間シンボルでは、ページ単位で配置順を考慮して並び替える
            var groupedCoilRecords = new List<PageSymbolRecord>();
            var groupedMSRecords = new List<PageSymbolRecord>();
            // Records are grouped by page in ascending page number. Each page is sorted by the
            // layout order in its first record's NumberOrder, with that page's separators
            // splitting the areas. The coil and MS lists therefore follow page order, then layout
            // order, which decides who gets the first free pins.
            foreach (var groupedRecord in groupRecord.OrderBy(a => a.PageNo).ToLookup(a => a.PageNo))
            {
                var separators = _separatorDataSource.GetSeparatorRecords(groupedRecord.First().PageNodeId);
                var separatedArea = new SeparatedArea(separators);
                var order = OrderInPageExt.ToEnum((int)groupedRecord.First().NumberOrder);
                var records = groupedRecord.ToList();
                records.Sort((a, b) => OrderInPageExt.CompareOrder(order,
                    new Point3d(a.X, a.Y, 0),
                    new Point3d(b.X, b.Y, 0),
                    separatedArea));

                // The coil side takes Coil-category records plus SA_NO and SB_NC contacts; the MS
                // side takes MS-category records plus XA_XNO and XB_XNC contacts.
                groupedCoilRecords.AddRange(records.Where(a => (a.Category ?? "") == PinListItem.GroupType.Coil.ToString() || a.Contact == ContactType.SA_NO || a.Contact == ContactType.SB_NC));
                groupedMSRecords.AddRange(records.Where(a => (a.Category ?? "") == PinListItem.GroupType.MS.ToString() || a.Contact == ContactType.XA_XNO || a.Contact == ContactType.XB_XNC));
            }

            // PINLIST and PINLIST2 of the primary are parsed together; a parse failure is only
            // logged and leaves every record's terminals as they were.
            var pinParts = primarySymbol.GetAttributeRow("PINLIST") ?? "";
            var pinMsParts = primarySymbol.GetAttributeRow("PINLIST2") ?? "";

            var parser = new PinListParser();
            if (!parser.Parse(pinParts, pinMsParts, out var errorDetailMessage))
            {
                SystemManager.Instance.LOGGER.Warn(errorDetailMessage);
                return;
            }

            // Assigns pin list items to one side's records in two passes, using each item at most
            // once. First, a record whose GROUPNO, INDEX and contact already match a free item
            // keeps its values and reserves that item. Then the remaining records, in layout
            // order, take the first free item with the same group type and contact. Its GROUPNO,
            // INDEX and terminals are written into their in-memory rows; a record with no free
            // item stays unchanged.
            var updatePinNo = new Action<List<PageSymbolRecord>, PinListItem.GroupType>((symbolRecords, groupType) =>
            {
                var assignedItems = new HashSet<PinListItem>();

                // GROUPNO&INDEX&CONTACTが一致する端子を代入する
                var unassignedRecords = new List<PageSymbolRecord>();
                foreach (var record in symbolRecords)
                {
                    var groupNo = record.GetAttributeRow("GROUPNO");
                    var index = record.GetAttributeRow("INDEX") ?? "";
                    var pinListItem = parser.Items.FirstOrDefault(a => !assignedItems.Contains(a) &&
                        a.GroupTypeText == groupNo &&
                        a.IndexText == index &&
                        a.ContactType == record.Contact);
                    if (pinListItem != null)
                    {
                        assignedItems.Add(pinListItem);
                        continue;
                    }
                    unassignedRecords.Add(record);
                }

                // 未代入の端子を未使用の端子から順に代入する
                foreach (var unassignedRecord in unassignedRecords)
                {
                    // 現在のCATEGORY(COIL/MS)、CONTACTに一致する未使用の端子を探す
                    var pinListItem = parser.Items.FirstOrDefault(a => !assignedItems.Contains(a) &&
                        a.GroupTypeValue == groupType &&
                        a.ContactType == unassignedRecord.Contact);
                    if (pinListItem != null)
                    {
                        unassignedRecord.UpdateAttributeRow("GROUPNO", pinListItem.GroupTypeText);
                        unassignedRecord.UpdateAttributeRow("INDEX", pinListItem.IndexText);

                        // Terminals are comma-separated and numbered from 01, e.g. "13,14" writes
                        // TERMINAL01 = "13" and TERMINAL02 = "14"; existing rows beyond the list
                        // are not cleared.
                        var terminals = pinListItem.RealTerminalsText.Split(',');
                        for (var i = 0; i < terminals.Count(); i++)
                        {
                            unassignedRecord.UpdateAttributeRow("TERMINAL" + (i + 1).ToString("d2"), terminals[i]);
                        }
                        assignedItems.Add(pinListItem);
                    }
                }

                // The parent's GROUPNO is read after the second pass, so a number it just received
                // counts. Second-pass records that share it are queued in _assignedRecords for
                // UpdateAssignedSymbols.
                var parentRecord = symbolRecords.FirstOrDefault(a => a.Handle == parentSymbolHandle);
                if (parentRecord != null)
                {
                    var parentGroupNo = parentRecord.GetAttributeRow("GROUPNO");
                    if (parentGroupNo != "")
                    {
                        _assignedRecords.AddRange(unassignedRecords.Where(a => a.GetAttributeRow("GROUPNO") == parentGroupNo));
                    }
                }
            });

            // Only a parent whose category equals the enum name Coil or MS triggers assignment;
            // any other category leaves all records untouched.
            if (parentSymbolCategory == PinListItem.GroupType.Coil.ToString())
            {
                updatePinNo(groupedCoilRecords, PinListItem.GroupType.Coil);
            }
            else if (parentSymbolCategory == PinListItem.GroupType.MS.ToString())
            {
                updatePinNo(groupedMSRecords, PinListItem.GroupType.MS);
            }
        }

        /// <summary>
        /// 親シンボルの自動付与された接点情報を回路シンボルに
        /// </summary>
        /// <param name="workDbPath">バックアップされたWorkに対するパス</param>
        public void UpdateAssignedSymbols(string workDbPath)
        {
            // Nothing is written when no ShowContactTable call queued assigned records.
            if (_assignedRecords == null || !_assignedRecords.Any())
            {
                return;
            }

            // _assignedRecordsのpageIdの部分図面のみを更新する（付与された接点がある部分図面のみ更新する）
            // 部分図面数が多い場合に高速化することが目的
            foreach (var tranManager in PageTransactionManager.GetForAllPages(workDbPath, PageDependentDataKind.PageSymbol))
            {
                long pageId = tranManager.PageNodeId;
                // Only pages with queued records open a transaction; this deferred filter is
                // evaluated again inside the callback.
                var pageSymbolRecords = _assignedRecords.Where(a => a.PageNodeId == pageId);
                if (pageSymbolRecords.Any())
                {
                    tranManager.Execute((Transaction tran, Database db, long pageNodeId) =>
                    {
                        var factory = new PageObjectFactory(tran, db, pageId);
                        foreach (var record in pageSymbolRecords)
                        {
                            var symbol = factory.GetPageSymbol(DwgInfoUtils.ToObjectId(db, record.Handle)) as CircuitSymbol;
                            if (symbol == null)
                            {
                                SystemManager.Instance.LOGGER.ErrorFormat("回路シンボル取得失敗、処理スキップ : handle={0}", record.Handle);
                                continue;
                            }

                            // 属性情報を更新する
                            var updatedValues = "";
                            foreach (var att in symbol.GetAttributeList(tran, db))
                            {
                                // Writes GROUPNO, INDEX and ten-character tags containing
                                // TERMINAL, such as TERMINAL01, from the queued record; TERMINAL1
                                // fails the length test. The && binds before the ||, so the length
                                // test applies only to the TERMINAL check.
                                if (att.Tag == "GROUPNO" || att.Tag == "INDEX" || att.Tag.Contains("TERMINAL") && att.Tag.Length == "TERMINAL".Length + "01".Length)
                                {
                                    att.UpgradeOpen();
                                    // Builds a log text such as {GROUPNO:old→new, INDEX:old→new}.
                                    updatedValues += (string.IsNullOrEmpty(updatedValues) ? "{" : ", ") + att.Tag + ":" + att.TextString + "→";

                                    att.TextString = record.GetAttributeRow(att.Tag);
                                    updatedValues += att.TextString;
                                }
                            }
                            updatedValues += "}";

                            SystemManager.Instance.LOGGER.InfoFormat("接点情報自動付与 : PageNodeId={0}, Handle={1}, Tag={2}, Location={3}, 更新した属性値={4}", symbol.PageNodeId, symbol.Handle, symbol.Tag, symbol.Location, updatedValues);
                        }
                        return true;
                    });
                }
            }
        }
        #endregion

    }
}
