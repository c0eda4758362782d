using System.Collections.Generic;

namespace IxriTro
{
    /// <summary>
    /// モニター対象アプリケーション取得
    /// </summary>
    public class ResultMonitoredApplications
    {
        /// <summary>
        /// アプリ名称結果
        /// </summary>
        public ApiStatus Status { get; set; } = ApiStatus.Failed;

        /// <summary>
        /// アプリ名称リスト
        /// </summary>
        public List<ResultMonitoredApplication> MonitoredApplications { get; set; } = new List<ResultMonitoredApplication>();
    }

    /// <summary>
    /// モニター対象アプリケーション
    /// </summary>
    public class ResultMonitoredApplication
    {
        /// <summary>
        /// モニター対象ID
        /// </summary>
        public int MonitoredApplicationId { get; set; } = -1;

        /// <summary>
        /// アプリ名
        /// </summary>
        public string ApplicationName { get; set; } = string.Empty;

        /// <summary>
        /// 等級
        /// </summary>
        public string Grade { get; set; } = string.Empty;

        /// <summary>
        /// プロセス名
        /// </summary>
        public string ProcessName { get; set; } = string.Empty;

        /// <summary>
        /// 実行パス
        /// </summary>
        public string ExecutionPath { get; set; } = string.Empty;

        /// <summary>
        /// モニターUUID
        /// </summary>
        public string Uuid { get; set; } = string.Empty;
    }

    /// <summary>
    /// 利用ログの結果
    /// </summary>
    public class ResultMonitorLog
    {
        /// <summary>
        /// ログ投入結果
        /// </summary>
        public ApiStatus Status { get; set; } = ApiStatus.Failed;

        /// <summary>
        /// モニターログUUID
        /// </summary>
        public string MonitorUuid { get; set; } = string.Empty;
    }
}
