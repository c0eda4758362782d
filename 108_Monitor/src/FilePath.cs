using System.IO;

namespace Monitor
{
	/// <summary>
	/// ファイルパス
	/// </summary>
	public static class FilePath
	{
		/// <summary>
		/// 設定画面の表示指示ファイル。存在すればタイマーが設定画面を開く。
		/// </summary>
		public static string SettingWindowShow => Path.Combine(DirectoryPath.ApplicationData, "SettingWindowShow");
	}
}
