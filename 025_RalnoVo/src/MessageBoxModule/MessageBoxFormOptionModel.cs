namespace RalnoVo.MessageBoxModule
{
    public class MessageBoxFormOptionModel
    {
        /// <summary>
        /// 設定や図面の確認に使う補助プログラムの実行ファイル名
        /// </summary>
        public static class ModuleName
        {
            public const string ConfigSxf = "ConfigSxf.exe";
            public const string InspectDwg = "InspectDwg.exe";
            public const string InspectJww = "InspectJww.exe";
        }
    }
}
