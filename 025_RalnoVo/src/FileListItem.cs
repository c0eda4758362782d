using System.IO;

namespace RalnoVo
{
    /// <summary>
    /// ファイル一覧の1行: パス、名前、サイズ、注意
    /// </summary>
    public class FileListItem
    {
        public string FilePath { get; private set; }
        public string FileName { get; private set; }
        public string Size { get; private set; }
        public string Alert { get; private set; }

        public FileListItem(string filePath)
        {
            FilePath = filePath;
            FileName = Path.GetFileName(filePath);
            // Read once here, so the values do not follow later changes. A missing file gives an
            // empty Size and Alert.
            var info = new FileInfo(filePath);
            // Rounded up to whole KB: 0 bytes gives 0 KB, 1 and 1024 give 1 KB, and 1025 gives 2
            // KB.
            Size = info.Exists ? $"{(info.Length + 1023) / 1024:N0} KB" : string.Empty;
            // 読み取り専用の図面はレイアウト変換の対象にならない
            Alert = info.Exists && info.IsReadOnly ? "読み取り専用" : string.Empty;
        }
    }
}
