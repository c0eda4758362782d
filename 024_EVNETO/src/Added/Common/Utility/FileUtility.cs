using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EVNETO.Common.EVNETOApp;

namespace EVNETO.Common.Utility
{
    /// <summary>
    /// File work for projects: finding a project's work DB, copying and removing folders, backups,
    /// profile files, and moves or deletes of several files or folders that either all happen or,
    /// when one fails, are all undone (each item is first moved to a holding folder).
    /// </summary>
    public static class FileUtility
    {
        /// <summary>Pattern of a project's work DB file.</summary>
        public const string WorkDbPattern = "EVNETO_*.sqlite3";

        /// <summary>
        /// The work DB of the project the path lies in: the folder itself and its parents are
        /// searched, nearest first. "" when there is none.
        /// </summary>
        public static string SearchWorkDbPath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }
            var dir = Directory.Exists(path) ? new DirectoryInfo(path) : new FileInfo(path).Directory;
            while (dir != null && dir.Exists)
            {
                var found = dir.GetFiles(WorkDbPattern, SearchOption.TopDirectoryOnly).OrderBy(f => f.Name).FirstOrDefault();
                if (found != null)
                {
                    return found.FullName;
                }
                dir = dir.Parent;
            }
            return string.Empty;
        }

        /// <summary>The file of a settings profile.</summary>
        public static string ProfilePath(string profileName)
        {
            return Path.Combine(AppConstants.Paths.Profile, profileName + AppConstants.Paths.ProfileExt);
        }

        /// <summary>
        /// Copies the file beside itself with the suffix before the extension (or a time stamp when
        /// no suffix is given). With overwrite false an existing backup is kept and false returned.
        /// </summary>
        public static bool CreateBackupFile(string path, bool overwrite, string suffix = null)
        {
            if (!File.Exists(path))
            {
                return false;
            }
            var backup = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path)
                + (suffix ?? DateTime.Now.ToString("_yyyyMMddHHmmss")) + Path.GetExtension(path));
            if (File.Exists(backup) && !overwrite)
            {
                return false;
            }
            File.Copy(path, backup, true);
            return true;
        }

        /// <summary>Copies the folder with everything in it; false (and nothing left) on failure.</summary>
        public static bool CopyDirectory(string source, string destination)
        {
            try
            {
                CopyTree(new DirectoryInfo(source), destination);
                return true;
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
                DeleteFolderQuietly(destination, true);
                return false;
            }
        }

        private static void CopyTree(DirectoryInfo source, string destination)
        {
            Directory.CreateDirectory(destination);
            foreach (var file in source.GetFiles())
            {
                file.CopyTo(Path.Combine(destination, file.Name), false);
            }
            foreach (var sub in source.GetDirectories())
            {
                CopyTree(sub, Path.Combine(destination, sub.Name));
            }
        }

        /// <summary>Deletes the folder (with its content when recursive); failures are only logged.</summary>
        public static void DeleteFolderQuietly(string folder, bool recursive)
        {
            try
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, recursive);
                }
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Warn(ex);
            }
        }

        /// <summary>True when none of the files' names is taken in the destination folder.</summary>
        public static bool CanMoveFiles(IEnumerable<string> files, string destination)
        {
            return files.All(f => !File.Exists(Path.Combine(destination, Path.GetFileName(f))));
        }

        /// <summary>True when none of the folders' names is taken in the destination folder.</summary>
        public static bool CanMoveFolders(IEnumerable<string> folders, string destination)
        {
            return folders.All(f => !Directory.Exists(Path.Combine(destination, Path.GetFileName(f.TrimEnd(Path.DirectorySeparatorChar, '\\')))));
        }

        /// <summary>
        /// Moves the files into the destination folder, giving each the new name when names are
        /// given. On a failure every file moved so far goes back.
        /// </summary>
        public static void MoveFilesAtomically(IEnumerable<string> files, string destination, string holdingPath, IEnumerable<string> newNames = null)
        {
            var names = newNames?.ToList();
            var list = files.ToList();
            Transfer(list, i => Path.Combine(destination, names != null && i < names.Count ? names[i] : Path.GetFileName(list[i])), false, holdingPath);
        }

        public static void MoveFoldersAtomically(IEnumerable<string> folders, string destination, string holdingPath)
        {
            var list = folders.ToList();
            Transfer(list, i => Path.Combine(destination, Path.GetFileName(list[i].TrimEnd(Path.DirectorySeparatorChar, '\\'))), true, holdingPath);
        }

        /// <summary>Deletes the files; when one cannot be removed, none is.</summary>
        public static void DeleteFilesAtomically(IEnumerable<string> files, string holdingPath)
        {
            Transfer(files.ToList(), null, false, holdingPath);
        }

        public static void DeleteFoldersAtomically(IEnumerable<string> folders, string holdingPath)
        {
            Transfer(folders.ToList(), null, true, holdingPath);
        }

        /// <summary>
        /// Moves every item to a holding folder first; then either to its target (a move) or
        /// away (a delete). Any failure puts every held item back and rethrows.
        /// </summary>
        private static void Transfer(List<string> items, Func<int, string> target, bool folders, string holdingPath)
        {
            var hold = Path.Combine(holdingPath, "EVNETO_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(hold);
            var held = new List<Tuple<string, string>>();
            try
            {
                for (int i = 0; i < items.Count; i++)
                {
                    var temp = Path.Combine(hold, i.ToString());
                    if (folders) Directory.Move(items[i], temp); else File.Move(items[i], temp);
                    held.Add(Tuple.Create(items[i], temp));
                }
                if (target != null)
                {
                    for (int i = 0; i < held.Count; i++)
                    {
                        if (folders) Directory.Move(held[i].Item2, target(i)); else File.Move(held[i].Item2, target(i));
                        held[i] = Tuple.Create(held[i].Item1, target(i));
                    }
                }
                DeleteFolderQuietly(hold, true);
            }
            catch
            {
                foreach (var h in held)
                {
                    try
                    {
                        if (folders) Directory.Move(h.Item2, h.Item1); else File.Move(h.Item2, h.Item1);
                    }
                    catch (Exception ex)
                    {
                        SystemManager.Instance.LOGGER.Error(ex);
                    }
                }
                DeleteFolderQuietly(hold, true);
                throw;
            }
        }
    }
}
