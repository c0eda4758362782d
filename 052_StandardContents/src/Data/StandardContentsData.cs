using StandardContents.Data.ShapedSteel;
using StandardContents.SQLite;

namespace StandardContents.Data
{
    /// <summary>
    /// 形状毎のデーター保持クラス
    /// </summary>
    public class StandardContentsData
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Standards
        /// </summary>
        public string Standards { get; set; } = string.Empty;

        /// <summary>
        /// StandardsName
        /// </summary>
        public string StandardsName { get; set; } = string.Empty;
    }

    /// <summary>
    /// Partsでの製図規格項目データーのリスト
    /// </summary>
    public class StandardContentsDataList
    {
        /// <summary>
        /// Partsでの製図規格の項目種類
        /// </summary>
        protected StandardContentsType _Type;

        /// 製図規格の項目種類取得
        public StandardContentsType Type { get { return _Type; } }
    }
}
