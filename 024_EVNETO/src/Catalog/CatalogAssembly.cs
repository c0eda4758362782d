/*
 * Holds named assemblies and converts them to and from DataTables; each assembly is a sorted list
 * of parts, and each part pairs a catalog record with a quantity and a comment. ParseTable groups
 * assembly rows by name and looks up each row's number in the main or option record table before
 * calling Add. UpdateAssemblyTable writes every assembly back as one row per part. Add and both
 * Remove overloads key each part by its option flag and sequence number. The assembly subscribes
 * to each part's PropertyChanged, so edits to a part's count, comment or record are raised again
 * as the assembly's own change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace EVNETO.Catalog
{
    internal class CatalogAssembly : INotifyPropertyChanged
    {
        public string Group { get; set; } = string.Empty;

        public string Name
        {
            get { return _name; }
            set
            {
                // Only a real change raises the event, so assigning the same name twice notifies
                // once.
                if (_name != value)
                {
                    _name = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Name"));
                }
            }
        }
        private string _name = string.Empty;

        /// <summary>
        /// Re-sorted by CatalogPartsComparer after each Add, and holds at most one part per
        /// option-flag and sequence-number pair.
        /// </summary>
        List<CatalogParts> _parts = new List<CatalogParts>();

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// 新しいアイテムをアセンブリに加えて、PropertyChangedイベントを発行する
        /// </summary>
        public void Add(CatalogItemBase item, long count = 1, string? comment = null)
        {
            // A part with the same option flag and sequence number is already present, so the call
            // does nothing and raises no event; the existing part keeps its count and comment.
            if (_parts.Any(p => p.IsOption == item.IsOptionItem && p.SeqNumber == item.SeqNumber)) return;

            var newParts = new CatalogParts(item, count, comment);
            // This subscription is what lets part edits reach listeners on the assembly; Remove
            // unsubscribes, so removed parts stop forwarding.
            newParts.PropertyChanged += PartsPropertyChanged;
            _parts.Add(newParts);
            // Sorting after every insert keeps DisplayItems in standard-then-option, number order,
            // so callers never sort it themselves.
            _parts.Sort(new CatalogPartsComparer());

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Parts"));
        }

        /// <summary>
        /// 部品表にある部品の値が変わった時に、ブロック構成も変わったことを通知する
        /// </summary>
        private void PartsPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // The part's own event args are passed on unchanged, so listeners see property names
            // such as Count, Comment or Record, with the assembly as sender.
            PropertyChanged?.Invoke(this, e);
        }

        /// <summary>
        /// 同じItemTypeのアイテムをアセンブリから削除して、PropertyChangedイベントを発行する
        /// </summary>
        public void Remove(CatalogItemBase item)
        {
            // Matches by key rather than by reference, so any part whose record has the same
            // option flag and number is removed; the Parts event is raised even when nothing
            // matched.
            var toRemove = _parts.Where(p => p.IsOption == item.IsOptionItem && p.SeqNumber == item.SeqNumber).ToList();
            // ToList fixes the matches before the list changes, so they can be unhooked and then
            // tested inside RemoveAll without re-running the query over the list being modified.
            toRemove.ForEach(p => p.PropertyChanged -= PartsPropertyChanged);
            _parts.RemoveAll(p => toRemove.Contains(p));

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Parts"));
        }

        /// <summary>
        /// 指定したアイテムをアセンブリから削除して、PropertyChangedイベントを発行する
        /// </summary>
        /// <param name="item"></param>
        public void Remove(CatalogParts item)
        {
            // CatalogParts does not override Equals, so this is a reference check; a part object
            // built elsewhere falls to the else branch and is removed by its record's key.
            if (_parts.Contains(item))
            {
                _parts.Remove(item);
                item.PropertyChanged -= PartsPropertyChanged;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Parts"));
            }
            else
            {
                // 部品データベースから読み込んだ部品は持っていない
                Remove(item.Record);
            }
        }

        /// <summary>
        /// Returns the live sorted list itself, not a copy, so callers see later Add and Remove
        /// changes.
        /// </summary>
        public IEnumerable<CatalogParts> DisplayItems => _parts;

        /// <summary>
        /// 部品リストから各部品のレコードだけ返す
        /// </summary>
        public IEnumerable<CatalogItemBase> Records => _parts.Select(x => x.Record); 

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Every row written carries this assembly's Name, so an assembly with no parts writes no
        /// rows and will not come back from ParseTable.
        /// </summary>
        private void AddToDataTable(DataTable tbl)
        {
            // カラム名を文字列で指定しているので、テーブル更新時にそのカラムが存在しない場合のエラー防止用チェック
            Action<DataRow, string, object> setIfExists = (r, col, val) =>
            {
                if (r.Table.Columns.Contains(col)) r[col] = val;
            };

            foreach (var parts in _parts)
            {
                var row = tbl.NewRow();
                setIfExists(row, CatalogManager.CatalogAssemblyFields.Name.ToString(), Name);
                setIfExists(row, CatalogManager.CatalogAssemblyFields.IsOption.ToString(), parts.IsOption);
                setIfExists(row, CatalogManager.CatalogAssemblyFields.ItemNumber.ToString(), parts.SeqNumber);
                setIfExists(row, CatalogManager.CatalogAssemblyFields.Count.ToString(), parts.Count);
                // A null comment is stored as DBNull.Value, because a DataRow column holds DBNull
                // rather than null.
                setIfExists(row, CatalogManager.CatalogAssemblyFields.Comment.ToString(), (object)parts.Comment ?? DBNull.Value);
                tbl.Rows.Add(row);
            }
        }

        public static void UpdateAssemblyTable(DataTable tbl, IEnumerable<CatalogAssembly> assem)
        {
            // Clearing first makes the table a full replacement: only rows produced by the given
            // assemblies remain.
            tbl.Clear();
            foreach (var a in assem)
            {
                a.AddToDataTable(tbl);
            }
        }

        public static List<CatalogAssembly> ParseTable(string groupName, DataTable tbl, DataTable main, DataTable opt)
        {
            var result = new List<CatalogAssembly>();

            // Grouping by the Name column means an assembly's rows need not be adjacent; each
            // distinct name yields one assembly.
            var group = tbl.AsEnumerable().GroupBy(r => new { Name = r.Field<string>(CatalogManager.CatalogAssemblyFields.Name.ToString()) });
            foreach (var item in group)
            {
                // Rows with a null or empty name are skipped rather than forming an unnamed
                // assembly.
                if (string.IsNullOrEmpty(item.Key.Name)) continue;
                var assem = new CatalogAssembly();
                assem.Group = groupName;
                assem.Name = item.Key.Name;
                foreach (var row in item)
                {
                    CatalogItemBase? parts = null;
                    var seq = row.Field<long>(CatalogManager.CatalogAssemblyFields.ItemNumber.ToString());
                    var count = row.Field<long>(CatalogManager.CatalogAssemblyFields.Count.ToString());
                    var comment = row.Field<string>(CatalogManager.CatalogAssemblyFields.Comment.ToString());

                    if (row.Field<bool>(CatalogManager.CatalogAssemblyFields.IsOption.ToString()))
                    {
                        // Option rows are looked up in the option table by SEQNUMBER and standard
                        // rows in the main table; a number found in neither leaves parts null, and
                        // the row is dropped without error.
                        var content = opt.AsEnumerable().FirstOrDefault(x => seq == x.Field<long>(CatalogManager.CatalogOptionFields.SEQNUMBER.ToString()));
                        if (content != null) parts = new OptionRecord(content, groupName);
                    }
                    else
                    {
                        var content = main.AsEnumerable().FirstOrDefault(x => seq == x.Field<long>(CatalogManager.CatalogFields.SEQNUMBER.ToString()));
                        if (content != null) parts = new CatalogRecord(content, groupName);
                    }

                    // Add also drops a later row with the same option flag and number, keeping the
                    // first row's count and comment.
                    if (parts != null) assem.Add(parts, count, comment);
                }
                // The assembly is added even if none of its rows resolved, giving an empty
                // assembly.
                result.Add(assem);
            }
            return result;
        }

        /// <summary>
        /// 標準部品をオプション部品より前に置き、その中では番号順に並べる
        /// </summary>
        private class CatalogPartsComparer : IComparer<CatalogParts>
        {
            /// <summary>
            /// Example: parts (option, 3), (standard, 5), (standard, 2) sort as standard 2,
            /// standard 5, option 3.
            /// </summary>
            public int Compare(CatalogParts x, CatalogParts y)
            {
                if (x.IsOption != y.IsOption)
                {
                    return x.IsOption ? 1 : -1;
                }
                return x.SeqNumber.CompareTo(y.SeqNumber);
            }
        }
    }

    /// <summary>
    /// アセンブリ定義データにある各項目と既に登録されている部品レコードを合成したクラス
    /// ブロック展開などで使う
    /// </summary>
    public class CatalogParts : INotifyPropertyChanged
    {
        private long _count = 1;
        private string _comment = string.Empty;

        [System.ComponentModel.Browsable(false)]
        public bool IsOption => Record?.IsOptionItem == true;

        [System.ComponentModel.Browsable(true), System.ComponentModel.DisplayName("番号")]
        public long SeqNumber { get; private set; }

        [System.ComponentModel.Browsable(false), System.ComponentModel.DisplayName("数量")]
        public long Count
        {
            get { return _count; }
            set
            {
                if (_count != value)
                {
                    _count = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Count"));
                }
            }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.DisplayName("コメント")]
        public string Comment
        {
            get { return _comment; }
            set
            {
                if (_comment != value)
                {
                    _comment = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Comment"));
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        public CatalogItemBase Record { get; private set; }

        // 各プロパティをデータグリッドに表示させるためのもの

        [Browsable(true), DisplayName("種別")]
        public string? Category => Record?.Category;
        [Browsable(true), DisplayName("製造元")]
        public string? Maker => Record?.Maker;
        [Browsable(true), DisplayName("型番")]
        public string? CatalogNo => Record?.CatalogNo;
        [Browsable(true), DisplayName("定格")]
        public string? Spec => Record?.Spec;

        /// <summary>
        /// No handler is attached yet, so the setters here notify no one; the assembly subscribes
        /// after construction.
        /// </summary>
        public CatalogParts(CatalogItemBase item, long count = 1, string? comment = null)
        {
            SeqNumber = item.SeqNumber;
            Count = count;
            Record = item;
            Comment = comment;
        }

        public void ResetRecord(CatalogItemBase rec)
        {
            // A record with a different sequence number is ignored so the part keeps its key; only
            // the number is compared, and IsOption then follows the new record.
            if (this.SeqNumber == rec.SeqNumber)
            {
                this.Record = rec;
                // An owning assembly forwards this Record notification to its own listeners.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Record"));
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
    }
}
