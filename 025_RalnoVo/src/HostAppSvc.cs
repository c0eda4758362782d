/*
 * Supplies Teigha with fixed host application details and resolves the files a drawing refers to.
 * FindFile maps each file hint to one search. Embedded images are looked for next to the drawing.
 * Shape fonts are looked for in a Fonts folder beside the application, with a fallback font.
 * TrueType, other font and font map files are looked for in the Windows Fonts folder. An
 * unresolved request, or any hint not listed, returns an empty string.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Teigha.DatabaseServices;

namespace RalnoVo
{
    class HostAppSvc : HostApplicationServices
    {
        public override string Program
        {
            get
            {
                return "DARE for Jw_cad DWG Viewer";
            }
        }

        public override string CompanyName
        {
            get
            {
                return "System Normevex Co.,Ltd.";
            }
        }

        public override string VersionString
        {
            get
            {
                return "1.0";
            }
        }

        public override int ReleaseMajorVersion
        {
            get
            {
                return 1;
            }
        }

        public override int ReleaseMinorVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// フォント、画像などのファイルのパス解決を行います。
        /// </summary>
        /// <param name="fileName">見つけたいファイル名</param>
        /// <param name="database">ファイルを見つけたいデータベース。ファイル名がフル パスの場合は使いません。</param>
        /// <param name="hint">ファイル名を解決するヒント</param>
        /// <returns>ファイルフルパス</returns>
        public override string FindFile(string fileName, Database database, FindFileHint hint)
        {
            string path;
            switch (hint)
            {
                case FindFileHint.EmbeddedImageFile:
                    // 画像ファイルのパスを図面のフォルダを基準に解決する
                    path = fileName;
                    // Relative image paths are resolved against the folder holding the drawing
                    // file; rooted paths are checked as given.
                    if (!Path.IsPathRooted(path))
                    {
                        path = FileUtil.GetAbsolutePath(Path.GetDirectoryName(database.Filename), path);
                    }
                    if (File.Exists(path))
                    {
                        return path;
                    }
                    break;

                case FindFileHint.CompiledShapeFile:
                    // SHXファイルのパスを解決する
                    path = fileName;
                    // The .shx suffix is added when missing, comparing case-insensitively, so
                    // "txt" becomes "txt.shx" while "txt.SHX" is kept as is.
                    if (!fileName.EndsWith(".shx", StringComparison.OrdinalIgnoreCase))
                    {
                        path = fileName + ".shx";
                    }
                    var fontDir = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Fonts");
                    var tmp = Path.Combine(fontDir, path);
                    if (File.Exists(tmp))
                    {
                        return tmp;
                    }
                    // SHXにない場合はextfontを使います。
                    tmp = Path.Combine(fontDir, "extfont.shx");
                    // Any shape font not found falls back to extfont.shx in the same folder, if
                    // that file exists.
                    if (File.Exists(tmp))
                    {
                        return tmp;
                    }
                    break;

                case FindFileHint.TrueTypeFontFile:
                    // TrueTypeフォントファイルのパスを解決する
                    path = fileName;
                    if (!fileName.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase))
                    {
                        path = fileName + ".ttf";
                    }
                    // The Windows folder is taken from the SystemRoot environment variable, and
                    // the name gets .ttf appended when missing.
                    var fontDirectory = new DirectoryInfo(Path.Combine(Environment.GetEnvironmentVariable("SystemRoot"), "Fonts"));
                    var ttf = Path.Combine(fontDirectory.FullName, path);
                    if (File.Exists(ttf))
                    {
                        return ttf;
                    }
                    break;

                case FindFileHint.FontFile:
                    // フォントファイルのパスを解決する
                    var fontDir2 = new DirectoryInfo(
                        Path.Combine(Environment.GetEnvironmentVariable("SystemRoot"), "Fonts"));
                    // Plain font files are looked up by the exact name given; no extension is
                    // added.
                    var font = Path.Combine(fontDir2.FullName, fileName);
                    if (File.Exists(font))
                    {
                        return font;
                    }
                    break;

                case FindFileHint.FontMapFile:
                    // フォントマップファイルのパス解決を行う
                    path = fileName;
                    // The .fmp suffix is appended when missing, then the name is looked up in the
                    // Windows Fonts folder.
                    if (!fileName.EndsWith(".fmp", StringComparison.OrdinalIgnoreCase))
                    {
                        path = fileName + ".fmp";
                    }
                    var fontDir3 = new DirectoryInfo(
                        Path.Combine(Environment.GetEnvironmentVariable("SystemRoot"), "Fonts"));
                    var fontMapPath = Path.Combine(fontDir3.FullName, path);
                    if (File.Exists(fontMapPath))
                    {
                        return fontMapPath;
                    }
                    break;
            }

            // An empty string tells Teigha that the file was not found.
            return "";
        }
    }
}
