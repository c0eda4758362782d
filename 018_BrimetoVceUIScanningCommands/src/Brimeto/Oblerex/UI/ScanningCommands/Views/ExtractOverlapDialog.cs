/*
 * Dialog that reports the user's overlap choice through Result, which stays Stop unless a button
 * handler sets another value.
 */
using System.Windows;
using Brimeto.Vce.FeatureExtraction;

namespace Brimeto.Vce.UI.ScanningCommands.Views
{
	public partial class ExtractOverlapDialog : Window
	{
		public ExtractOverlapDialog()
		{
			InitializeComponent();
			// Default covers closing the window without pressing any button.
			Result = OverlapDialogResult.Stop;
		}

		public OverlapDialogResult Result
		{
			get;
			private set;
		}

		private void BtnSnapClick(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
			Result = OverlapDialogResult.Snap;
			Close();
		}

		private void BtnStopClick(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
			Close();
			Result = OverlapDialogResult.Stop;
		}

		private void BtnContinueClick(object sender, RoutedEventArgs e)
		{
			// Records the choice only; DialogResult is unchanged and the window stays open.
			Result = OverlapDialogResult.Continue;
		}
	}
}
