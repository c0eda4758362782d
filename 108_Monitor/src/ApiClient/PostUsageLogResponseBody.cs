using Newtonsoft.Json;

namespace Monitor.ApiClient
{
    /// <summary>
    /// 利用ログ作成APIレスポンスダイジェスト
    /// </summary>
    class PostUsageLogResponseBody
    {
        /// <summary>
        /// 作成した利用ログ
        /// </summary>
        [JsonProperty("usageLog")] public UsageLog UsageLog = new UsageLog();
    }

    /// <summary>
    /// 利用ログ作成API（拡張）レスポンスダイジェスト
    /// </summary>
    class PostExtendedUsageLogsResponseBody
    {
        /// <summary>
        /// 作成した利用ログ集合
        /// </summary>
        [JsonProperty("usageLogSet")] public UsageLogSet UsageLogSet = new UsageLogSet();
    }

    /// <summary>
    /// 利用ログ作成APIレスポンスダイジェスト・利用ログ情報
    /// </summary>
    class UsageLog
    {
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("id")]
        public string Id = "";
    }

    /// <summary>
    /// 利用ログ作成API（拡張）レスポンスダイジェスト・利用ログ集合情報
    /// </summary>
    class UsageLogSet
    {
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("id")]
        public string Id = "";
    }
}
