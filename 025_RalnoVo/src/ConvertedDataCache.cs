using System;
using System.Collections.Generic;
using System.IO;

namespace RalnoVo
{
    /// <summary>
    /// 表示用に変換したファイルを元ファイルごとに覚えておく。元ファイルがその後変わっていれば更新ありとする。
    /// </summary>
    public class ConvertedDataCache
    {
        /// <summary>
        /// Keys compare case-insensitively, like Windows paths. Each value holds the converted path
        /// and the original's UTC last write time at conversion.
        /// </summary>
        private readonly Dictionary<string, Tuple<string, DateTime>> _entries = new Dictionary<string, Tuple<string, DateTime>>(StringComparer.OrdinalIgnoreCase);

        public bool Has(string originalPath) => _entries.ContainsKey(originalPath);

        /// <summary>
        /// Get, IsUpdated and Update throw for an unknown path, so check Has first.
        /// </summary>
        public string Get(string originalPath) => _entries[originalPath].Item1;

        /// <summary>
        /// Any difference in time, older included, counts as updated. A deleted original also reads
        /// as updated.
        /// </summary>
        public bool IsUpdated(string originalPath) => File.GetLastWriteTimeUtc(originalPath) != _entries[originalPath].Item2;

        public void Add(string originalPath, string convertedPath)
        {
            // Throws if the path is already present. Use Update for a re-conversion.
            _entries.Add(originalPath, Tuple.Create(convertedPath, File.GetLastWriteTimeUtc(originalPath)));
        }

        /// <summary>
        /// 変換し直したファイルに差し替え、前の変換ファイルは消す。
        /// </summary>
        public void Update(string originalPath, string convertedPath)
        {
            // The old file is kept when it is the same path as the new one, compared
            // case-insensitively.
            Delete(_entries[originalPath].Item1, convertedPath);
            _entries[originalPath] = Tuple.Create(convertedPath, File.GetLastWriteTimeUtc(originalPath));
        }

        /// <summary>
        /// 変換ファイルを全て消して空にする。
        /// </summary>
        public void Clear()
        {
            foreach (var entry in _entries)
            {
                // Passing the original path as keep means an entry that points at the original
                // itself is never deleted.
                Delete(entry.Value.Item1, entry.Key);
            }
            _entries.Clear();
        }

        private static void Delete(string convertedPath, string keep)
        {
            if (convertedPath.Equals(keep, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            // IO failures such as a file in use are ignored, and the file stays on disk.
            try
            {
                if (File.Exists(convertedPath))
                {
                    File.Delete(convertedPath);
                }
            }
            catch (IOException)
            {
            }
        }
    }
}
