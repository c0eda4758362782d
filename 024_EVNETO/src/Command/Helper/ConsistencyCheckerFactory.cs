/*
 * Runs the consistency checks of a drawing: it builds named check functions for device groups of
 * circuit symbols and for wires, and each function turns its input into one CheckResult row per
 * symbol or wire element, with Error set to 1 or 0. A caller passes table names such as
 * "CHK_TagOverlap", receives a dictionary from those names to the matching checkers, and then
 * calls each checker per group or per wire. The nested PinItemChecker carries counting state
 * across two passes over one group, so contact-structure results depend on every record in that
 * group being checked first. Wire checks also query the SQLite database to exclude circuit and
 * watari symbols from errors.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.PinList;
using EVNETO.Common.SQLite;
using EVNETO.PageObject;
using static EVNETO.PageObject.AddressAreaTableData;
using CheckResult = EVNETO.PageObject.CheckResultTableData.CheckResult;

namespace EVNETO.Command.Helper
{
    public class ConsistencyCheckerFactory
    {
        #region Utility
        /// <summary>
        /// Wraps the flag in a function that returns the same value for every record, so either all
        /// records of the group are errors or none are.
        /// </summary>
        private static List<CheckResult> ToCheckResults(PageSymbolDeviceGroup group, AddressDataMap addressMap, bool isError)
        {
            return ToCheckResults(group, addressMap, record => isError);
        }
        /// <summary>
        /// Builds one result per record of the group, in GetRecords order, taking Label and
        /// LocationNo from the group rather than the record, and setting Error to 1 where errorFunc
        /// returns true for that record; an empty group yields an empty list.
        /// </summary>
        private static List<CheckResult> ToCheckResults(PageSymbolDeviceGroup group, AddressDataMap addressMap, Func<PageSymbolRecord, bool> errorFunc)
        {
            var results = new List<CheckResult>();
            foreach (var record in group.GetRecords())
            {
                var result = new CheckResult
                {
                    Handle = record.Handle,
                    PageNodeId = record.PageNodeId,
                    Label = group.Tag,
                    LocationNo = group.LocationNo,
                    Address = addressMap.GetAddress(record.PageNodeId, record.Handle),
                    Error = errorFunc.Invoke(record) ? 1 : 0,
                    Message = string.Empty,
                };
                results.Add(result);
            }
            return results;
        }
        /// <summary>
        /// Builds a single result from the record's own Tag and LocationNo. Error is 1 only when
        /// the message has non-whitespace text, so a null or blank message gives an OK row whose
        /// Message is that null or blank value.
        /// </summary>
        private static CheckResult ToCheckResultByMessage(PageSymbolRecord record, AddressDataMap addressMap, string message)
        {
            var result = new CheckResult
            {
                Handle = record.Handle,
                PageNodeId = record.PageNodeId,
                Label = record.Tag,
                LocationNo = record.LocationNo,
                Address = addressMap.GetAddress(record.PageNodeId, record.Handle),
                Error = !string.IsNullOrWhiteSpace(message) ? 1 : 0,
                Message = message,
            };
            return result;
        }
        /// <summary>
        /// Always produces an OK row for a wire element; callers set Error to 1 afterwards when the
        /// element should be flagged. The label is the element's wire number and there is no
        /// location.
        /// </summary>
        private static CheckResult ToOkCheckResult(WireElement elem, AddressDataMap addressMap)
        {
            var result = new CheckResult
            {
                Handle = elem.Handle,
                PageNodeId = elem.PageNodeId,
                Label = elem.GetWireNo(),
                LocationNo = null,
                Address = addressMap.GetAddress(elem.PageNodeId, elem.Handle),
                Error = 0,
            };
            return result;
        }
        #endregion Utility
        #region 回路シンボルチェック

        /// <summary>
        /// Maps each requested table name to its group checker; names not listed in the switch are
        /// skipped. A name given twice makes Dictionary.Add throw ArgumentException, so the table
        /// list has to hold distinct names.
        /// </summary>
        public IDictionary<string, Func<PageSymbolDeviceGroup, IEnumerable<CheckResult>>> CreatePageSymbolChecker(IEnumerable<string> tables, AddressDataMap addressMap)
        {
            var checkers = new Dictionary<string, Func<PageSymbolDeviceGroup, IEnumerable<CheckResult>>>();
            foreach (var table in tables)
            {
                Func<PageSymbolDeviceGroup, IEnumerable<CheckResult>> checker = null;
                switch (table)
                {
                    case "CHK_TagOverlap":
                        checker = CreateTagOverlapChecker(addressMap);
                        break;
                    case "CHK_TagUnset":
                        checker = CreateTagUnsetChecker(addressMap);
                        break;
                    case "CHK_LocationUnset":
                        checker = CreateLocationUnsetChecker(addressMap);
                        break;
                    case "CHK_CatalogUnset":
                        checker = CreateCatalogUnset(addressMap);
                        break;
                    case "CHK_SettenOver":
                        checker = CreateSettenOverChecker(addressMap);
                        break;
                    case "CHK_SettenhyoUncreated":
                        checker = CreateSettenhyoUncreated(addressMap);
                        break;
                    case "CHK_SettenKousei":
                        checker = CreateSettenKouseiChecker(addressMap);
                        break;
                    case "CHK_Intersect":
                        checker = CreateDeviceIntersectChecker(addressMap);
                        break;
                }
                if (checker != null)
                {
                    checkers.Add(table, checker);
                }
            }
            return checkers;
        }
        /// <summary>
        /// Flags a group whose tag is set and that holds more than one Primary record.
        /// </summary>
        public Func<PageSymbolDeviceGroup, IEnumerable<CheckResult>> CreateTagOverlapChecker(AddressDataMap addressMap)
        {
            // グループ内の回路タグ存在チェック（２個以上は不整合）
            return (PageSymbolDeviceGroup group) =>
            {
                // Primaries are counted only when the group tag is non-blank, so a group without a
                // tag never fails this check even with several primaries.
                var primaryCount = 0;
                foreach (var record in group.GetRecords())
                {
                    if (!string.IsNullOrWhiteSpace(group.Tag) && record.SymbolGroupType == SymbolGroupType.Primary)
                    {
                        primaryCount++;
                    }
                }
                var label = group.GetGroupLabel();
                SystemManager.Instance.LOGGER.DebugFormat("{0} : PrimaryCount={1}", label, primaryCount);
                var errorFlag = false;
                // For example, two Primary records under tag "X" give primaryCount 2, so both
                // primaries get Error 1 and every other record gets 0.
                if (1 < primaryCount)
                {
                    errorFlag = true;
                    SystemManager.Instance.LOGGER.WarnFormat("{0} : 器具番号重複チェック : 代表となる回路シンボルがグループ内に２個以上存在", label);
                }
                Func<PageSymbolRecord, bool> errorFunc;
                if (errorFlag)
                {
                    // 代表シンボルを赤表示
                    errorFunc = (PageSymbolRecord record) => record.SymbolGroupType == SymbolGroupType.Primary;
                }
                else
                {
                    // エラーを立てない
                    errorFunc = (PageSymbolRecord record) => false;
                }
                return ToCheckResults(group, addressMap, errorFunc);
            };
        }

        /// <summary>
        /// Marks every record of the group as an error when the group tag is blank or whitespace,
        /// otherwise none.
        /// </summary>
        public Func<PageSymbolDeviceGroup, IEnumerable<CheckResult>> CreateTagUnsetChecker(AddressDataMap addressMap)
        {
            // グループ内の回路タグ未設定違反チェック
            return (PageSymbolDeviceGroup group) =>
            {
                var label = group.GetGroupLabel();
                var errorFlag = false;
                if (string.IsNullOrWhiteSpace(group.Tag))
                {
                    errorFlag = true;
                    SystemManager.Instance.LOGGER.WarnFormat("{0} : 器具番号未設定チェック", label);
                }
                return ToCheckResults(group, addressMap, errorFlag);
            };
        }
        /// <summary>
        /// Same all-or-nothing rule as the tag check, applied to the group's location number.
        /// </summary>
        public Func<PageSymbolDeviceGroup, IEnumerable<CheckResult>> CreateLocationUnsetChecker(AddressDataMap addressMap)
        {
            // グループ内のロケーション未設定違反チェック
            return (PageSymbolDeviceGroup group) =>
            {
                var label = group.GetGroupLabel();
                var errorFlag = false;
                if (string.IsNullOrWhiteSpace(group.LocationNo))
                {
                    errorFlag = true;
                    SystemManager.Instance.LOGGER.WarnFormat("{0} : ロケーション未設定チェック", label);
                }
                return ToCheckResults(group, addressMap, errorFlag);
            };
        }
        /// <summary>
        /// Decides per record: Normal records always pass, and any other record fails when either
        /// its maker or its catalog number is blank.
        /// </summary>
        public Func<PageSymbolDeviceGroup, IEnumerable<CheckResult>> CreateCatalogUnset(AddressDataMap addressMap)
        {
            // 器具型式名称（メーカー名・型式名称）のチェック
            // 代表器具（グループタグ＝複合器具）は グループ内の型式名称（メーカー名・型式名称）が存在すれば ＯＫ
            return (PageSymbolDeviceGroup group) =>
            {
                var groupLabel = group.GetGroupLabel();
                return ToCheckResults(group, addressMap, (PageSymbolRecord record) =>
                {
                    var maker = record.Maker;
                    var catalogNo = record.CatalogNo;
                    var errorFlag = (record.SymbolGroupType != SymbolGroupType.Normal)
                        && (string.IsNullOrWhiteSpace(maker) || string.IsNullOrWhiteSpace(catalogNo));
                    if (errorFlag)
                    {
                        SystemManager.Instance.LOGGER.WarnFormat("{0} : 型式未設定チェックエラー : maker={1}, catalogNo={2}", groupLabel, maker, catalogNo);
                    }
                    return errorFlag;
                });
            };
        }
        /// <summary>
        /// Flags a record only when all three hold: it is a parent, its "XDATA.CATEGORY" attribute
        /// is one of PinItemChecker.ParentTypes, and its "XDATA.TABLEHANDLE" attribute is blank.
        /// </summary>
        public Func<PageSymbolDeviceGroup, IEnumerable<CheckResult>> CreateSettenhyoUncreated(AddressDataMap addressMap)
        {
            // グループ内の接点表未作成違反チェック
            // 親コイルでテーブル参照無し ⇒ 接点表未作成違反
            return (PageSymbolDeviceGroup group) =>
            {
                var groupLabel = group.GetGroupLabel();
                return ToCheckResults(group, addressMap, (PageSymbolRecord record) =>
                {
                    var errorFlag = record.IsParent
                            && PinItemChecker.ParentTypes.Contains(record.GetAttributeRow("XDATA.CATEGORY"))
                            && string.IsNullOrWhiteSpace(record.GetAttributeRow("XDATA.TABLEHANDLE"));
                    if (errorFlag)
                    {
                        SystemManager.Instance.LOGGER.InfoFormat("{0} : 接点表未作成チェックエラー : handle={1}", groupLabel, record.Handle);
                    }
                    return errorFlag;
                });
            };
        }
        /// <summary>
        /// Checks each record of the group against the pin list held by the first Primary record,
        /// in two passes through one PinItemChecker.
        /// </summary>
        public Func<PageSymbolDeviceGroup, IEnumerable<CheckResult>> CreateSettenKouseiChecker(AddressDataMap addressMap)
        {
            // グループ内の接点構成チェック
            return (PageSymbolDeviceGroup group) =>
            {
                var groupLabel = group.GetGroupLabel();
                var primaries = group.GetRecords().Where(r => r.SymbolGroupType == SymbolGroupType.Primary);
                SystemManager.Instance.LOGGER.DebugFormat("プライマリ回路シンボル数 = {0}", primaries.Count());
                // Without a Primary there is no pin list to compare against, so every record is
                // returned as OK.
                if (!primaries.Any())
                {
                    SystemManager.Instance.LOGGER.InfoFormat("プライマリ回路シンボル無し、接点構成チェック対象外", Array.Empty<object>());
                    return ToCheckResults(group, addressMap, false);
                }
                var primary = primaries.First();
                var pinList = primary.GetAttributeRow("PINLIST") ?? string.Empty;
                var pinList2 = primary.GetAttributeRow("PINLIST2") ?? string.Empty;
                string errMessage;
                var parser = new PinListParser();
                // When parsing fails the item list is empty, so each contact with a group number
                // and a numeric index fails with the illegal group number message, and each coil
                // or MS record fails the same way.
                var pinItems = parser.Parse(pinList, pinList2, out errMessage) ? parser.Items : new List<PinListItem>();
                if (!string.IsNullOrWhiteSpace(errMessage))
                {
                    SystemManager.Instance.LOGGER.WarnFormat("PinList Parse Error! : {0}", errMessage);
                }
                // The checker keeps counts between calls, so it must be created fresh for each
                // group and fed every record before RequireRecheck is asked.
                var itemChecker = new PinItemChecker(pinItems);
                var checkResults = new List<CheckResult>();
                var checkedRecords = new List<PageSymbolRecord>();
                // First pass: records that fail get their result at once; records that pass are
                // held back, because duplicates and missing coils or MS can only be judged after
                // all records are counted.
                foreach (var record in group.GetRecords())
                {
                    var errorMessage = itemChecker.CheckRecord(record);
                    if (!string.IsNullOrWhiteSpace(errorMessage))
                    {
                        SystemManager.Instance.LOGGER.WarnFormat("{0} : 接点構成チェックエラー : handle={1}, message={2}", groupLabel, record.Handle, errorMessage);
                        var checkResult = ToCheckResultByMessage(record, addressMap, errorMessage);
                        checkResults.Add(checkResult);
                    }
                    else
                    {
                        checkedRecords.Add(record);
                    }
                }
                // The returned list holds first-pass failures first, then the remaining records,
                // so its order can differ from the group's record order.
                if (!itemChecker.RequireRecheck())
                {
                    // 再チェック不要
                    checkResults.AddRange(checkedRecords.Select(rec => ToCheckResultByMessage(rec, addressMap, null)));
                }
                else
                {
                    // Second pass runs only on records that passed the first pass, so one record
                    // never gets two results.
                    foreach (var record in checkedRecords)
                    {
                        var errorMessage = itemChecker.RecheckRecord(record);
                        if (!string.IsNullOrWhiteSpace(errorMessage))
                        {
                            SystemManager.Instance.LOGGER.WarnFormat("{0} : 接点構成チェックエラー : handle={1}, message={2}", groupLabel, record.Handle, errorMessage);
                        }
                        var checkResult = ToCheckResultByMessage(record, addressMap, errorMessage);
                        checkResults.Add(checkResult);
                    }
                }
                return checkResults;
            };
        }
        /// <summary>
        /// Returns no results for any group, so requesting "CHK_Intersect" adds a checker that
        /// never reports anything.
        /// </summary>
        public Func<PageSymbolDeviceGroup, IEnumerable<CheckResult>> CreateDeviceIntersectChecker(AddressDataMap addressMap)
        {
            // 回路シンボルとの交差判定
            // PageSymbolDeviceGroup との対応ができないので、空のチェックとしています
            return (PageSymbolDeviceGroup group) =>
            {
                return Enumerable.Empty<CheckResult>();
            };
        }
        /// <summary>
        /// Compares, per sub-group, how many contacts of each type exist against the limits stored
        /// on the first Primary record.
        /// </summary>
        public Func<PageSymbolDeviceGroup, IEnumerable<CheckResult>> CreateSettenOverChecker(AddressDataMap addressMap)
        {
            // グループ内の接点数オーバーチェック
            return (PageSymbolDeviceGroup group) =>
            {
                var groupLabel = group.GetGroupLabel();
                // Sub-groups are keyed by the "GroupNo" attribute as it stands; records without it
                // fall into one sub-group with a null key.
                var subGrps = group.GetRecords().GroupBy(r => r.GetAttributeRow("GroupNo"));
                var primaries = group.GetRecords().Where(r => r.SymbolGroupType == SymbolGroupType.Primary);
                SystemManager.Instance.LOGGER.DebugFormat("プライマリ回路シンボル数 = {0}", primaries.Count());
                // Every contact type starts with a limit of 0, so with no Primary any contact at
                // all exceeds its limit.
                var contactLimit = Enum.GetValues(typeof(ContactType)).Cast<ContactType>().ToDictionary(c => c, c => 0);
                if (primaries.Any())
                {
                    var primary = primaries.First();
                    contactLimit[ContactType.SA_NO] = primary.GetAttributeAsInt("COUNTA") ?? 0;
                    contactLimit[ContactType.SB_NC] = primary.GetAttributeAsInt("COUNTB") ?? 0;
                    contactLimit[ContactType.XA_XNO] = primary.GetAttributeAsInt("COUNTA2") ?? 0;
                    contactLimit[ContactType.XB_XNC] = primary.GetAttributeAsInt("COUNTB2") ?? 0;
                }
                var errorFlag = false;
                foreach (var subGrp in subGrps)
                {
                    var grpName = subGrp.Key ?? string.Empty;
                    // Sub-groups whose name begins with the MS type name use the X limits; all
                    // others use the S limits. The limits of the other pair stay 0.
                    var isEnclosure = grpName.ToUpper().StartsWith(PinListItem.GroupType.MS.ToString());
                    SystemManager.Instance.LOGGER.DebugFormat("接点数オーバーチェック（サブグループ単位）開始 : groupNo={0} ({1}), 補助接点={2}", grpName, groupLabel, isEnclosure);
                    var parents = subGrp.Where(r => r.IsParent);
                    // A sub-group needs exactly one parent; zero or several parents fail the whole
                    // group and stop the loop.
                    if (1 != parents.Count())
                    {
                        SystemManager.Instance.LOGGER.DebugFormat("接点数オーバーチェックエラー : groupNo={0} ({1}) 親が１個以外（{2}個）", grpName, groupLabel, parents.Count());
                        errorFlag = true;
                        break;
                    }
                    var paOvered = 0;
                    var pbOvered = 0;
                    var pxOvered = 0;
                    var pyOvered = 0;
                    if (!isEnclosure)
                    {
                        paOvered = contactLimit[ContactType.SA_NO];
                        pbOvered = contactLimit[ContactType.SB_NC];
                    }
                    else
                    {
                        pxOvered = contactLimit[ContactType.XA_XNO];
                        pyOvered = contactLimit[ContactType.XB_XNC];
                    }
                    // 種別ごとのサブグループのレコード辞書
                    var contactRecords = subGrp.ToLookup(rec => rec.Contact);
                    // 接点数をオーバーしているかを判定
                    var errorPaOver = contactRecords.Contains(ContactType.SA_NO) && paOvered < contactRecords[ContactType.SA_NO].Count(); ;
                    var errorPbOver = contactRecords.Contains(ContactType.SB_NC) && pbOvered < contactRecords[ContactType.SB_NC].Count(); ;
                    var errorPxOver = contactRecords.Contains(ContactType.XA_XNO) && pxOvered < contactRecords[ContactType.XA_XNO].Count(); ;
                    var errorPyOver = contactRecords.Contains(ContactType.XB_XNC) && pyOvered < contactRecords[ContactType.XB_XNC].Count(); ;
                    // The flag is overwritten on each pass, but the loop stops as soon as it is
                    // true, so after the loop it is true exactly when some sub-group failed.
                    errorFlag = errorPaOver || errorPbOver || errorPxOver || errorPyOver;
                    if (errorFlag)
                    {
                        break;
                    }
                }
                // Only Primary records carry the error; the lambda reads errorFlag after the loop
                // has finished.
                return ToCheckResults(group, addressMap, (PageSymbolRecord rec) => errorFlag && rec.SymbolGroupType == SymbolGroupType.Primary);
            };
        }
        #endregion 回路シンボルチェック

        #region Wireチェック
        /// <summary>
        /// Adds the overlap checker only when "CHK_SenbanOverlap" is requested; it takes all wires
        /// at once because duplicates are found across wires.
        /// </summary>
        public IDictionary<string, Func<IList<Wire>, IEnumerable<CheckResult>>> CreateWireChecker(DBConnection dbConn, IEnumerable<string> tables, AddressDataMap addressMap)
        {
            var checkers = new Dictionary<string, Func<IList<Wire>, IEnumerable<CheckResult>>>();
            if (tables.Contains("CHK_SenbanOverlap"))
            {
                checkers.Add("CHK_SenbanOverlap", CreateSenbanOverlapChecker(dbConn, addressMap));
            }
            return checkers;
        }
        /// <summary>
        /// Maps per-wire table names to checkers; unknown names are skipped and a repeated name
        /// makes Dictionary.Add throw.
        /// </summary>
        public IDictionary<string, Func<Wire, IEnumerable<CheckResult>>> CreateWireElementChecker(DBConnection dbConn, IEnumerable<string> tables, AddressDataMap addressMap)
        {
            var checkers = new Dictionary<string, Func<Wire, IEnumerable<CheckResult>>>();
            foreach (var table in tables)
            {
                Func<Wire, IEnumerable<CheckResult>> checker = null;
                switch (table)
                {
                    case "CHK_SenbanUnset":
                        checker = CreateSenbanUnsetChecker(dbConn, addressMap);
                        break;
                    case "CHK_SenbanConnection":
                        checker = CreateSenbanConnectionChecker(dbConn, addressMap);
                        break;
                }
                if (checker != null)
                {
                    checkers.Add(table, checker);
                }
            }
            return checkers;
        }
        /// <summary>
        /// Finds wire numbers that appear on more than one wire in the given list, then flags
        /// elements that carry those numbers.
        /// </summary>
        public Func<IList<Wire>, IEnumerable<CheckResult>> CreateSenbanOverlapChecker(DBConnection dbConn, AddressDataMap addressMap)
        {
            // 重複線番のチェック
            return (IList<Wire> wires) =>
            {
                var results = new List<CheckResult>();

                // 全線番シンボルを集める（同一ページ内）
                var wireNoSetCounter = new Dictionary<string, int>();
                // Each wire adds one count for each non-blank number its set yields, so a number
                // used by two wires reaches 2. Example: wires A and B both carry "101", so the
                // counter holds "101" with a value of 2 and "101" becomes an error number.
                foreach (var wire in wires)
                {
                    foreach (var wireNo in wire.GetWireNoSet())
                    {
                        if (string.IsNullOrWhiteSpace(wireNo)) continue;
                        if (!wireNoSetCounter.ContainsKey(wireNo))
                        {
                            wireNoSetCounter[wireNo] = 0;
                        }
                        wireNoSetCounter[wireNo]++;
                    }
                }

                // 同一ページ内に存在する同一線番をエラー
                var errorWireNoSet = new HashSet<string>();
                foreach (var wireNoPair in wireNoSetCounter)
                {
                    if (1 < wireNoPair.Value)
                    {
                        errorWireNoSet.Add(wireNoPair.Key);
                        SystemManager.Instance.LOGGER.WarnFormat("重複線番チェックエラー : wireNo={0}, count={1}", wireNoPair.Key, wireNoPair.Value);
                    }
                }

                // WireNo＝値あり、回路シンボルのいずれかが wireNoSet に存在すればエラー
                foreach (var wire in wires)
                {
                    // ページごとにグループ化
                    var dicPageElems = wire.GetElements().ToLookup(elem => elem.PageNodeId);
                    foreach (var pageElems in dicPageElems)
                    {
                        bool erroried = false;
                        foreach (var elem in pageElems)
                        {
                            var checkResult = ToOkCheckResult(elem, addressMap);
                            if (errorWireNoSet.Contains(elem.GetWireNo()))
                            {
                                // 回路シンボルはエラーにしない
                                if (!erroried && !IsCircuitWireSymbol(dbConn, pageElems.Key, elem.Handle))
                                {
                                    checkResult.Error = 1;
                                    erroried = true;
                                }
                            }
                            results.Add(checkResult);
                        }
                    }
                }
                return results;
            };
        }
        /// <summary>
        /// Returns true when the handle exists on the page in DWG_PageSymbol or DWG_WatariSymbol.
        /// It runs one parameterized query per call, and callers call it only for candidate
        /// elements, and only until one element per page is flagged.
        /// </summary>
        private static bool IsCircuitWireSymbol(DBConnection dbConn, long pageNodeId, string handle)
        {
            var result = false;
            using (var cmd = dbConn.Connection.CreateCommand())
            {
                cmd.CommandText = "SELECT COUNT(*) FROM " +
                    " (SELECT Handle FROM DWG_PageSymbol WHERE PageNodeId=@pageId AND Handle=@handle" +
                    "  UNION" +
                    "  SELECT Handle FROM DWG_WatariSymbol WHERE PageNodeId=@pageId AND Handle=@handle)";
                cmd.Parameters.AddWithValue("@pageId", pageNodeId);
                cmd.Parameters.AddWithValue("@handle", handle);
                var val = cmd.ExecuteScalar();
                if (val != null)
                {
                    // SQLite returns COUNT(*) as a 64-bit integer; any other result type leaves
                    // the answer false.
                    if (val is long newVal)
                    {
                        result = 0 < newVal;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Flags, per page of the wire, the first element with a null or empty wire number that is
        /// not a circuit or watari symbol; a whitespace-only number counts as set.
        /// </summary>
        public Func<Wire, IEnumerable<CheckResult>> CreateSenbanUnsetChecker(DBConnection dbConn, AddressDataMap addressMap)
        {
            // 線番未設定チェック
            return (Wire wire) =>
            {
                var results = new List<CheckResult>();
                // ページごとにチェック
                var dicPageElems = wire.GetElements().ToLookup(elem => elem.PageNodeId);
                foreach (var pageElems in dicPageElems)
                {
                    bool erroried = false;
                    foreach (var elem in pageElems)
                    {
                        // Every empty element is logged, even those that are not flagged
                        // afterwards.
                        var nullOrEmpty = string.IsNullOrEmpty(elem.GetWireNo());
                        if (nullOrEmpty)
                        {
                            SystemManager.Instance.LOGGER.WarnFormat("線番未設定チェックエラー : pageId={0}, handle={1}", elem.PageNodeId, elem.Handle);
                        }
                        var checkResult = ToOkCheckResult(elem, addressMap);
                        if (nullOrEmpty)
                        {
                            // 回路シンボルはエラーにしない
                            if (!erroried && !IsCircuitWireSymbol(dbConn, pageElems.Key, elem.Handle))
                            {
                                checkResult.Error = 1;
                                erroried = true;
                            }
                        }
                        results.Add(checkResult);
                    }
                }
                return results;
            };
        }
        /// <summary>
        /// A wire that carries more than one distinct wire number is a connection error; one or
        /// zero numbers is OK.
        /// </summary>
        public Func<Wire, IEnumerable<CheckResult>> CreateSenbanConnectionChecker(DBConnection dbConn, AddressDataMap addressMap)
        {
            // 線番の渡り接続のチェック
            return (Wire wire) =>
            {
                var wireNoSet = wire.GetWireNoSet() ?? new HashSet<string>();
                if (wireNoSet.Count() <= 1)
                {
                    // OKなら結果を返す
                    return wire.GetElements().Select(elem => ToOkCheckResult(elem, addressMap));
                }
                SystemManager.Instance.LOGGER.WarnFormat("線番渡り接続チェックエラー : wireNoSet={0}", string.Join<string>(",", wireNoSet));
                var results = new List<CheckResult>();
                // ページごとにチェック
                var dicPageElems = wire.GetElements().ToLookup(elem => elem.PageNodeId);
                // On error the flagged element is the first element per page that is not a circuit
                // or watari symbol, whatever number it carries.
                foreach (var pageElems in dicPageElems)
                {
                    bool erroried = false;
                    foreach (var elem in pageElems)
                    {
                        var checkResult = ToOkCheckResult(elem, addressMap);
                        // 回路シンボルはエラーにしない
                        if (!erroried && !IsCircuitWireSymbol(dbConn, pageElems.Key, elem.Handle))
                        {
                            checkResult.Error = 1;
                            erroried = true;
                        }
                        results.Add(checkResult);
                    }
                }
                return results;
            };
        }
        #endregion Wireチェック

        #region 接点PinListチェック
        /// <summary>
        /// グループごとの接点PinListチェックを行う。
        /// </summary>
        internal class PinItemChecker
        {
            /// <summary>
            /// Categories treated as parents (coil and MS); the category-based checks compare
            /// against these names.
            /// </summary>
            public static readonly ISet<string> ParentTypes = new HashSet<string>() {
                PinListItem.GroupType.Coil.ToString(),
                PinListItem.GroupType.MS.ToString(),
            };
            private const string errorNoGroupNo = "グループNo未設定";
            private const string errorNoIndex = "インデックス未設定";
            private const string errorIllegalGroupNo = "グループNo不正";
            private const string errorIllegalIndex = "インデックス不正";
            private const string errorIllegalType = "種別不適合";
            private const string errorDuplicated = "同一アイテム重複";
            private const string errorLackParents = "コイル・MS数不足";
            /// <summary>
            /// Pin list items grouped by their group-type text, such as a coil or MS group name;
            /// its keys are the valid GROUPNO values.
            /// </summary>
            private readonly ILookup<string, PinListItem> _pinItemLookup;
            /// <summary>
            /// Counts of records that passed the first pass, keyed by group number, index and
            /// contact type; parents use index 0 and ContactType.NULL.
            /// </summary>
            private readonly IDictionary<Tuple<string, int, ContactType>, int> _recordCount;
            /// <summary>
            /// Number of parent records whose category equals the coil or the MS name. Both counts
            /// rise even when the parent later fails its checks.
            /// </summary>
            private int _countCoils;
            private int _countMS;

            public PinItemChecker(IEnumerable<PinListItem> pinItems)
            {
                _pinItemLookup = pinItems.ToLookup(item => item.GroupTypeText);
                _recordCount = new Dictionary<Tuple<string, int, ContactType>, int>();
                _countCoils = 0;
                _countMS = 0;
            }

            /// <summary>
            /// 同一PinListパターンの存在チェック
            /// </summary>
            public bool IsDuplicated()
            {
                // True when any group/index/contact combination was seen more than once during the
                // first pass.
                return _recordCount.Values.Any(val => (val > 1));
            }
            /// <summary>
            /// コイル数不足判定
            /// </summary>
            public bool IsCoilLacked()
            {
                // Compares the number of coil records seen with the number of pin list groups
                // whose key starts with the coil name. Example: keys "Coil1", "Coil2" and one coil
                // record checked give 1 < 2, so coils are lacking.
                var cntCoilsItems = _pinItemLookup.Count(group => group.Key.StartsWith(PinListItem.GroupType.Coil.ToString()));
                return _countCoils < cntCoilsItems;
            }
            /// <summary>
            /// MS数不足判定
            /// </summary>
            public bool IsMSLacked()
            {
                var cntMSItems = _pinItemLookup.Count(group => group.Key.StartsWith(PinListItem.GroupType.MS.ToString()));
                return _countMS < cntMSItems;
            }
            /// <summary>
            /// 再チェックが必要か？
            /// </summary>
            public bool RequireRecheck()
            {
                // Only meaningful after CheckRecord has run on every record of the group.
                return IsDuplicated() || IsCoilLacked() || IsMSLacked();
            }
            /// <summary>
            /// （グループ内にコイル・MSの過不足が存在）を代表シンボルに対して再チェック可能か？
            /// </summary>
            public string RecheckRecord(PageSymbolRecord record)
            {
                // Repeats the first-pass parsing so it can rebuild the same key that CheckContact
                // or CheckParent counted.
                int index = -1;
                if (record.SymbolGroupType == SymbolGroupType.Primary)
                {
                    // The shortage is reported only on the Primary record, which returns before
                    // any duplicate check.
                    if (IsCoilLacked() || IsMSLacked())
                    {
                        // 代表シンボルに数の過不足表示
                        return errorLackParents;
                    }
                }
                if (ContactType.NULL != record.Contact)
                {
                    // 接点の場合
                    var indexStr = record.GetAttributeRow("INDEX");
                    if (string.IsNullOrWhiteSpace(indexStr))
                    {
                        return errorNoIndex;
                    }
                    if (!int.TryParse(indexStr, out index))
                    {
                        return errorIllegalIndex;
                    }
                }
                else
                {
                    // リレーの場合
                    var category = record.Category;
                    if (string.IsNullOrWhiteSpace(category) || !ParentTypes.Contains(category))
                    {
                        // リレー以外を除く
                        return null;
                    }
                    // Parents were counted under index 0, so the same index is used here to find
                    // their key.
                    index = 0;
                }
                var group = record.GetAttributeRow("GROUPNO");
                if (string.IsNullOrWhiteSpace(group))
                {
                    return errorNoGroupNo;
                }
                var key = new Tuple<string, int, ContactType>(group, index, record.Contact);
                // Example: two contacts with GROUPNO "Coil1", INDEX "3" and the same contact type
                // give a count of 2, so both get the duplicate message here.
                if (_recordCount.ContainsKey(key) && 1 < _recordCount[key])
                {
                    return errorDuplicated;
                }
                return null;
            }
            /// <summary>
            /// 回路シンボルをチェックする。
            /// </summary>
            /// <param name="record">対象回路シンボル</param>
            /// <returns>チェックエラーのメッセージ。正常時はnull。</returns>
            public string CheckRecord(PageSymbolRecord record)
            {
                // Records with a contact type are matched against the pin list; records without
                // one are checked only when their category is a parent type, and everything else
                // passes with null.
                if (ContactType.NULL != record.Contact)
                {
                    // 接点の場合
                    SystemManager.Instance.LOGGER.DebugFormat("接点：handle={0}, type={1}", record.Handle, record.Contact);
                    return CheckContact(record);
                }
                else
                {
                    // リレーの場合
                    var category = record.Category;
                    if (string.IsNullOrWhiteSpace(category) || !ParentTypes.Contains(category))
                    {
                        // リレー以外を除く
                        SystemManager.Instance.LOGGER.DebugFormat("リレー以外のシンボル、チェック対象外 : handle={0}", record.Handle);
                        return null;
                    }
                    return CheckParent(record, category);
                }
            }

            /// <summary>
            /// Checks in order: group number present, index present and numeric, group known to the
            /// pin list, index present in that group, contact kind (as its NO/NC text) present at
            /// that index. The first failure is returned, and only a full match is counted.
            /// </summary>
            private string CheckContact(PageSymbolRecord record)
            {
                // PinListとのマッチング
                int index;
                var group = record.GetAttributeRow("GROUPNO");
                if (string.IsNullOrWhiteSpace(group))
                {
                    return errorNoGroupNo;
                }
                var indexStr = record.GetAttributeRow("INDEX");
                if (string.IsNullOrWhiteSpace(indexStr))
                {
                    return errorNoIndex;
                }
                if (!int.TryParse(indexStr, out index))
                {
                    return errorIllegalIndex;
                }
                if (!_pinItemLookup.Contains(group))
                {
                    return errorIllegalGroupNo;
                }
                var indexItems = _pinItemLookup[group].Where(item => item.Index == index);
                if (!indexItems.Any())
                {
                    return errorIllegalIndex;
                }
                var contactItems = indexItems.Where(item => item.ContactText == record.Contact.ToTextNONC());
                if (!contactItems.Any())
                {
                    return errorIllegalType;
                }
                // OK
                var key = new Tuple<string, int, ContactType>(group, index, record.Contact);
                // カウント＋１
                if (_recordCount.ContainsKey(key))
                {
                    _recordCount[key]++;
                }
                else
                {
                    _recordCount[key] = 1;
                }
                return null;
            }

            /// <summary>
            /// Counts the parent first, then requires a known group number that starts with the
            /// record's category, and counts it under index 0 and ContactType.NULL.
            /// </summary>
            private string CheckParent(PageSymbolRecord record, string category)
            {
                // カウント＋１
                if (category == PinListItem.GroupType.Coil.ToString())
                {
                    _countCoils++;
                }
                else if (category == PinListItem.GroupType.MS.ToString())
                {
                    _countMS++;
                }
                var group = record.GetAttributeRow("GROUPNO");
                if (string.IsNullOrWhiteSpace(group))
                {
                    return errorNoGroupNo;
                }
                if (!_pinItemLookup.Contains(group))
                {
                    return errorIllegalGroupNo;
                }
                // A coil whose GROUPNO names an MS group, or the reverse, fails as the wrong type.
                if (!group.StartsWith(category))
                {
                    return errorIllegalType;
                }
                var key = new Tuple<string, int, ContactType>(group, 0, ContactType.NULL);
                // カウント＋１
                if (_recordCount.ContainsKey(key))
                {
                    _recordCount[key]++;
                }
                else
                {
                    _recordCount[key] = 1;
                }
                return null;
            }
        }
        #endregion 接点PinListチェック
    }
}
