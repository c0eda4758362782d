using System;
using System.Collections.Generic;
using System.IO;
using RalnoVo.Export;

namespace RalnoVo
{
    /// <summary>
    /// 図面ごとに読んだレイアウト一覧を覚えておく。図面が更新されていれば読み直す。
    /// </summary>
    public class LayoutListCache
    {
        /// <summary>
        /// Paths compare case-insensitively.
        /// </summary>
        private readonly Dictionary<string, Tuple<List<DwgLayout>, DateTime>> _entries = new Dictionary<string, Tuple<List<DwgLayout>, DateTime>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// 覚えているレイアウト一覧。無いか図面が更新されていれば null。
        /// </summary>
        public List<DwgLayout> Get(string path)
        {
            // A stale entry is not removed here. The caller reloads, and Set overwrites the entry.
            if (_entries.TryGetValue(path, out var entry) && entry.Item2 == File.GetLastWriteTimeUtc(path))
            {
                return entry.Item1;
            }
            return null;
        }

        public void Set(string path, IEnumerable<DwgLayout> layouts)
        {
            // The list is copied, so later changes to the caller's collection do not reach the
            // cache. The DwgLayout objects are shared.
            _entries[path] = Tuple.Create(new List<DwgLayout>(layouts), File.GetLastWriteTimeUtc(path));
        }
    }
}
