using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Monitor.ApiClient
{
    /// <summary>
    /// 利用ログ更新API（拡張）リクエストダイジェスト
    /// </summary>
    [DataContract]
    public class PatchExtendedUsageLogsRequestBody
    {
        /// <summary>
        /// ウォッチャーID
        /// </summary>
        [DataMember] public string watcherId = "";

        /// <summary>
        /// モニター対象のファイル名
        /// </summary>
        [DataMember] public string name = "";

        /// <summary>
        /// ファイルの識別情報
        /// </summary>
        [DataMember] public string actorKey = "";

        /// <summary>
        /// 作業者
        /// </summary>
        [DataMember] public string actorName = "";

        /// <summary>
        /// 開始日時
        /// </summary>
        [DataMember] public string startAt = "";

        /// <summary>
        /// 終了日時
        /// </summary>
        [DataMember] public string endAt = "";

        /// <summary>
        /// コマンドログ
        /// </summary>
        [DataMember] public List<PatchExtendedUsageLogRequestBody> commandLogs = new List<PatchExtendedUsageLogRequestBody>();
    }

    /// <summary>
    /// 利用ログ更新API（拡張）リクエストダイジェスト・コマンドログ部
    /// </summary>
    [DataContract]
    public class PatchExtendedUsageLogRequestBody
    {
        /// <summary>
        /// コマンド名
        /// </summary>
        [DataMember] public string commandName = "";

        /// <summary>
        /// 開始日時
        /// </summary>
        [DataMember] public string startAt = "";

        /// <summary>
        /// 終了日時
        /// </summary>
        [DataMember] public string endAt = "";
    }
}
