/*
 * Builds justification toggle buttons whose state is two-way bound to the
 * InsertStyle.Justification value of the nearest ancestor EditorWindowBase.
 */
namespace Bentley.DgnPlatform.TextEditor
{
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Data;
	using Bentley.UI.Controls.Wpf;

	/// <summary>
	///  Popup content holding the justification toggles.
	/// </summary>
	internal sealed class JustificationPopupContent : StackPanel
	{
		private EditorWindowBase m_parentEditorWindow;

		private static unsafe IconToggle CreateIconToggle (sbyte* iconName, int iconSize, HorizontalAlignment hAlign, uint toggleTrueValue, string toolTip)
			{
			IconToggle iconToggle = new IconToggle ();
			iconToggle.AutoToggle = true;
			iconToggle.ButtonImage = DgnDisplayUIUtilities.CreateImageSourceForDgnViewIcon (iconName, (uint) iconSize);
			iconToggle.HorizontalAlignment = hAlign;
			// Both converter arguments are toggleTrueValue, so checking the toggle writes that
			// justification value back to the window.
			iconToggle.SetBinding (IconToggle.ToggleStateProperty,
				EditorBindingFactory.CreateToEditorWindowParent ("InsertStyle.Justification", BindingMode.TwoWay, new BooleanFromValueConverter<uint> (toggleTrueValue, toggleTrueValue)));
			ToolTipService.SetToolTip (iconToggle, toolTip);

			return iconToggle;
			}
	}
}
