namespace RalnoVo
{
    /// <summary>
    /// Describes one route: the extension pair it serves, the executable file name looked up next
    /// to the application, and the command line pattern for it.
    /// </summary>
    internal class ConverterProcessDefinition
    {
        /// <summary>
        /// 変換前拡張子
        /// </summary>
        public string OriginalExtension { get; private set; }
        /// <summary>
        /// 変換先拡張子
        /// </summary>
        public string ConvertedExtension { get; private set; }
        /// <summary>
        /// 変換プログラム名
        /// </summary>
        public string ExecutableName { get; private set; }
        /// <summary>
        /// 変換コマンド書式
        /// </summary>
        public string CommandFormat { get; private set; }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="orgExt">変換前拡張子</param>
        /// <param name="cvtExt">変換後拡張子</param>
        /// <param name="execName">変換プログラム名</param>
        /// <param name="cmdFmt">変換コマンド書式</param>
        public ConverterProcessDefinition(string orgExt, string cvtExt, string execName, string cmdFmt)
        {
            this.OriginalExtension = orgExt;
            this.ConvertedExtension = cvtExt;
            this.ExecutableName = execName;
            // CommandFormat is passed to string.Format, so any literal braces in it must be
            // doubled.
            this.CommandFormat = cmdFmt;
        }
    }
}
