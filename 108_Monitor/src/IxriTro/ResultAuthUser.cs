namespace IxriTro
{
    /// <summary>
    /// ユーザ認証の結果
    /// </summary>
    public class ResultAuthUser
    {
        /// <summary>
        /// 認証結果
        /// </summary>
        public ApiStatus Status { get; set; } = ApiStatus.Failed;

        /// <summary>
        /// ユーザUuid
        /// </summary>
        public string Uuid { get; set; } = string.Empty;

        /// <summary>
        /// E-Mail
        /// </summary>
        public string EMail { get; set; } = string.Empty;

        /// <summary>
        /// ユーザ名
        /// </summary>
        public string UserName { get; set; } = string.Empty;
    }
}
