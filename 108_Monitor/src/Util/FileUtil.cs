/*
 * Static helpers for the monitor's folders and files: creating the application directories,
 * checking whether a file exists, and listing the files in a directory tree. Exceptions from the
 * file-system calls are caught. A failure therefore shows up only as a missing directory, a false
 * result or a shorter list.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Monitor.Util
{
    /// <summary>
    /// ファイル操作クラス
    /// </summary>
    public static class FileUtil
    {
        /// <summary>
        /// 3つのディレクトリを作成
        /// </summary>
        public static void CreateAppDirectory()
        {
            // Each directory is attempted on its own, so a failure on one does not stop the
            // others.
            CreateDirectory(DirectoryPath.ApplicationData);
            CreateDirectory(DirectoryPath.MonitoredApplication);
            CreateDirectory(DirectoryPath.MonitorLog);
        }

        /// <summary>
        /// ディレクトリ作成
        /// </summary>
        /// <param name="dir">ディレクトリパス</param>
        public static void CreateDirectory(string dir)
        {
            try
            {
                // Directory.CreateDirectory also creates any missing parent folders. Any failure,
                // such as access denied, is ignored, and the caller gets no signal.
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 指定ファイルの存在チェック
        /// </summary>
        /// <param name="path">ファイルパス(フルパス)</param>
        /// <returns>ファイル存在チェック結果　true：存在、false：非存在</returns>
        public static bool ExistsFile(string path)
        {
            var ret = false;
            try
            {
                // A null or empty path returns false without calling File.Exists.
                if (string.IsNullOrEmpty(path))
                {
                    return false;
                }

                ret = File.Exists(path);
            }
            catch (Exception)
            {
            }

            return ret;
        }

        /// <summary>
        /// ファイルの探索
        /// </summary>
        /// <param name="dir">探索開始ディレクトリ</param>
        /// <param name="searchPattern">ファイル名に使用する検索文字列</param>
        /// <param name="searchSubfolders">サブフォルダを再帰処理対象とするか、true:対象とする、false:しない</param>
        /// <returns>ファイルリスト</returns>
        public static List<string> FindFile(string dir, string searchPattern = "*", bool searchSubfolders = false)
        {
            var ret = new List<string>();
            var queue = new Queue<string>();
            // Directories are visited breadth-first through this queue. Files of the start
            // directory come first, then those of its children, then those of its grandchildren.
            queue.Enqueue(dir);

            while (queue.Count != 0)
            {
                var currentDir = queue.Dequeue();

                // ディレクトリ配下のファイルを列挙
                try
                {
                    // A directory whose files cannot be listed adds nothing, but its
                    // subdirectories are still attempted below.
                    var files = Directory.GetFiles(currentDir, searchPattern, SearchOption.TopDirectoryOnly);
                    ret.AddRange(files);
                }
                catch (Exception)
                {
                }

                if (searchSubfolders)
                {
                    // サブディレクトリを処理対象とする場合には、処理対象キューに追加
                    try
                    {
                        // Only reached when searchSubfolders is true; otherwise the loop ends
                        // after the start directory.
                        var directories = Directory.GetDirectories(currentDir, "*.*", SearchOption.TopDirectoryOnly);
                        foreach (var directory in directories)
                        {
                            queue.Enqueue(directory);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return ret;
        }
    }
}
