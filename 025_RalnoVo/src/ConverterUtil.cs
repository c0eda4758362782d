using System;
using System.IO;

namespace RalnoVo
{
    public static class ConverterUtil
    {
        /// <summary>
        /// 変換元を一時フォルダへ英数字だけの名前(時刻)でコピーし、そのパスを返す。
        /// 変換ツールが扱えないファイル名を避けるため。コピーできなければ空文字。
        /// </summary>
        public static string PrepareWorkingFile(string path)
        {
            // The name is the local time down to six fractional second digits plus the source
            // extension. Two calls in the same instant collide, and Copy does not overwrite.
            var workingFile = Path.Combine(Path.GetTempPath(), string.Format("{0:yyyyMMddHHmmssffffff}{1}", DateTime.Now, Path.GetExtension(path)));
            try
            {
                File.Copy(path, workingFile);
                return workingFile;
            }
            catch
            {
            }
            // Any failure gives an empty string, which callers have to check for.
            return string.Empty;
        }
    }
}
