namespace Bentley.DgnPlatform.TextEditor
{
	using System.Windows;
	using System.Windows.Controls;
	using Bentley.UI.Controls.Wpf;

	/// <summary>
	///  Allow users to configure toolbar item visibility.
	/// </summary>
	/// <remarks>
	///  This dialog operates as a pseudo-editor for FullEditorPreferences. In other words,
	///  it does not make changes to the FullEditorPreferences object until the user clicks
	///  the 'OK" button.
	/// </remarks>
	internal sealed class ToolBarItemVisibilityListDialog : Window
	{
		/// <summary>
		///  'Source' property for two-way binding.
		/// </summary>
		public FullEditorPreferences Preferences
		{
			get { return (FullEditorPreferences) GetValue (PreferencesProperty); }
			set { SetValue (PreferencesProperty, value); }
		}

		/// <summary>
		/// The metadata has no default and no change callback, so the dialog reads Preferences only
		/// when OK is clicked; it must be set before then or OnOkClick dereferences null.
		/// </summary>
		public static readonly DependencyProperty PreferencesProperty = DependencyProperty.Register ("Preferences", typeof (FullEditorPreferences), typeof (ToolBarItemVisibilityListDialog), new FrameworkPropertyMetadata ());

		private ListBox m_toolsList;

		public ToolBarItemVisibilityListDialog (System.Collections.IEnumerable toolBarItems)
		{
			Resources.MergedDictionaries.Add (DgnTextEditorResourceDictionary.GetSharedInstance ());
			Background = SystemColors.ControlBrush;

			ResizeMode = System.Windows.ResizeMode.NoResize;
			SizeToContent = System.Windows.SizeToContent.WidthAndHeight;

			Title = DgnDisplayUIStrings.WindowTitle_ShowHideTools;
			WindowStartupLocation = WindowStartupLocation.CenterOwner;

			Button okButton = new Button ();
			okButton.Click += this.OnOkClick;
			okButton.Content = DgnDisplayUIStrings.ItemLabel_OK;
			okButton.IsDefault = true;

			Button cancelButton = new Button ();
			cancelButton.Content = DgnDisplayUIStrings.ItemLabel_Cancel;
			cancelButton.IsCancel = true;

			TextBlock label = new TextBlock ();
			label.Text = DgnDisplayUIStrings.ItemLabel_ShowHideTools;

			m_toolsList = new ListBox ();

			System.Windows.Controls.Primitives.UniformGrid buttonsStack = new System.Windows.Controls.Primitives.UniformGrid ();
			buttonsStack.Columns = 1;
			buttonsStack.Rows = 2;

			BGrid grid = new BGrid ();
			grid.AddColumnDefinition (GridLength.Auto);
			grid.AddColumnDefinition (GridLength.Auto);
			grid.AddRowDefinition (GridLength.Auto);
			grid.AddRowDefinition (GridLength.Auto);
			grid.AddRowDefinition (new GridLength (1.0, GridUnitType.Star));

			buttonsStack.Children.Add (okButton);
			buttonsStack.Children.Add (cancelButton);

			// Put controls on the grid.
			grid.AddChild (label, 0, 0);
			// The list spans rows 1 and 2, so the star row gives it the spare height while the
			// buttons sit in row 1 of the second column.
			grid.AddChild (m_toolsList, 0,  1, 1, 2);
			grid.AddChild (buttonsStack, 1,  1);

			foreach (UIElement item in toolBarItems)
				{
				// Separators are copied as new instances because a WPF element can have only one
				// logical parent, and the original still belongs to the toolbar.
				if (null != item as Separator)
					{
					m_toolsList.Items.Add (new Separator());
					continue;
					}

				string toolBarItemKey = FullEditorPreferences.GetToolBarItemKey (item);
				string toolBarItemLabel = FullEditorPreferences.GetToolBarItemLabel (item);

				// Items with no key or no label are left out of the list, so the user can never
				// toggle their visibility from this dialog.
				if (!string.IsNullOrEmpty (toolBarItemKey) && !string.IsNullOrEmpty (toolBarItemLabel))
					{
					CheckBox entry = new CheckBox ();

					// In order to bind, the content of the check box must be a string.
					// Therefore, we do not bind, but simply make a copy of the content.
					entry.Content = toolBarItemLabel;
					entry.IsChecked = System.Windows.Visibility.Visible == item.Visibility;
					// The key travels in Tag so OnOkClick can map each check box back to its
					// preference entry without holding the toolbar item.
					entry.Tag = toolBarItemKey;

					m_toolsList.Items.Add (entry);
					}
					else
					{
					// 'item' might not have a 'Name' defined.  Go to next toolbar item.
					continue;
					}
				}

			WpfUtilities.ApplyUniformCellMargin (grid, DgnTextEditorResourceDictionary.GetDefaultGridCellMargin ());
			Content = grid;
		}

		private void OnOkClick (object sender, RoutedEventArgs e)
		{
			// Separators are skipped by the cast below; only check boxes carry a key.
			foreach (var item in m_toolsList.Items)
				{
				CheckBox cb = item as CheckBox;
				if (null == cb)
					continue;

				var prefs = Preferences.ToolBarItemVisibilities;
				var key = (string) cb.Tag;
				// IsChecked is never null here because the check boxes are created with a bool and
				// are not three-state.
				bool visible = cb.IsChecked.Value;

				// Only new keys or changed values are written, so unchanged items raise no
				// preference updates.
				if (false == prefs.ContainsKey (key) || visible != prefs[key])
					{
					Preferences.SetToolBarItemVisibility (key, visible);
					}
				}

			// Setting DialogResult closes a modal dialog; Cancel leaves the preferences untouched.
			this.DialogResult = true;
		}
	}
}
