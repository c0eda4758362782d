/*
 * Adds string filtering to a sortable binding list by shrinking Items and keeping the full set
 * aside. While a filter is active, _originalItems holds every item and Items only the matches;
 * null means no filter. Each new filter first restores the full set and any sort, then parses the
 * filter and refills Items. EndNew and RemoveItem keep the set-aside items in step with added and
 * removed rows, and use _disableEndNew to stop nested EndNew calls during their own list changes.
 */
namespace EVNETO.GUI.DataEx
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;

    /// <summary>
    /// <typeparamref name="T"/>の汎用コレクション BindingListView
    /// </summary>
    /// <remarks>参考：http://www.developer.com/net/cplus/article.php/3633686/Implementing-Filtering-and-Sorting-in-BindingListView.htm を元に作成。
    /// ・ソートをリスト上で行う。リストの順番は変わらず、表示がソートされた状態になる
    /// ・EndNew で Add
    /// ・リストから削除で Remove
    /// されていないと、BindingList が常に保たれないので、上記の実装を行っている。
    /// </remarks>
    public class SortableBindingListView<T> : SortableBindingList<T>, IBindingListView where T : class
    {
        /// <summary> フィルタ </summary>
        private string _filter = string.Empty;

        /// <summary> ソート </summary>
        private ListSortDescriptionCollection _listSortDescriptionCollection = new ListSortDescriptionCollection();

        /// <summary> EndNew無効化 </summary>
        private bool _disableEndNew;

        /// <summary>保留アイテム</summary>
        private List<T> _originalItems;

        /// <inheritdoc/>
        public string Filter
        {
            get
            {
                return this._filter;
            }

            set
            {
                // ApplyFilter runs before _filter is stored; RemoveFilter's empty string restores
                // every item.
                this.ApplyFilter(value);
                this._filter = value;
            }
        }

        /// <inheritdoc/>
        public ListSortDescriptionCollection SortDescriptions
        {
            get { return this._listSortDescriptionCollection; }
        }

        /// <inheritdoc/>
        public bool SupportsAdvancedSorting
        {
            get { return false; }
        }

        /// <inheritdoc/>
        public bool SupportsFiltering
        {
            get { return true; }
        }

        /// <inheritdoc/>
        public void ApplySort(ListSortDescriptionCollection sorts)
        {
            // SortableBindingListでは、PropertyDescriptorで指定する
        }

        /// <inheritdoc/>
        public void RemoveFilter()
        {
            this.Filter = string.Empty;
        }

        /// <inheritdoc/>
        public override void EndNew(int itemIndex)
        {
            // This flag is set while this class removes items or refilters, so EndNew calls nested
            // in those changes return at once.
            if (_disableEndNew)
            {
                return;
            }

            if (itemIndex < 0 || this.Count <= itemIndex)
            {
                return;
            }

            var newItem = this.Items[itemIndex];
            base.EndNew(itemIndex);

            try
            {
                // After the commit, a filter is active and the new item is added to the set-aside
                // list and the filter reapplied, so a new row that fails the filter leaves the
                // visible list.
                if (this._originalItems != null && !this._originalItems.Contains(newItem))
                {
                    this._originalItems.Add(newItem);
                    var org = _disableEndNew;
                    _disableEndNew = true;
                    this.ApplyFilter(this.Filter);
                    _disableEndNew = org;
                }
            }
            catch (Exception)
            {
                // NOP
            }
        }

        /// <inheritdoc/>
        protected override void RemoveItem(int index)
        {
            if (index < 0 || this.Count <= index)
            {
                return;
            }

            var removeObj = this.Items[index];
            try
            {
                var org = _disableEndNew;
                _disableEndNew = true;
                base.RemoveItem(index);
                _disableEndNew = org;
            }
            catch (Exception)
            {
                // NOP
            }

            // The item also leaves the set-aside list, so restoring the full list later does not
            // bring it back.
            if (this._originalItems != null && this._originalItems.Contains(removeObj))
            {
                this._originalItems.Remove(removeObj);
            }
        }

        /// <summary>
        /// 保留している時点で、中身のコンテンツが保証されているので、フィルタリングをかけなおせば良い
        /// フォーマット　[PARAM]='VALUE' を " AND " で連結
        /// LEN([PARAM])>0 は空でないもの、LEN([PARAM])=0 は空のみ
        /// </summary>
        /// <param name="filter">フィルタ</param>
        protected void ApplyFilter(string filter)
        {
            // Restore phase: the set-aside items go back into the list, the set is dropped, and an
            // active sort is reapplied.
            if (this._originalItems != null)
            {
                this.Clear();
                foreach (var item in this._originalItems)
                {
                    this.Add(item);
                }

                this._originalItems = null;

                if (this.IsSortedCore)
                {
                    this.ApplySortCore(this.SortPropertyCore, this.SortDirectionCore);
                }
            }

            // An empty filter stops after the restore, which leaves every item visible.
            if (string.IsNullOrEmpty(filter))
            {
                return;
            }

            // 新たにフィルタする
            this._originalItems = new List<T>();
            this._originalItems.AddRange(this.Items);

            // Items is cleared directly rather than through Clear; the Reset raised at the end
            // makes bound controls rebuild once.
            this.Items.Clear();

            // [PARAM]='VALUE' AND エスケープ
            var filterReg = Regex.Escape("[") + ".*]";

            var valueReg = "'.*'";

            var filterItems = new Dictionary<PropertyDescriptor, string>();

            // Each pass cuts one condition off the front at " AND ": "[Name]='abc' AND
            // LEN([Memo])>0" yields "[Name]='abc'" first and leaves "LEN([Memo])>0".
            while (!string.IsNullOrWhiteSpace(filter))
            {
                var lenNot = filter;
                var n = filter.IndexOf(" AND ");
                if (n > 0)
                {
                    lenNot = filter.Substring(0, n);
                }

                filter = filter.Substring(lenNot.Length + (n >= 0 ? " AND ".Length : 0));

                // A condition splits at its first '=', and '>' is used only when there is none, so
                // both LEN([X])=0 and LEN([X])>0 parse; a condition with neither is skipped.
                var equalIndex = lenNot.IndexOf("=");
                if (equalIndex == -1)
                {
                    equalIndex = lenNot.IndexOf(">");
                }

                if (equalIndex != -1)
                {
                    var prop = string.Empty;

                    var value = lenNot.Substring(equalIndex + 1).Trim();
                    // Both patterns are greedy: the property runs from the first '[' to the last
                    // ']', and the value from the first quote to the last, before brackets and
                    // quotes are trimmed.
                    var mat = Regex.Match(lenNot, filterReg);      // プロパティ名取得
                    if (mat.Success)
                    {
                        prop = mat.Value;
                    }

                    mat = Regex.Match(value, valueReg);        // 値取得
                    if (mat.Success)
                    {
                        value = mat.Value;
                    }

                    prop = prop.Trim("[]".ToCharArray());
                    value = value.Trim("'".ToCharArray());
                    try
                    {
                        // A LEN condition becomes a blank test whatever its number: an ending of
                        // ">0" means non-blank, anything else means blank.
                        if (lenNot.StartsWith("LEN"))      // 空白
                        {
                            value = "__Blank__";
                            if (lenNot.EndsWith(">0"))
                            {
                                value = "__NotBlank__";
                            }
                        }

                        // The name is matched case-insensitively among public instance properties.
                        // Unknown names are dropped, and a repeated property keeps its last value.
                        var pd = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(p => string.Compare(p.Name, prop, true) == 0);
                        if (pd != null)
                        {
                            var filterProp = TypeDescriptor.GetProperties(typeof(T))[pd.Name];
                            filterItems[filterProp] = value;
                        }
                    }
                    catch (Exception)
                    {
                        // NOP
                    }
                }
            }

            // An item is kept only if every parsed condition holds; with no valid condition, all
            // items pass.
            foreach (var item in this._originalItems)
            {
                bool isMatch = true;
                foreach (var match in filterItems)
                {
                    PropertyDescriptor pd = match.Key;
                    string matchVal = match.Value;
                    object val = pd.GetValue(item);
                    if (matchVal == "__Blank__")
                    {
                        if (val == null || string.IsNullOrEmpty(val.ToString()))
                        {
                            continue;
                        }

                        isMatch = false;
                        break;
                    }
                    else if (matchVal == "__NotBlank__")
                    {
                        if (val != null && !string.IsNullOrEmpty(val.ToString()))
                        {
                            continue;
                        }

                        isMatch = false;
                        break;
                    }
                    else if (val == null)
                    {
                        // A null property value matches only an empty filter value.
                        if (string.IsNullOrEmpty(matchVal))
                        {
                            continue;
                        }

                        isMatch = false;
                        break;
                    }
                    else if (val.ToString() != matchVal)
                    {
                        isMatch = false;
                        break;
                    }
                }

                if (isMatch)
                {
                    // 一致するならば、入れる
                    this.Add(item);
                }
            }

            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
    }
}
