/*
 * Keeps an ordered list of coil entries, at most one per handle, and finds entries by handle or by
 * position.
 */
using Itjp.Ijcad.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// コイル状態情報複数件
    /// </summary>
    public class CoilUpdatingDatas
    {

        private List<CoilUpdatingData> DataList { get; set; }

        public int Count
        {
            get { return DataList.Count; }
        }

        public CoilUpdatingDatas()
        {
            DataList = new List<CoilUpdatingData>();
        }

        /// <summary>
        /// インデクサ [CoilHandleからコイル状態情報を取得する]
        /// </summary>
        /// <param name="handle">コイルシンボルのハンドル</param>
        /// <returns>ハンドルに対するコイル状態</returns>
        public CoilStatus this[string handle]
        {
            // Linear search that returns the first match's status, or null when the handle is
            // absent.
            get
            {
                foreach (var data in DataList)
                {
                    if (data.Handle == handle)
                    {
                        return data.CoilStatus;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// インデクサ [リストへのインデックス番号からコイル状態情報を取得する]
        /// </summary>
        /// <param name="index">リストへのインデックス番号</param>
        /// <returns>指定したインデックス番号にあるコイル状態情報</returns>
        public CoilUpdatingData this[int index]
        {
            get
            {
                // An out-of-range index returns null instead of throwing, e.g. index 3 on a list
                // of 3 entries.
                if (index < 0 || DataList.Count <= index)
                {
                    return null;
                }
                return DataList[index];
            }
        }

        public bool Contains(string handle)
        {
            // Handles are compared with ordinal string equality.
            return this.DataList.Any(data => data.Handle.Equals(handle));

        }

        public void Add(CoilUpdatingData data)
        {
            // A duplicate handle is ignored without notice, so the first entry added for a handle
            // is the one kept.
            if (Contains(data.Handle))
            {
                return;
            }
            DataList.Add(data);
        }
    }
}
