using System;
using System.IO;

namespace Monitor
{
	/// <summary>
	/// ディレクトリパス。全てRootの下に置く。
	/// </summary>
	public static class DirectoryPath
	{
		/// <summary>
		/// ウォッチャーのデータのルート（MonitoredApplication.xmlを置く）
		/// </summary>
		public static string Root { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DARE", "Watcher");

		/// <summary>
		/// アプリケーションデータ
		/// </summary>
		public static string ApplicationData => Root;

		/// <summary>
		/// 監視アプリケーション（1アプリケーション1ファイル）
		/// </summary>
		public static string MonitoredApplication => Path.Combine(Root, "MonitoredApplication");

		/// <summary>
		/// 監視ログ（1ログ1ファイル）
		/// </summary>
		public static string MonitorLog => Path.Combine(Root, "MonitorLog");

		/// <summary>
		/// システムログ
		/// </summary>
		public static string SystemLog => Path.Combine(Root, "SystemLog");
	}
}
