/*
 * Builds, entirely in code, a fixed-size tool window for maintaining a user spell-check dictionary
 * assigned through the UserDictionary dependency property. Bindings rooted at the window read the
 * dictionary's FilePath, shown as a file name with the full path as tooltip, and its Words
 * collection, shown as list items. The add, remove and remove-all handlers change
 * UserDictionary.Words directly. OK closes the window with a true dialog result, and Cancel closes
 * it through IsCancel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

using Bentley.UI.Controls.Wpf;

namespace Bentley.DgnPlatform.TextEditor
{
    /// <summary>
    /// A dialog window which provides an interface for performing maintenance on the contents of a <see cref="DgnSpellCheckUserDictionary"/>.
    /// </summary>
    internal sealed class ManageUserDictionaryWindow : Window
    {
        /// <summary>
        /// Minimum sizes in device-independent units, shared by the entry box and the list, so
        /// neither collapses when the window sizes itself to its content.
        /// </summary>
        private static double WORD_FIELD_MIN_HEIGHT = 200;
        private static double WORD_FIELD_MIN_WIDTH = 200;
        /// <summary>
        /// Backing property for UserDictionary; every binding below starts its path at
        /// UserDictionary, so assigning a different dictionary re-targets the file name, tooltip
        /// and word list together.
        /// </summary>
        public static DependencyProperty UserDictionaryProperty = DependencyProperty.Register("UserDictionary", typeof(DgnSpellCheckUserDictionary), typeof(ManageUserDictionaryWindow));

        private SelectOnFocusTextBox m_newWordField;
        private ListBox m_existingWordsField;

        //********************************************************************************
        // Public methods
        //********************************************************************************
        public ManageUserDictionaryWindow()
        {
            m_newWordField = null;
            m_existingWordsField = null;
            // Merges the shared text-editor resources into this window's resources, so resource
            // lookups from its child elements can find them.
            this.Resources.MergedDictionaries.Add(DgnTextEditorResourceDictionary.GetSharedInstance());
            this.Background = SystemColors.ControlBrush;
            this.ResizeMode = ResizeMode.NoResize;
            // With NoResize, the window's size comes only from the layout's desired size.
            this.SizeToContent = SizeToContent.WidthAndHeight;
            this.SnapsToDevicePixels = true;
            m_newWordField = new SelectOnFocusTextBox();
            // Pressing Enter in the entry box takes the same add path as the add button.
            m_newWordField.KeyUp += OnNewWordFieldKeyUp;
            m_newWordField.MinWidth = WORD_FIELD_MIN_WIDTH;
            m_existingWordsField = new ListBox();
            m_existingWordsField.MinHeight = WORD_FIELD_MIN_HEIGHT;
            m_existingWordsField.MinWidth = WORD_FIELD_MIN_WIDTH;
            this.Title = DgnDisplayUIStrings.WindowTitle_SpellCheck_ManageUserDictionary;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            this.WindowStyle = WindowStyle.ToolWindow;
            TextBlock shortcutLabel = new TextBlock();
            shortcutLabel.Text = DgnDisplayUIStrings.ItemLabel_SpellCheck_UserDictionaryFilePath;
            TextBox shortcutField = new TextBox();
            shortcutField.Background = Brushes.Transparent;
            shortcutField.IsReadOnly = true;
            Button addWordButton = new Button();
            addWordButton.Click += OnAddWordClick;
            addWordButton.Content = DgnDisplayUIStrings.ItemLabel_SpellCheck_AddToDictionary;
            Button removeWordButton = new Button();
            removeWordButton.Click += OnRemoveWordClick;
            removeWordButton.Content = DgnDisplayUIStrings.ItemLabel_SpellCheck_RemoveWord;
            removeWordButton.VerticalAlignment = VerticalAlignment.Bottom;
            Button removeAllButton = new Button();
            removeAllButton.Click += OnRemoveAllWordsClick;
            removeAllButton.Content = DgnDisplayUIStrings.ItemLabel_SpellCheck_RemoveAllWords;
            Button okButton = new Button();
            okButton.Click += OnOkClick;
            okButton.Content = DgnDisplayUIStrings.ItemLabel_OK;
            Button cancelButton = new Button();
            cancelButton.Content = DgnDisplayUIStrings.ItemLabel_Cancel;
            // IsCancel lets Escape or this button close a modally shown dialog with a false
            // result, so no Click handler is needed.
            cancelButton.IsCancel = true;
            // A single row of two equal columns gives OK and Cancel the same width and keeps them
            // right-aligned.
            UniformGrid controlBox = new UniformGrid();
            controlBox.Columns = 2;
            controlBox.HorizontalAlignment = HorizontalAlignment.Right;
            controlBox.Rows = 1;
            // Two columns (star for the fields, auto for the buttons) and seven rows: file label,
            // file path, entry box with add button, list with remove button, list with remove-all
            // button, fixed-height separator, and OK/Cancel.
            BGrid layout = new BGrid();
            GridLength colSize = new GridLength(1, GridUnitType.Star);
            layout.AddColumnDefinition(colSize);
            colSize = GridLength.Auto;
            layout.AddColumnDefinition(colSize);
            GridLength rowSize = GridLength.Auto;
            layout.AddRowDefinition(rowSize);
            rowSize = GridLength.Auto;
            layout.AddRowDefinition(rowSize);
            rowSize = GridLength.Auto;
            layout.AddRowDefinition(rowSize);
            rowSize = new GridLength(1, GridUnitType.Star);
            layout.AddRowDefinition(rowSize);
            rowSize = GridLength.Auto;
            layout.AddRowDefinition(rowSize);
            rowSize = new GridLength(DgnTextEditorResourceDictionary.GetDefaultSeparatorCellHeight(), GridUnitType.Pixel);
            layout.AddRowDefinition(rowSize);
            rowSize = GridLength.Auto;
            layout.AddRowDefinition(rowSize);
            controlBox.Children.Add(okButton);
            controlBox.Children.Add(cancelButton);
            // As used here, AddChild takes column, row, column span and row span; a span of
            // ColumnDefinitions.Count stretches the element across both columns.
            layout.AddChild(shortcutLabel, 0, 0, layout.ColumnDefinitions.Count, 1);
            layout.AddChild(shortcutField, 0, 1, layout.ColumnDefinitions.Count, 1);
            layout.AddChild(m_newWordField, 0, 2);
            layout.AddChild(addWordButton, 1, 2);
            // The list spans rows 3 and 4, so the two remove buttons stack beside it; row 3 is
            // star-sized, so extra height goes to the list.
            layout.AddChild(m_existingWordsField, 0, 3, 1, 2);
            layout.AddChild(removeWordButton, 1, 3);
            layout.AddChild(removeAllButton, 1, 4);
            layout.AddChild(new Separator(), 0, 5, layout.ColumnDefinitions.Count, 1);
            layout.AddChild(controlBox, 0, 6, layout.ColumnDefinitions.Count, 1);
            // Applies one margin to every cell; the adjustments below then trim some of it.
            WpfUtilities.ApplyUniformCellMargin(layout, DgnTextEditorResourceDictionary.GetDefaultGridCellMargin());
            Thickness margin = new Thickness();
            // Zeroing the label's bottom margin pulls the path field up under it, and zeroing the
            // entry box's bottom and the list's top margins makes the entry box sit directly above
            // the list.
            margin = shortcutLabel.Margin;
            margin.Bottom = 0;
            shortcutLabel.Margin = margin;
            margin = (m_newWordField).Margin;
            margin.Bottom = 0;
            (m_newWordField).Margin = margin;
            margin = m_existingWordsField.Margin;
            margin.Top = 0;
            m_existingWordsField.Margin = margin;
            this.Content = layout;
            // Shows only the file name: for "C:\TEMP\words.dic" the field reads "words.dic", and a
            // null or empty path gives an empty string. OneWay is required because this converter
            // cannot convert back. The tooltip binding below shows the full path.
            shortcutField.SetBinding(TextBox.TextProperty, WpfBindingFactory.CreateToPropertyOfObject("UserDictionary.FilePath", this, FileNameFromFullPathConverter.GetInstance(), BindingMode.OneWay));
            shortcutField.SetBinding(ToolTipService.ToolTipProperty, WpfBindingFactory.CreateToPropertyOfObject("UserDictionary.FilePath", this));
            m_existingWordsField.SetBinding(ItemsControl.ItemsSourceProperty, WpfBindingFactory.CreateToPropertyOfObject("UserDictionary.Words", this));
            // Button enablement comes through TrueIfNotConverter from the entry text compared with
            // an empty string, the list selection compared with null, and the list's item count
            // compared with zero.
            addWordButton.SetBinding(UIElement.IsEnabledProperty, WpfBindingFactory.CreateToPropertyOfObject("Text", m_newWordField, new TrueIfNotConverter<string>(string.Empty)));
            removeWordButton.SetBinding(UIElement.IsEnabledProperty, WpfBindingFactory.CreateToPropertyOfObject("SelectedItem", m_existingWordsField, new TrueIfNotConverter<string>(null)));
            removeAllButton.SetBinding(UIElement.IsEnabledProperty, WpfBindingFactory.CreateToPropertyOfObject("Items.Count", m_existingWordsField, new TrueIfNotConverter<int>(0)));
        }

        /// <summary>
        /// The CLR wrapper is only for code; bindings set the dependency property directly,
        /// bypassing these accessors.
        /// </summary>
        public DgnSpellCheckUserDictionary UserDictionary
        {
            get
            {
                return (DgnSpellCheckUserDictionary)GetValue(UserDictionaryProperty);
            }
            set
            {
                SetValue(UserDictionaryProperty, value);
            }
        }

        //********************************************************************************
        // Private methods
        //********************************************************************************
        private void OnNewWordFieldKeyUp(object sender, KeyEventArgs args)
        {
            // Only Return stays marked handled, so other keys keep routing; Return calls the add
            // handler with null arguments, which it never reads.
            args.Handled = true;
            if (Key.Return != args.Key)
            {
                args.Handled = false;
            }
            else
            {
                OnAddWordClick(null, null);
            }
        }

        private void OnAddWordClick(object sender, RoutedEventArgs args)
        {
            // Guards the Enter path, which the add button's disabled state does not cover, against
            // adding an empty word.
            if (string.IsNullOrEmpty(m_newWordField.Text))
            {
                return;
            }
            UserDictionary.Words.Add(m_newWordField.Text);
            // Clearing the entry readies it for the next word; the add button's enablement follows
            // this text.
            m_newWordField.Text = string.Empty;
        }

        private void OnRemoveWordClick(object sender, RoutedEventArgs args)
        {
            // Removes by value the selected item cast to string; the remove button's enabled state
            // is bound to this same selection.
            UserDictionary.Words.Remove((string) m_existingWordsField.SelectedItem);
        }

        private void OnRemoveAllWordsClick(object sender, RoutedEventArgs args)
        {
            UserDictionary.Words.Clear();
        }

        private void OnOkClick(object sender, RoutedEventArgs args)
        {
            // On a window shown with ShowDialog, setting DialogResult closes it and makes
            // ShowDialog return true.
            bool? nullable = true;
            this.DialogResult = nullable;
        }
    }
}
