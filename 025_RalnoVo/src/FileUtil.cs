/*
 * Static file helpers used around the converter: CAD and image type checks, a JWW template copy,
 * recursive directory copy and delete, path building, and opening a file with its associated
 * program. The type checks share one pattern: they can require the file to exist, take the
 * extension after its dot, and pass it to an extension-test helper. FindAssociatedExecutable calls
 * the shell's AssocQueryString twice, first for the size and then for the text.
 * OpenWithAsscoatedExecutable uses it to choose between a plain shell open and a script handed to
 * the associated program. Most errors are swallowed and reported as false or an empty string.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32;
using RalnoVo.Properties;

namespace RalnoVo
{
    /// <summary>
    /// ファイル関連のユーティリティクラスです。
    /// </summary>
    public static class FileUtil
    {
        /// <summary>
        /// ファイルを開くためのアプリケーションフルパスを取得します。
        /// </summary>
        [DllImport(@"Shlwapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint AssocQueryString([In] AssocF flags, [In] AssocStr str, [In] string pszAssoc, [In] string pszExtra, [Out] StringBuilder pszOut, [In][Out] ref uint pcchOut);

        #region Enum

        /// <summary>
        /// Bit flags passed to AssocQueryString. Init_ByExeName and Open_ByExeName share 0x2, and
        /// Init_IgnoreUnknown is the only flag used here.
        /// </summary>
        [Flags]
        private enum AssocF
        {
            None = 0x00000000,
            Init_NoRemapCLSID = 0x00000001,
            Init_ByExeName = 0x00000002,
            Open_ByExeName = 0x00000002,
            Init_DefaultToStar = 0x00000004,
            Init_DefaultToFolder = 0x00000008,
            NoUserSettings = 0x00000010,
            NoTruncate = 0x00000020,
            Verify = 0x00000040,
            RemapRunDll = 0x00000080,
            NoFixUps = 0x00000100,
            IgnoreBaseClass = 0x00000200,
            Init_IgnoreUnknown = 0x00000400,
            Init_FixedProgId = 0x00000800,
            IsProtocol = 0x00001000,
            InitForFile = 0x00002000
        }

        /// <summary>
        /// Values start at 1, so Executable is 2; FindAssociatedExecutable asks only for
        /// Executable.
        /// </summary>
        private enum AssocStr
        {
            Command = 1,
            Executable,
            FriendlyDocName,
            FriendlyAppName,
            NoOpen,
            ShellNewValue,
            DDECommand,
            DDEIfExec,
            DDEApplication,
            DDETopic,
            InfoTip,
            QuickTip,
            TileInfo,
            ContentType,
            DefaultIcon,
            ShellExtension,
            DropTarget,
            DelegateExecute,
            SupportedUriProtocols,
            Max
        }

        #endregion Enum

        /// <summary>
        /// CAD/画像ファイルかどうかを判定します。
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="checkExistence">ファイルの存在チェックを行うかどうか</param>
        /// <returns>ファイルが存在する場合はtrue</returns>
        public static bool IsViewableFile(string filePath, bool checkExistence = true)
        {
            // Short-circuits: the image test runs only when none of the three CAD tests match.
            return IsCadFile(filePath, checkExistence) || IsImageFile(filePath, checkExistence);
        }

        /// <summary>
        /// ファイルがCADファイルかどうかを判定します。
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="checkExistence">ファイルの存在チェックを行うかどうか</param>
        /// <returns>ファイルが存在する場合はtrue</returns>
        public static bool IsCadFile(string filePath, bool checkExistence = true)
        {
            return IsDwgFile(filePath, checkExistence)
                || IsJwwFile(filePath, checkExistence)
                || IsSxfFile(filePath, checkExistence);
        }

        /// <summary>
        /// ファイルがイメージファイルかどうかを判定します。
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="checkExistence">ファイルの存在チェックを行うかどうか</param>
        /// <returns>ファイルが存在する場合はtrue</returns>
        public static bool IsImageFile(string filePath, bool checkExistence = true)
        {
            // When checkExistence is false only the name is inspected, so a path to a file that
            // does not exist can still return true.
            if (checkExistence)
            {
                if (!File.Exists(filePath))
                {
                    return false;
                }
            }
            var extName = Path.GetExtension(filePath);
            if (extName.IsEmpty())
            {
                return false;
            }
            // Path.GetExtension keeps the leading dot, as in ".png", so the substring leaves "png"
            // with its case unchanged.
            extName = extName.Substring(extName.LastIndexOf(".") + 1);
            return extName.IsImage();
        }

        /// <summary>
        /// DWGファイルかどうかを判定します。
        /// </summary>
        /// <param name="dwgFilePath">ファイルパス</param>
        /// <param name="checkExistence">ファイルの存在チェックを行うかどうか</param>
        /// <returns>ファイルが存在する場合はtrue</returns>
        public static bool IsDwgFile(string dwgFilePath, bool checkExistence = true)
        {
            // Same steps as IsImageFile, ending with the DWG extension test; the JWW and SXF
            // checks below follow it line for line.
            if (checkExistence)
            {
                if (!File.Exists(dwgFilePath))
                {
                    return false;
                }
            }
            var extName = Path.GetExtension(dwgFilePath);
            if (extName.IsEmpty())
            {
                return false;
            }
            extName = extName.Substring(extName.LastIndexOf(".") + 1);
            return extName.IsDwg();
        }

        /// <summary>
        /// JWWファイルかどうかを判定します。
        /// </summary>
        /// <param name="dwgFilePath">ファイルパス</param>
        /// <param name="checkExistence">ファイルの存在チェックを行うかどうか</param>
        /// <returns>ファイルが存在する場合はtrue</returns>
        public static bool IsJwwFile(string dwgFilePath, bool checkExistence = true)
        {
            if (checkExistence)
            {
                if (!File.Exists(dwgFilePath))
                {
                    return false;
                }
            }
            var extName = Path.GetExtension(dwgFilePath);
            if (extName.IsEmpty())
            {
                return false;
            }
            extName = extName.Substring(extName.LastIndexOf(".") + 1);
            return extName.IsJww();
        }

        /// <summary>
        /// SXFファイルかどうかを判定します。
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="checkExistence">ファイルの存在チェックを行うかどうか</param>
        /// <returns>ファイルが存在する場合はtrue</returns>
        public static bool IsSxfFile(string filePath, bool checkExistence = true)
        {
            if (checkExistence)
            {
                if (!File.Exists(filePath))
                {
                    return false;
                }
            }
            var extName = Path.GetExtension(filePath);
            if (extName.IsEmpty())
            {
                return false;
            }
            extName = extName.Substring(extName.LastIndexOf(".") + 1);
            return extName.IsSxf();
        }

        /// <summary>
        /// テンプレートJWWファイルを準備します。
        /// </summary>
        /// <returns></returns>
        public static string PrepareJwwTemplate()
        {
            // The copy goes to the temp folder, named with the current time to six
            // fractional-second digits and a .jww extension.
            var jwwTempFile = Path.Combine(Path.GetTempPath(), string.Format("{0:yyyyMMddHHmmssffffff}.jww", DateTime.Now));
            try
            {
                // File.Copy does not overwrite, so an existing name, a missing template or any
                // other error leads to the empty return below; callers must test for an empty
                // string.
                File.Copy(Common.JwwTemplateFilePath, jwwTempFile);
                return jwwTempFile;
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// ディレクトリを再帰的にコピーします。
        /// </summary>
        /// <param name="srcDirPath"></param>
        /// <param name="dstDirPath"></param>
        /// <param name="overwrite"></param>
        public static void CopyDirectory(string srcDirPath, string dstDirPath, bool overwrite = false)
        {
            var srcDir = new DirectoryInfo(srcDirPath);
            var dstDir = new DirectoryInfo(dstDirPath);

            // A missing source copies nothing and reports nothing.
            if (!srcDir.Exists)
            {
                return;
            }

            //コピー先のディレクトリがなければ作成する
            if (!dstDir.Exists)
            {
                dstDir.Create();
                // Attributes are copied only when the destination is newly created; a destination
                // that already exists keeps its own.
                dstDir.Attributes = srcDir.Attributes;
            }

            //ファイルのコピー
            foreach (var fileInfo in srcDir.GetFiles())
            {
                try
                {
                    // With overwrite false, an existing target file throws and the empty catch
                    // skips it, as it does any other error for a single file.
                    fileInfo.CopyTo(Path.Combine(dstDir.FullName, fileInfo.Name), overwrite);
                }
                catch
                {
                }
            }

            //ディレクトリのコピー（再帰を使用）
            foreach (var directoryInfo in srcDir.GetDirectories())
            {
                // Recurses into every subdirectory; errors from listing or creating directories
                // are not caught and propagate to the caller.
                CopyDirectory(directoryInfo.FullName, Path.Combine(dstDir.FullName, directoryInfo.Name), overwrite);
            }
        }

        /// <summary>
        /// ディレクトリを削除します。
        /// </summary>
        /// <param name="dirPath">ディレクトリパス</param>
        public static void CleanupDirectory(string dirPath)
        {
            if (string.IsNullOrEmpty(dirPath) || !Directory.Exists(dirPath))
            {
                return;
            }

            try
            {
                // Deletes recursively; a locked file or an access error can leave the directory
                // wholly or partly in place, with nothing reported.
                Directory.Delete(dirPath, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// JwwConverterがインストールされているディレクトリを取得します。
        /// </summary>
        /// <param name="defaultPath">レジストリから取得できない場合に使用するパス</param>
        /// <returns>JwwConverterがインストールされているディレクトリ</returns>
        public static string GetInstalledDirectory(string defaultPath)
        {
            // Registry.GetValue returns null only when the key is missing; when the key exists
            // without the value, the third argument is returned, so defaultPath is used only in
            // the missing-key case. A value that is not a string makes the cast below throw.
            var installDir = Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\DAREJw", "InstallFolder", @"C:\JWW\DAREJw");
            if (installDir != null)
            {
                return (string)installDir;
            }
            return defaultPath;
        }

        /// <summary>
        /// ファイルを関連づけられた実行ファイルで開きます。
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <returns>開くことができればtrue</returns>
        public static bool OpenWithAsscoatedExecutable(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return false;
            }

            try
            {
                // isNewInstance stays true unless the file is a CAD file whose associated
                // executable is named gcad and no process of that name is running.
                var isNewInstance = true;
                var execPath = string.Empty;
                if (IsCadFile(filePath))
                {
                    execPath = FindAssociatedExecutable(Path.GetExtension(filePath));
                    if (!execPath.IsEmpty())
                    {
                        var execName = Path.GetFileNameWithoutExtension(execPath);
                        if (execName == "gcad")
                        {
                            isNewInstance = Process.GetProcessesByName(execName).Length != 0;
                        }
                    }
                }

                if (isNewInstance)
                {
                    // Passing a document path opens it through its shell association.
                    Process.Start(filePath);
                    return true;
                }

                // Otherwise a one-line OPEN script with the quoted path is written, in Shift_JIS,
                // to a GUID-named .scr file, and the associated program is started with /b and
                // that script. GetTempPath ends with a separator, so plain concatenation forms the
                // path.
                var scriptPath = Path.GetTempPath() + Guid.NewGuid().ToString() + ".scr";
                File.AppendAllText(scriptPath, "OPEN \"" + filePath + "\"" + Environment.NewLine, Encoding.GetEncoding("Shift_JIS"));

                Process.Start(new ProcessStartInfo(execPath, " /b \"" + scriptPath + "\""));
                return true;
            }
            catch
            {
                // Any exception on the way, whether from the lookup, the script write or the
                // launch, yields false.
                return false;
            }
        }

        /// <summary>
        /// パスを結合して絶対パスを取得します。
        /// </summary>
        /// <param name="basePath">ベースとなるパス</param>
        /// <param name="relativePath">ベースからの相対パス</param>
        /// <returns>絶対パス</returns>
        public static string GetAbsolutePath(string basePath, string relativePath)
        {
            // Path.Combine returns relativePath alone when it is rooted, and FullName resolves
            // ".." segments: base C:\a\b with ..\c.png gives C:\a\c.png.
            return new FileInfo(Path.Combine(basePath, relativePath)).FullName;
        }

        /// <summary>
        /// 指定したディレクトリ内の存在しないファイル名を作成します。
        /// </summary>
        /// <param name="baseFilePath">ベースにするファイルパス</param>
        /// <returns>存在しないファイル名</returns>
        public static string CreateTempFileName(string baseFilePath)
        {
            var dirPath = Path.GetDirectoryName(baseFilePath);
            var baseName = Path.GetFileNameWithoutExtension(baseFilePath);

            // Counting starts at 1: for D:\x\plan.dwg the first candidate is D:\x\plan_1.tmp, then
            // plan_2.tmp and so on. Only the name is returned; no file is created.
            var fileIndex = 1;
            var path = Path.Combine(dirPath, string.Format("{0}_{1}.tmp", baseName, fileIndex));
            while (File.Exists(path))
            {
                fileIndex++;
                path = Path.Combine(dirPath, string.Format("{0}_{1}.tmp", baseName, fileIndex));
            }

            return path;
        }

        /// <summary>
        /// 関連付けられた実行ファイル名を取得します。
        /// </summary>
        /// <param name="extName">拡張子 (例：".txt")</param>
        /// <returns>フルパスの実行ファイル名</returns>
        public static string FindAssociatedExecutable(string extName)
        {
            uint size = 0;
            // The first call passes a null buffer, so size receives the needed length in
            // characters, including the terminating null; zero is treated as no association.
            AssocQueryString(AssocF.Init_IgnoreUnknown, AssocStr.Executable, extName, null, null, ref size);
            if (size == 0)
            {
                return string.Empty;
            }

            var path = new StringBuilder((int)size);
            // The second call fills a buffer of exactly that capacity.
            AssocQueryString(AssocF.Init_IgnoreUnknown, AssocStr.Executable, extName, null, path, ref size);

            return path.ToString();
        }
    }
}
