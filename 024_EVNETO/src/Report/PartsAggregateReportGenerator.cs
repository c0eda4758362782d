/*
 * Builds an aggregated parts table. Generate walks the device groups found by the condition and
 * keeps records flagged as parts-list targets. It merges them across groups into one bucket per
 * location, maker and catalog number, and gathers option rows into a parallel bucket under the
 * same key. Both kinds implement the private IAggregate interface, so GetCellValue fills any
 * column from either by asking for handles, attributes, a cross-reference or a count. Symbol
 * records are repeated to match catalog quantities and option rows are repeated by their own
 * Count, so a bucket's count includes those repeats.
 */
using EVNETO.Catalog;
using EVNETO.Common;
using EVNETO.Common.Attribute;
using EVNETO.Common.Page;
using EVNETO.PageObject;
using System;
using System.Collections.Generic;
using System.Linq;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Report
{
    /// <summary>
    /// 部品集計表の生成処理
    /// </summary>
    public class PartsAggregateReportGenerator : ReportGenerator
    {
        /// <summary>
        /// 部品集計表の生成オブジェクトを初期化
        /// </summary>
        public PartsAggregateReportGenerator()
        {
        }

        /// <summary>
        /// Resolves one column for a bucket. Handles come first; then the trailing "_suffix" is
        /// removed, the tag is checked for XREF, and it is looked up as an attribute as given and
        /// again upper-cased. COUNT applies only when no attribute of that name yields a value. For
        /// example "Count_1" becomes "Count", finds no attribute, and returns the bucket size such
        /// as "3".
        /// </summary>
        protected override string GetCellValue(string tagName, object obj)
        {
            var agg = obj as IAggregate;
            var key = agg.GroupKey;

            if (string.Compare(tagName, "Handles", true) == 0)
            {
                return EVNETOObjId.ConvertToString(agg.GetHandles());
            }

            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("レコード出力処理：{0}", key.ToString());
            string value = "";
            var realKey = RemoveNumberFromTag(tagName);

            // Both bucket types return an empty string here, so XREF columns stay blank in this
            // report.
            if (realKey.ToUpper() == "XREF") { return agg.GetXRef(); }

            value = agg.GetAttribute(realKey);
            if (string.IsNullOrEmpty(value))
            {
                value = agg.GetAttribute(realKey.ToUpper());
            }
            if (string.IsNullOrEmpty(value))
            {
                // Falls back to the number of entries in the bucket, which already includes the
                // entries repeated for quantities.
                if (realKey.ToUpper() == "COUNT")
                {
                    value = string.Format("{0}", agg.GetCount()); ;
                }
                else
                {
                    value = "";
                }
            }

            return value;
        }

        public override IEnumerable<object> Generate(Dictionary<ConditionColumn, IEnumerable<object>> condition)
        {
            var hitDataSource = new PageSymbolDataSource
            (
                EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path
                , true
            );

            var symbolGroup = new Dictionary<AggregateKey, AggregateSymbols>();
            var optionGroup = new Dictionary<AggregateKey, AggregateOptions>();
            foreach (var group in hitDataSource.GetDeviceGroups(condition))
            {
                // Only parts-list targets are kept, ordered by maker then catalog number, so
                // records enter each bucket in that order.
                var symbolsToProcess = group
                    .GetRecords()
                    .Where(r => r.IsPartsListTarget)
                    .OrderBy(r => r.Maker)
                    .ThenBy(r => r.CatalogNo);

                // Groups with nothing to output are logged and skipped without creating any
                // bucket.
                if (!symbolsToProcess.Any())
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("Primary/（カタログ情報付与済みの）Terminalのシンボルが存在しない、スキップ : count={0}", group.Count);
                    continue;
                }

                EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("グループ (Tag={0}, Loc={1}) : データ数={2}、うち出力候補={3}"
                    , group.Tag, group.LocationNo, group.Count, symbolsToProcess.Count());

                foreach (var rec in symbolsToProcess)
                {
                    var s_key = new AggregateKey(rec.LocationNo, rec.Maker, rec.CatalogNo);
                    if (!symbolGroup.ContainsKey(s_key))
                    {
                        symbolGroup[s_key] = new AggregateSymbols(s_key);
                    }

                    symbolGroup[s_key].Records.Add(rec);

                    // When the record carries catalog options with an assembly name, the catalog
                    // quantity is looked up and the same record is added again quantity minus one
                    // times. A quantity of 3 leaves the record in the bucket three times, while 0
                    // or 1 adds nothing extra.
                    CatalogItemAttribute attr = rec.GetOptions();
                    if (attr != null && !string.IsNullOrEmpty(attr.AssemName))
                    {
                        var quantity = CatalogManager.GetCount(attr.Group, attr.AssemName, false, attr.MainItems.FirstOrDefault(), null);
                        // 端子台等例外的な装置の考慮、CatalogManagerの数量と、属性の取得数量を合わせる
                        for (int i = 1; i < quantity; ++i)
                        {
                            symbolGroup[s_key].Records.Add(rec);
                        }
                    }

                    // オプション 
                    var options = OptionRecord.GetOptionRecords(rec);
                    
                    // 数量分行を複製
                    foreach (var op in options.ToList())
                    {
                        // Looping over a ToList snapshot lets copies be inserted into options
                        // without disturbing the iteration. Each option with Count n gets n-1
                        // copies placed directly after it, so Count 2 becomes two adjacent rows.
                        var index = options.IndexOf(op);
                        for (int i = 1; i < op.Count; ++i)
                        {
                            options.Insert(index + 1, op.Copy());
                        }
                    }

                    if (options.Any())
                    {
                        if (!optionGroup.ContainsKey(s_key))
                        {
                            optionGroup[s_key] = new AggregateOptions(s_key);
                        }

                        optionGroup[s_key].Options.AddRange(options);
                    }
                }
            }

            var result = new List<IAggregate>();
            result.AddRange(symbolGroup.Values);
            if (IncludeOptions)
            {
                result.AddRange(optionGroup.Values);
            }
            // Sorting by key orders by location, then maker, then catalog number. OrderBy is
            // stable, so a symbol bucket stays ahead of the option bucket with the same key.
            result = result.OrderBy(x => x.GroupKey).ToList();

            return result;
        }

        /// <summary>
        /// Common view of a bucket used by GetCellValue, letting symbol and option buckets share
        /// one column-filling path.
        /// </summary>
        private interface IAggregate
        {
            AggregateKey GroupKey { get; }
            IEnumerable<EVNETOObjId> GetHandles();
            string GetAttribute(string key);
            string GetXRef();
            int GetCount();
        }

        /// <summary>
        /// Grouping key; Equals compares the strings for exact equality while CompareTo uses the
        /// strings' culture-aware comparison.
        /// </summary>
        private class AggregateKey : IEquatable<AggregateKey>, IComparable<AggregateKey>
        {
            public string Maker { get; private set; }
            public string CatalogNo { get; private set; }
            public string LocationNo { get; private set; }

            public AggregateKey(string _Location, string _Maker, string _CatalogNo)
            {
                // Nulls become empty strings so the fields are never null when compared or hashed.
                this.LocationNo = _Location == null ? "" : _Location;
                this.Maker = _Maker == null ? "" : _Maker;
                this.CatalogNo = _CatalogNo == null ? "" : _CatalogNo;
            }

            public bool Equals(AggregateKey other)
            {
                return LocationNo.Equals(other.LocationNo) && CatalogNo.Equals(other.CatalogNo) && Maker.Equals(other.Maker);
            }

            public int CompareTo(AggregateKey other)
            {
                int ret = LocationNo.CompareTo(other.LocationNo);
                if (ret != 0) return ret;

                ret = Maker.CompareTo(other.Maker);
                if (ret != 0) return ret;

                return CatalogNo.CompareTo(other.CatalogNo);
            }

            public override int GetHashCode()
            {
                // The hash leaves out LocationNo, so keys differing only by location share a hash
                // value; Equals still keeps them apart.
                return CatalogNo.GetHashCode() ^ Maker.GetHashCode();
            }

            public override string ToString()
            {
                return string.Format("Location={0}, Maker={1}, CatalogNo={2}", LocationNo, Maker, CatalogNo);
            }
        }

        private class AggregateSymbols : IAggregate
        {
            public AggregateKey GroupKey { get; private set; }
            public List<PageSymbolRecord> Records { get; private set; }

            public AggregateSymbols(AggregateKey key)
            {
                GroupKey = key;
                this.Records = new List<PageSymbolRecord>();
            }

            /// <summary>
            /// Collects the value from every record, trying the row attribute before the plain
            /// attribute with the upper-cased key. It then removes duplicates and blanks and joins
            /// with commas, so values A, A, empty and B give "A,B". CatalogSeqNumber is read from
            /// each record's option parent id instead.
            /// </summary>
            public string GetAttribute(string key)
            {
                var ukey = key.ToUpper();

                var values = Records
                    .Select(x => {
                        if (ukey.Equals("CatalogSeqNumber", StringComparison.OrdinalIgnoreCase))
                        {
                            return x.GetOptions()?.ParentId.ToString() ?? string.Empty;
                        }

                        var v = x.GetAttributeRow(ukey);
                        if (string.IsNullOrEmpty(v))
                        {
                            v = x.GetAttribute(ukey);
                        }
                        return v;
                    })
                    .Distinct()
                    .ToList();
                return string.Join(",", values.Where(x => !string.IsNullOrEmpty(x)));
            }

            public string GetXRef()
            {
                return "";
            }

            public int GetCount()
            {
                return this.Records.Count();
            }

            public IEnumerable<EVNETOObjId> GetHandles()
            {
                // One id per entry, so a repeated record yields the same page node and handle more
                // than once.
                return Records.Select(sym => new EVNETOObjId(sym.PageNodeId, sym.Handle));
            }
        }

        private class AggregateOptions : IAggregate
        {
            public AggregateKey GroupKey { get; private set; }
            public List<OptionRecord> Options { get; private set; }

            public AggregateOptions(AggregateKey key)
            {
                this.GroupKey = key;
                this.Options = new List<OptionRecord>();
            }

            /// <summary>
            /// Unlike the symbol bucket, empty values are not filtered, so values X, X and empty
            /// join to "X,".
            /// </summary>
            public string GetAttribute(string key)
            {
                var list = Options.Select(x => x.GetValue(key)).Distinct().ToList();
                return string.Join(",", list);
            }

            public string GetXRef()
            {
                return string.Empty;
            }

            public int GetCount()
            {
                return Options.Count();
            }

            public IEnumerable<EVNETOObjId> GetHandles()
            {
                return Options.Select(opt => new OptionItemId(opt.OwnerPageNodeId, opt.OwnerHandle, opt.Group, opt.ItemId));
            }
        }

        /// <summary>
        /// A null object gives an empty cell; anything else goes through GetCellValue.
        /// </summary>
        public override string ParseCellValue(string colName, object obj)
        {
            if (obj == null)
            {
                return string.Empty;
            }

            return GetCellValue(colName, obj);
        }
    }
}
