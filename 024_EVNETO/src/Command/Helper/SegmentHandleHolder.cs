/*
 * Collects segment handles into groups. Append and AppendAll add to the current group, a set that
 * drops duplicates within that group, and Delimit closes the group and starts a new one.
 * GetAsNestedEnumerable yields the closed groups in the order they were closed, followed by the
 * current group, which may be empty.
 */
using System.Collections.Generic;
using System.Linq;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// 通信線中継セグメントの分割時にハンドルをネストして持たせるために使用するクラスです
    /// </summary>
    internal class SegmentHandleHolder
    {
        /// <summary>
        /// ハンドルを保持するためのリスト
        /// </summary>
        private readonly List<IEnumerable<string>> nestedList;

        /// <summary>
        /// ハンドルを追加するためのSet
        /// </summary>
        private ISet<string> currentSet;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal SegmentHandleHolder()
        {
            this.nestedList = new List<IEnumerable<string>>();
            this.currentSet = new HashSet<string>();
        }

        /// <summary>
        /// ハンドルを追加する
        /// </summary>
        /// <param name="handle">ハンドル</param>
        public void Append(string handle)
        {
            this.currentSet.Add(handle);
        }

        /// <summary>
        /// 複数のハンドルを追加する
        /// </summary>
        /// <param name="handles">ハンドル</param>
        public void AppendAll(IEnumerable<string> handles)
        {
            this.currentSet.UnionWith(handles);
        }

        /// <summary>
        /// 階層を深くします(現在追加中のハンドルを次の階層に移動して次の追加事前の保持場所を作成する)
        /// </summary>
        public void Delimit()
        {
            // An empty current group is not closed, so repeated Delimit calls never add empty
            // groups to the list.
            if (!this.currentSet.Any())
            {
                return;
            }

            // The closed set stays in the list and a fresh set takes its place, so later appends
            // do not reach it.
            this.nestedList.Add(this.currentSet);
            this.currentSet = new HashSet<string>();
        }

        /// <summary>
        /// ハンドルの集合(入れ子)をIEnumerableで取得する
        /// </summary>
        /// <returns>ネストされた配列</returns>
        public IEnumerable<IEnumerable<string>> GetAsNestedEnumerable()
        {
            // The iterator is lazy, so it yields the groups as they are when enumerated, not as
            // they were when the method was called.
            foreach (var handles in this.nestedList)
            {
                yield return handles;
            }
            yield return this.currentSet;
        }
    }
}
