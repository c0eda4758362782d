using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalnoVo.ConverterConfig;

namespace RalnoVo
{
    /// <summary>
    /// アプリケーション共通の名前、パス、メッセージ表示
    /// </summary>
    public static class Common
    {
        public const string AppName = "IJConverter";

        /// <summary>
        /// Used as the caption of every message box and in window titles.
        /// </summary>
        public static string DisplayName => AppName;

        public static Icon AppIcon => SystemIcons.Application;

        /// <summary>
        /// アプリケーション設定(INI)のパス
        /// </summary>
        public static string IniFilePath => Path.Combine(CommonConfig.AppDataPath, AppName + ".ini");

        /// <summary>
        /// JWW変換に使うテンプレートのパス
        /// </summary>
        public static string JwwTemplateFilePath => Path.Combine(CommonConfig.AppDataPath, "jwcad7.jww");

        /// <summary>
        /// All message helpers return the button pressed. This one can only return OK, and
        /// ShowYesNoMessage returns Yes or No.
        /// </summary>
        public static DialogResult ShowErrorMessage(string message)
        {
            return MessageBox.Show(message, DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowWarningMessage(string message)
        {
            return MessageBox.Show(message, DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowInformationMessage(string message)
        {
            return MessageBox.Show(message, DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowYesNoMessage(string message)
        {
            return MessageBox.Show(message, DisplayName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// 保存ダイアログに出すファイル名。ファイル名に使えない文字は'_'に置き換え、空ならnull。
        /// </summary>
        public static string GetFileName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            var invalid = Path.GetInvalidFileNameChars();
            // Each invalid character is replaced one for one, so the length is kept, e.g. "A/B:C"
            // becomes "A_B_C".
            return new string(name.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
        }

        public static void ShowAppVersion()
        {
            // ProductVersion comes from the executable's assembly information.
            MessageBox.Show($"{DisplayName}\r\nVersion {Application.ProductVersion}", DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 実行ファイルの隣の Help\index.html を開く
        /// </summary>
        public static void NavigateToHelp()
        {
            var help = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Help", "index.html");
            // The same warning appears when the file exists but could not be opened. The existence
            // check runs first, so opening is never tried for a missing file.
            if (!File.Exists(help) || !FileUtil.OpenWithAsscoatedExecutable(help))
            {
                ShowWarningMessage("ヘルプが見つかりません。");
            }
        }

        public static void ShowConfigForm()
        {
            // A form shown with ShowDialog is not disposed when it closes, hence the using.
            using (var form = new ConfigForm())
            {
                form.ShowDialog();
            }
        }
    }
}
