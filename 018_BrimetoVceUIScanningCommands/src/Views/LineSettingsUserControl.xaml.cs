/*
 * WPF user control that exposes a LineStringSettings through a dependency property and tints its
 * expander sections. Each change of the property goes through the static Changed callback to the
 * instance's SetLineSettings.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Brimeto.Sdk.FeatureExtraction;

namespace Brimeto.Vce.UI.ScanningCommands.Views;
/// <summary>
/// Interaction logic for LineSettingsUserControl.xaml
/// </summary>
public partial class LineSettingsUserControl : UserControl
{
	public LineStringSettings Settings
	{
		get { return (LineStringSettings)GetValue(LineSettingsProperty); }
		set { SetValue(LineSettingsProperty, value); }
	}

	/// <summary>
	/// Registered under the name LineSettings while the CLR wrapper is named Settings, so bindings
	/// must use LineSettings. Defaults to null.
	/// </summary>
	public static readonly DependencyProperty LineSettingsProperty =
		DependencyProperty.Register("LineSettings", typeof(LineStringSettings), typeof(LineSettingsUserControl),
		new PropertyMetadata(null, Changed));

	private static void Changed(DependencyObject obj, DependencyPropertyChangedEventArgs args)
	{
		((LineSettingsUserControl)obj).SetLineSettings((LineStringSettings)args.NewValue);
	}

	public LineSettingsUserControl()
	{
		InitializeComponent();
	}

	private void SetLineSettings(LineStringSettings settings)
	{
	}

	/// <summary>
	/// Runs on every size change of the expander. System.Drawing colors are copied by R, G and B
	/// only, so alpha is dropped: an expanded section gets Transparent (255,255,255), which becomes
	/// opaque white.
	/// </summary>
	private void LineSettings_SizeChanged(object sender, SizeChangedEventArgs e)
	{
		var expander = (Expander)sender;
		var color = expander.IsExpanded ? System.Drawing.Color.Transparent : System.Drawing.Color.Gainsboro;
		expander.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(color.R, color.G, color.B));
	}
}
