// Stand-in for Brimeto.DiskIO.SearchPath of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Reflection;

namespace Brimeto.DiskIO
{
    /// <summary>The host's folders and product facts.</summary>
    public static class SearchPath
    {
        /// <summary>The host's version: the stand-in's assembly version.</summary>
        /// <summary>The user's local application-data folder of the host.</summary>
        public static string LocalUserAppDataPath => System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Brimeto");

        /// <summary>The folder the host runs from (a setting; the program's folder by default).</summary>
        public static string ApplicationBasePath { get; set; } = System.AppDomain.CurrentDomain.BaseDirectory;
        public static string GetApplicationBasePath() => ApplicationBasePath;

        /// <summary>A file of this name in the host's folders (the folder it runs from, then the user's application-data
        /// folder); null when neither holds it.</summary>
        public static string FindFile(string fileName)
        {
            foreach (var folder in new[] { ApplicationBasePath, LocalUserAppDataPath })
            {
                var path = System.IO.Path.Combine(folder, fileName);
                if (System.IO.File.Exists(path)) return path;
            }
            return null;
        }

        /// <summary>The folder of the user's import scripts (a setting).</summary>
        public static string PythonImportScriptFilePath { get; set; } = System.IO.Path.Combine(LocalUserAppDataPath, "ImportScripts");

        /// <summary>The folder where the host keeps the user's project data.</summary>
        public static string DefaultProjectDataPath => System.IO.Path.Combine(LocalUserAppDataPath, "ProjectData");

        public static string GetProductVersion() => typeof(SearchPath).Assembly.GetName().Version.ToString();

        /// <summary>A data file's path in the form the host compares paths: full and, when asked, with the user's
        /// application-data folder written as a placeholder so the same file matches on another machine.</summary>
        public static string ModifyDataFilePath(string path, bool toPlaceholder)
        {
            var full = System.IO.Path.GetFullPath(path);
            const string placeholder = "%LOCALAPPDATA%";
            if (toPlaceholder && full.StartsWith(LocalUserAppDataPath, System.StringComparison.OrdinalIgnoreCase))
                return placeholder + full.Substring(LocalUserAppDataPath.Length);
            if (!toPlaceholder && path.StartsWith(placeholder, System.StringComparison.Ordinal))
                return LocalUserAppDataPath + path.Substring(placeholder.Length);
            return full;
        }

        /// <summary>The data folder of a project that keeps its data beside its file: the file's folder and name without extension.</summary>
        public static string BuildProjectDataFolderPath(string projectPath)
            => System.IO.Path.Combine(System.IO.Path.GetDirectoryName(projectPath), System.IO.Path.GetFileNameWithoutExtension(projectPath));

        /// <summary>The folder the open project keeps its data in (a setting; the default project data folder).</summary>
        public static string ProjectDataFolder { get; set; } = DefaultProjectDataPath;

        /// <summary>The user's roaming application-data folder of the host, where per-user settings files are kept.</summary>
        public static string UserAppDataPath => System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Brimeto");


        /// <summary>The folder files made for the project (downloaded or created, e.g. orthophotos) are kept in before import.</summary>
        public static string DownloadedFileArchiveAppDataPath => System.IO.Path.Combine(LocalUserAppDataPath, "DownloadedFiles");

        /// <summary>The folder exports go to where the file name gives none.</summary>
        public static string ExportAppDataPath { get; set; } = System.IO.Path.Combine(LocalUserAppDataPath, "Export");

        /// <summary>The folder reports keep their intermediate files in (a setting).</summary>
        public static string IntermediateReportFilePath { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Brimeto", "Reports");
    }
}
