/*
 * Maps a dictionary of toolbar item visibilities to a Visibility for one owning element, using the
 * owner's toolbar item key.
 */
namespace Bentley.DgnPlatform.TextEditor
{
	using System;
	using System.Windows;
	using System.Collections.Generic;
	using System.Windows.Data;

	/// <summary>
	///  Convert the toolbar item visibility preferences to the owner's <see cref="Visibility"/>.
	/// </summary>
	internal sealed class ToolBarItemVisibilityConverter : IValueConverter
	{
		private DependencyObject m_owner;

		public ToolBarItemVisibilityConverter (DependencyObject owner)
			{
			m_owner = owner;
			}

		public object Convert (object value, Type ignore1, object ignore2, System.Globalization.CultureInfo ignore3)
			{
			IDictionary<String, bool> toolBarItemVisibilities = (IDictionary<String, bool>) value;
			String toolBarItemKey = FullEditorPreferences.GetToolBarItemKey (m_owner);

			// A missing key returns UnsetValue, so the binding leaves the owner's visibility as it
			// would be without the binding.
			if (false == toolBarItemVisibilities.ContainsKey (toolBarItemKey))
				return DependencyProperty.UnsetValue;

            // true gives Visible; false gives Collapsed, so a hidden item takes up no layout
            // space.
            return toolBarItemVisibilities[ toolBarItemKey] ? Visibility.Visible : Visibility.Collapsed;
			}

		/// <summary>
		/// The conversion only works one way, so this asserts and returns null.
		/// </summary>
		public object ConvertBack (object value, Type ignore1, object ignore2, System.Globalization.CultureInfo ignore3)
			{
			System.Diagnostics.Debug.Assert (false, "ToolBarItemVisibilityConverter cannot ConvertBack.");
			return null;
			}
		}
	}
