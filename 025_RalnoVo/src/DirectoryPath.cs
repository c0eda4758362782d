using System;
using System.IO;

namespace RalnoVo
{
    /// <summary>
    /// 変換データのフォルダ。起動時に実行ファイルの隣の DataCache がここへコピーされる。
    /// </summary>
    public static class DirectoryPath
    {
        /// <summary>
        /// Computed on each access as the roaming AppData folder plus the app name.
        /// </summary>
        public static string DConverterData => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Common.AppName);
    }
}
