using System.Windows;
using System.Windows.Controls;
using Monitor.Properties;

namespace Monitor
{
	/// <summary>
	/// 設定ダイアログ。設定はアプリケーション設定（読み取り専用）なので、その値を表示する。
	/// </summary>
	public class ConfigWindow : Window
	{
		public ConfigWindow()
		{
			Title = "設定";
			Width = 500;
			SizeToContent = SizeToContent.Height;
			ResizeMode = ResizeMode.NoResize;
			WindowStartupLocation = WindowStartupLocation.CenterOwner;

			var settings = Settings.Default;
			var panel = new StackPanel { Margin = new Thickness(8) };
			panel.Children.Add(new Label { Content = "認証サーバー：" + settings.BriteServerUrl });
			panel.Children.Add(new Label { Content = "モニタリングサーバー：" + settings.MonitoringServerUrl });
			panel.Children.Add(new Label { Content = "タスクトレイにアイコンを表示：" + settings.IconInTray });
			panel.Children.Add(new Label { Content = "ダイアログを表示：" + settings.ShowDLG });

			var close = new Button { Content = "閉じる", IsCancel = true, Width = 80, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(4) };
			close.Click += (s, e) => Close();
			panel.Children.Add(close);
			Content = panel;
		}
	}
}
