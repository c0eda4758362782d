using System.Runtime.Serialization;

namespace Monitor.ApiClient
{
    /// <summary>
    /// 利用ログ作成APIリクエストダイジェスト
    /// </summary>
    [DataContract]
    public class PostUsageLogRequestBody
    {
        /// <summary>
        /// ウォッチャーID
        /// </summary>
        [DataMember] public string watcherId = "";

        /// <summary>
        /// クライアントID
        /// </summary>
        [DataMember] public string clientId = "";

        /// <summary>
        /// クライアント名
        /// </summary>
        [DataMember] public string clientName = "";

        /// <summary>
        /// 対象ID
        /// </summary>
        [DataMember] public string subjectId = "";

        /// <summary>
        /// 対象名
        /// </summary>
        [DataMember] public string subjectName = "";

        /// <summary>
        /// 開始日時
        /// </summary>
        [DataMember] public string startAt = "";
    }
}
