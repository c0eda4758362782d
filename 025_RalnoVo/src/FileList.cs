using System;
using System.Collections.Generic;
using System.Linq;

namespace RalnoVo
{
    /// <summary>
    /// 一覧に載っている図面ファイル。同じパスは一度だけ。
    /// </summary>
    public class FileList
    {
        private readonly List<FileListItem> _items = new List<FileListItem>();

        /// <summary>
        /// In the order added.
        /// </summary>
        public IEnumerable<string> FilePaths => _items.Select(o => o.FilePath);

        /// <summary>
        /// 追加した項目を返す。既にあるパスなら null。
        /// </summary>
        public FileListItem Add(string path)
        {
            // The duplicate check is a case-insensitive linear scan. A null return tells the
            // caller not to add a row.
            if (_items.Any(o => o.FilePath.Equals(path, StringComparison.OrdinalIgnoreCase)))
            {
                return null;
            }
            var item = new FileListItem(path);
            _items.Add(item);
            return item;
        }

        public void Remove(string path)
        {
            // Removes every case-insensitive match. An unknown path does nothing.
            _items.RemoveAll(o => o.FilePath.Equals(path, StringComparison.OrdinalIgnoreCase));
        }

        public void Clear()
        {
            _items.Clear();
        }
    }
}
