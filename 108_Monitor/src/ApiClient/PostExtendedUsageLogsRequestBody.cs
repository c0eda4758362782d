using System.Runtime.Serialization;

namespace Monitor.ApiClient
{
    /// <summary>
    /// 利用ログ作成API（拡張）リクエストダイジェスト
    /// </summary>
    [DataContract]
    public class PostExtendedUsageLogsRequestBody
    {
        /// <summary>
        /// ウォッチャーID
        /// </summary>
        [DataMember] public string watcherId = "";

        /// <summary>
        /// 開始日時
        /// </summary>
        [DataMember] public string startAt = "";
        
    }
}
