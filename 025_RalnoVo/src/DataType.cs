namespace RalnoVo
{
    /// <summary>
    /// 列挙型に対応するラベル、ファイルバージョン、フィルタを保持するクラス
    /// </summary>
    class DataType
    {
        /// <summary>
        /// 列挙型に対応するラベル
        /// </summary>
        public string Label { get; private set; }

        /// <summary>
        /// ファイルバージョン
        /// </summary>
        public string FileVersion { get; private set; }

        /// <summary>
        /// フィルタ
        /// </summary>
        public string Filter { get; private set; }

        /// <summary>
        /// インスタンスの生成
        /// </summary>
        public DataType(string extension, string fileVersion, string filter)
        {
            // Label receives the extension argument, and ConverterForm shows it as the format name
            // in its progress message, e.g. "DXF (R12)".
            this.Label = extension;
            this.FileVersion = fileVersion;
            this.Filter = filter;
        }
    }
}
