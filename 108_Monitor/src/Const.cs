namespace Monitor
{
	/// <summary>
	/// 定数
	/// </summary>
	public static class Const
	{
		/// <summary>
		/// 設定画面（MonitorWindow）のタイトル。FindWindowで探す名前。
		/// </summary>
		public const string WindowTitle = "モニター";

		/// <summary>
		/// 1アプリケーションの監視間隔（ミリ秒）
		/// </summary>
		public const int Interval = 1000;

		/// <summary>
		/// UnitTestの場合はtrue：監視ログをWEBに送らない。
		/// </summary>
		public static bool IsTest = false;

		/// <summary>
		/// デバッグログを出力するか
		/// </summary>
		public static bool IsWriteDebugLog = false;
	}
}
