using System.Runtime.Serialization;

namespace Monitor.ApiClient
{
    /// <summary>
    /// 利用ログ更新APIリクエストダイジェスト
    /// </summary>
    [DataContract]
    public class PatchUsageLogRequestBody
    {
        /// <summary>
        /// 終了日時
        /// </summary>
        [DataMember] public string endAt = "";
    }
}
