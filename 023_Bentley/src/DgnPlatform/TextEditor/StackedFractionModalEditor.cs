    /*
     * Builds a modal WPF dialog for entering a stacked fraction's numerator, denominator, type and
     * alignment, and also defines an editor preferences object, event arguments for a symbol
     * context menu, and an abstract symbol selector base with a Unicode description lookup. The
     * dialog binds its text boxes and combo boxes to its own dependency properties, so a caller
     * sets those properties, shows the window modally, then reads the properties back along with
     * GetStackDialogResult. The preferences object mixes bindable dependency properties with plain
     * fields that raise no change notification. The description lookup decompresses an embedded
     * gzip resource of fixed-size records on every call.
     */
    #region Using directives

    using  System;
    using  System.Collections.Generic;
    using  System.Diagnostics;
    using  System.Windows;
    using  System.Windows.Controls;
    using  System.Windows.Controls.Primitives;
    using  System.Windows.Data;
    using  System.Windows.Media;
    using  Bentley.UI.Controls.Wpf;

    #endregion


namespace Bentley.DgnPlatform.TextEditor
{
    #region Helper types

    /// <summary>
    /// Modal window whose whole UI is built in code by the constructor. Because OK and Drop both
    /// set DialogResult to true, the boolean result alone cannot tell them apart, and
    /// GetStackDialogResult carries the three-way outcome.
    /// </summary>
    internal sealed class StackedFractionModalEditor 
    :
        Window
    {
        /// <summary>
        /// Defaults to an empty string. The denominator text box binds to this property with a
        /// NonEmptyStringValidationRule and a PropertyChanged trigger.
        /// </summary>
        public static readonly DependencyProperty  DenominatorValueProperty 
                                    = DependencyProperty.Register ("DenominatorValue", 
                                                                   typeof(string), 
                                                                   typeof(StackedFractionModalEditor),
                                                                   new FrameworkPropertyMetadata (String.Empty));

        /// <summary>
        /// Stored as a byte, not as the enum. The default StackedFractionAlignment.None appears in
        /// the combo converter's arrays only paired with the "***INVALID***" label, and that label
        /// is never added to the combo's items.
        /// </summary>
        public static readonly DependencyProperty  FractionAlignmentProperty 
                                    = DependencyProperty.Register ("FractionAlignment", 
                                                                   typeof(byte), 
                                                                   typeof(StackedFractionModalEditor),
                                                                   new FrameworkPropertyMetadata ((byte) StackedFractionAlignment.None));

        /// <summary>
        /// Stored as a byte, with the same arrangement as FractionAlignment: the default
        /// StackedFractionType.None is paired only with the "***INVALID***" label, and that label
        /// is not among the combo's items.
        /// </summary>
        public static readonly DependencyProperty  FractionTypeProperty 
                                    = DependencyProperty.Register ("FractionType", 
                                                                   typeof(byte), 
                                                                   typeof(StackedFractionModalEditor),
                                                                   new FrameworkPropertyMetadata ((byte) StackedFractionType.None));

        public static readonly DependencyProperty  NumeratorValueProperty 
                                    = DependencyProperty.Register ("NumeratorValue", 
                                                                   typeof(string), 
                                                                   typeof(StackedFractionModalEditor),
                                                                   new FrameworkPropertyMetadata (String.Empty));

        /// <summary>
        /// Numeric values are explicit, so Ok is 0 even though it is listed second. Drop can only
        /// be produced when the dialog was built for editing, because the Drop button exists only
        /// then.
        /// </summary>
        public enum StackDialogResult
        {
            Cancel = 1,
            Ok = 0,
            Drop = 2
        };


        /// <summary>
        /// WPF raises OnActivated every time the window regains activation. This flag limits the
        /// initial focus move to the first activation, so coming back to the dialog does not pull
        /// focus off the control the user was in.
        /// </summary>
        private  bool       m_isFirstActivate = true;
        /// <summary>
        /// Set at the end of the constructor to the numerator text box. OnActivated relies on it
        /// being non-null.
        /// </summary>
        private  UIElement  m_initialInputControl = null;
        /// <summary>
        /// Only OnOkClick and OnDropClick overwrite this value. Closing through Cancel, Escape or
        /// the window frame leaves it as Cancel.
        /// </summary>
        private  StackedFractionModalEditor.StackDialogResult  m_result = StackDialogResult.Cancel;

        public string DenominatorValue
        {
            get
            {
                return (string) this.GetValue (DenominatorValueProperty);
            }
            set
            {
                this.SetValue (DenominatorValueProperty, value);
            }
        }

        /// <summary>
        /// Holds the byte value of a StackedFractionAlignment member; it is two-way with alignCombo
        /// through the value map converter.
        /// </summary>
        public byte FractionAlignment
        {
            get
            {
                return (byte) this.GetValue (FractionAlignmentProperty);
            }
            set
            {
                this.SetValue (FractionAlignmentProperty, value);
            }
        }

        /// <summary>
        /// Holds the byte value of a StackedFractionType member; it is two-way with typeCombo
        /// through the value map converter.
        /// </summary>
        public byte FractionType
        {
            get
            {
                return (byte) this.GetValue (FractionTypeProperty);
            }
            set
            {
                this.SetValue (FractionTypeProperty, value);
            }
        }

        public string NumeratorValue
        {
            get
            {
                return (string) this.GetValue (NumeratorValueProperty);
            }
            set
            {
                this.SetValue (NumeratorValueProperty, value);
            }
        }
    
        /// <summary>
        /// isForInsert selects the window title and decides whether the Drop button is created. The
        /// layout is a two-row grid of labels and inputs, a separator, and a button row underneath.
        /// </summary>
        public StackedFractionModalEditor (bool isForInsert)
        {
            // Merged first so its resources are in scope when FindResource(typeof(Button)) runs
            // later in this constructor. FindResource throws if no such resource resolves.
            this.Resources.MergedDictionaries.Add (DgnTextEditorResourceDictionary.GetSharedInstance());

            this.Background = SystemColors.ControlBrush;
            // Sizing to content in both directions lets the window grow to fit whatever length the
            // localized labels and measured widths produce.
            SizeToContent   = SizeToContent.WidthAndHeight;

            SnapsToDevicePixels = true;
            Title = isForInsert ? DgnDisplayUIStrings.WindowTitle_ModalFractionEditor_Insert : DgnDisplayUIStrings.WindowTitle_ModalFractionEditor_Edit;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;

            TextBlock numLabel = new TextBlock();
            numLabel.HorizontalAlignment = HorizontalAlignment.Right;
            numLabel.Text                = DgnDisplayUIStrings.ItemLabel_FractionNumerator;
            numLabel.VerticalAlignment   = VerticalAlignment.Center;

            TextBlock denLabel = new TextBlock();
            denLabel.HorizontalAlignment = HorizontalAlignment.Right;
            denLabel.Text                = DgnDisplayUIStrings.ItemLabel_FractionDenominator;
            denLabel.VerticalAlignment   = VerticalAlignment.Center;

            TextBlock typeLabel = new TextBlock();
            typeLabel.HorizontalAlignment = HorizontalAlignment.Right;
            typeLabel.Text                = DgnDisplayUIStrings.ItemLabel_FractionType;
            typeLabel.VerticalAlignment   = VerticalAlignment.Center;

            TextBlock alignLabel = new TextBlock();
            alignLabel.HorizontalAlignment = HorizontalAlignment.Right;
            alignLabel.Text                = DgnDisplayUIStrings.ItemLabel_FractionAlignment;
            alignLabel.VerticalAlignment   = VerticalAlignment.Center;

            // Numerator    text box
            SelectOnFocusTextBox   numTextBox = new SelectOnFocusTextBox();
            numTextBox.HorizontalAlignment    = HorizontalAlignment.Left;
            numTextBox.TabIndex               = 0;
            numTextBox.VerticalAlignment      = VerticalAlignment.Center;
            // Sizes the box to fit ten '8' characters measured in the box's own font, so the width
            // follows font and DPI rather than a fixed number.
            numTextBox.Width                  = DgnDisplayUIUtilities.MeasureStringWidth (new String('8', 10), numTextBox);

            // Shows the first validation error's content as the tooltip while Validation.HasError
            // is true, so the user can see why OK is disabled. Setting an explicit Style here
            // takes the place of any implicit TextBox style.
            Style              tbStyle    = new Style (typeof(TextBox));
            Trigger            tbTrigger  = new Trigger();
            tbTrigger.Property            = Validation.HasErrorProperty;
            tbTrigger.Value               = true;
            tbTrigger.Setters.Add (new Setter (ToolTipProperty,
                                               WpfBindingFactory.CreateToSelf ("(Validation.Errors)[0].ErrorContent")));

            tbStyle.Triggers.Add (tbTrigger);

            numTextBox.Style = tbStyle;

            // Denominator  text box
            SelectOnFocusTextBox   denTextBox = new SelectOnFocusTextBox();
            denTextBox.HorizontalAlignment    = HorizontalAlignment.Left;
            denTextBox.TabIndex               = 1;
            denTextBox.VerticalAlignment      = VerticalAlignment.Center;
            denTextBox.Width                  = DgnDisplayUIUtilities.MeasureStringWidth (new String('8', 10), denTextBox);

            // A separate Style and Trigger instance for the denominator, built the same way as the
            // numerator's.
            Style              denTbStyle    = new Style (typeof(TextBox));
            Trigger            denTbTrigger  = new Trigger();
            denTbTrigger.Property            = Validation.HasErrorProperty;
            denTbTrigger.Value               = true;
            denTbTrigger.Setters.Add (new Setter (ToolTipProperty,
                                                  WpfBindingFactory.CreateToSelf ("(Validation.Errors)[0].ErrorContent")));

            denTbStyle.Triggers.Add (denTbTrigger);

            denTextBox.Style = denTbStyle;

            // Fraction type    combo box
            ComboBox           typeCombo = new ComboBox();
            typeCombo.HorizontalAlignment    = HorizontalAlignment.Stretch;
            typeCombo.TabIndex               = 2;
            typeCombo.VerticalAlignment      = VerticalAlignment.Center;
    
            // Fraction alignment   combo box
            ComboBox           alignCombo = new ComboBox();
            alignCombo.HorizontalAlignment    = HorizontalAlignment.Stretch;
            alignCombo.TabIndex               = 3;
            alignCombo.VerticalAlignment      = VerticalAlignment.Center;
    
            // UpdateSourceTrigger.PropertyChanged runs validation on every keystroke, so the OK
            // button's enabled state follows the text as it is typed rather than only on focus
            // loss.
            numTextBox.SetBinding (TextBox.TextProperty, WpfBindingFactory.CreateToPropertyOfObject ("NumeratorValue",
                                                                                                    this,
                                                                                                    new NonEmptyStringValidationRule(),
                                                                                                    UpdateSourceTrigger.PropertyChanged));
            denTextBox.SetBinding (TextBox.TextProperty, WpfBindingFactory.CreateToPropertyOfObject ("DenominatorValue",
                                                                                                     this,
                                                                                                     new NonEmptyStringValidationRule(),
                                                                                                     UpdateSourceTrigger.PropertyChanged));

            // The converter pairs the byte and string arrays by position. For example,
            // FractionType holding (byte)StackedFractionType.NoBar sits at index 1, which pairs it
            // with ItemLabel_FractionType_NoBar, and that item is then the selected one. Selecting
            // a label maps back through the same index pair.
            typeCombo.SetBinding (Selector.SelectedItemProperty, WpfBindingFactory.CreateToPropertyOfObject ("FractionType",
                                                                                                              this,
                                                                                                              new ValueMapConverter<byte, string>(
                                                                                                                    new byte[] { (byte) StackedFractionType.Diagonal,
                                                                                                                                 (byte) StackedFractionType.NoBar,
                                                                                                                                 (byte) StackedFractionType.Normal,
                                                                                                                                 (byte) StackedFractionType.None },
                                                                                                                    new string[] { DgnDisplayUIStrings.ItemLabel_FractionType_Diagonal,
                                                                                                                                   DgnDisplayUIStrings.ItemLabel_FractionType_NoBar,
                                                                                                                                   DgnDisplayUIStrings.ItemLabel_FractionType_Normal,
                                                                                                                                   "***INVALID***" })));

            // Same positional pairing as the type combo: Top, Middle, Bottom and None map to their
            // labels, with None paired to the placeholder label.
            alignCombo.SetBinding (Selector.SelectedItemProperty, WpfBindingFactory.CreateToPropertyOfObject ("FractionAlignment",
                                                                                                              this,
                                                                                                              new ValueMapConverter<byte, string>(
                                                                                                                    new byte[] { (byte) StackedFractionAlignment.Top,
                                                                                                                                 (byte) StackedFractionAlignment.Middle,
                                                                                                                                 (byte) StackedFractionAlignment.Bottom,
                                                                                                                                 (byte) StackedFractionAlignment.None },
                                                                                                                    new string[] { DgnDisplayUIStrings.ItemLabel_FractionAlignment_Top,
                                                                                                                                   DgnDisplayUIStrings.ItemLabel_FractionAlignment_Middle,
                                                                                                                                   DgnDisplayUIStrings.ItemLabel_FractionAlignment_Bottom,
                                                                                                                                   "***INVALID***" })));
            // do the following for localization
            List<String> stackTypeStrings = new List<string>();
            stackTypeStrings.Add( DgnDisplayUIStrings.ItemLabel_FractionType_Normal );
            stackTypeStrings.Add( DgnDisplayUIStrings.ItemLabel_FractionType_Diagonal );
            stackTypeStrings.Add( DgnDisplayUIStrings.ItemLabel_FractionType_NoBar );
            // Tracks the widest label measured in the combo's font. Because a Selector matches
            // SelectedItem by equality and strings compare by value, the order in which items are
            // added here need not match the converter arrays.
            double stackTypeWidth = 0;

            foreach (string typeString in stackTypeStrings)
                {
                typeCombo.Items.Add( typeString );
                double width = DgnDisplayUIUtilities.MeasureStringWidth( typeString, typeCombo );
                if (width > stackTypeWidth)
                    {
                    stackTypeWidth = width;
                    }
                }
            // The widest label plus a fixed 25. For example, labels measuring 40, 52 and 47 give a
            // MinWidth of 77.
            typeCombo.MinWidth = stackTypeWidth + 25;

            List<String> stackAlignStrings = new List<string>();
            stackAlignStrings.Add( DgnDisplayUIStrings.ItemLabel_FractionAlignment_Top );
            stackAlignStrings.Add( DgnDisplayUIStrings.ItemLabel_FractionAlignment_Middle );
            stackAlignStrings.Add( DgnDisplayUIStrings.ItemLabel_FractionAlignment_Bottom );
            // Same widest-label measurement as for the type combo, applied to the three alignment
            // labels.
            double stackAlignTypeWidth = 0;

            foreach (string alignString in stackAlignStrings)
                {
                alignCombo.Items.Add( alignString );
                double width = DgnDisplayUIUtilities.MeasureStringWidth( alignString, alignCombo );
                if (width > stackAlignTypeWidth)
                    {
                    stackAlignTypeWidth = width;
                    }
                }
            // The widest alignment label plus the same fixed 25 used for the type combo.
            alignCombo.MinWidth = stackAlignTypeWidth + 25;

            // Four columns, auto and star alternating, so the labels take their natural width and
            // the inputs share the remaining space. The first AddChild index is the column and the
            // second is the row. Numerator and type sit on row 0, and denominator and alignment
            // sit on row 1.
            BGrid         grid       = new BGrid();
            grid.AddColumnDefinition (GridLength.Auto);
            grid.AddColumnDefinition (new GridLength (1.0, GridUnitType.Star));
            grid.AddColumnDefinition (GridLength.Auto);
            grid.AddColumnDefinition (new GridLength (1.0, GridUnitType.Star));

            grid.AddRowDefinition    (GridLength.Auto);
            grid.AddRowDefinition    (GridLength.Auto);

            grid.AddChild (numLabel,    0, 0);
            grid.AddChild (numTextBox,  1, 0);
            grid.AddChild (typeLabel,   2, 0);
            grid.AddChild (typeCombo,   3, 0);
            grid.AddChild (denLabel,    0, 1);
            grid.AddChild (denTextBox,  1, 1);
            grid.AddChild (alignLabel,  2, 1);
            grid.AddChild (alignCombo,  3, 1);

            // IsDefault makes Enter activate this button whenever it is enabled, which leads to
            // OnOkClick.
            Button      okButton     = new Button();
            okButton.Click          += OnOkClick;
            okButton.Content         = DgnDisplayUIStrings.ItemLabel_OK;
            okButton.IsDefault       = true;

            // Based on the resolved Button style, so the validation triggers added below extend
            // that shared look instead of replacing it.
            Style       okButtonStyle = new Style (typeof(Button), (Style) FindResource (typeof(Button)));

            Button      cancelButton = new Button();
            cancelButton.Content     = DgnDisplayUIStrings.ItemLabel_Cancel;
            // IsCancel makes Escape close the window with DialogResult false. No handler is
            // attached, so m_result keeps its initial Cancel.
            cancelButton.IsCancel    = true;

            Button      dropButton   = null;

            if (! isForInsert)
                {
                // Built only when editing an existing fraction. It is placed in column 0 of the
                // button row and left-aligned, opposite the right-aligned OK/Cancel group.
                dropButton         = new Button();
                dropButton.Click  += OnDropClick;

// please don't localize this
                dropButton.Content = "Drop";
                dropButton.HorizontalAlignment = HorizontalAlignment.Left;
                }

            // Watches the numerator box's Validation.HasError. While it is true, the setter added
            // below disables any button using okButtonStyle.
            DataTrigger   numBoxValidationTrigger = new DataTrigger();
            numBoxValidationTrigger.Binding       = WpfBindingFactory.CreateToPropertyOfObject ("(Validation.HasError)", numTextBox);
            numBoxValidationTrigger.Value         = true;

            // Same watch on the denominator box, so an error in either box is enough to disable
            // the button.
            DataTrigger   denBoxValidationTrigger = new DataTrigger();
            denBoxValidationTrigger.Binding       = WpfBindingFactory.CreateToPropertyOfObject ("(Validation.HasError)", denTextBox);
            denBoxValidationTrigger.Value         = true;

            // Each trigger receives its own Setter instance instead of sharing one object.
            Setter       okButtonDisabler = new Setter (Button.IsEnabledProperty,
                                                      false);
            numBoxValidationTrigger.Setters.Add (okButtonDisabler);

            Setter       okButtonDisabler2 = new Setter (Button.IsEnabledProperty,
                                                        false);
            denBoxValidationTrigger.Setters.Add (okButtonDisabler2);

            okButtonStyle.Triggers.Add (numBoxValidationTrigger);
            okButtonStyle.Triggers.Add (denBoxValidationTrigger);

            okButton.Style     = okButtonStyle;

            // Drop shares OK's style, so it is also disabled while either text box fails
            // validation.
            if (null != dropButton)
                dropButton.Style = okButtonStyle;

            // One row and two columns give OK and Cancel equal widths; the group is pushed to the
            // right edge of its cell.
            UniformGrid   dialogButtonGrid = new UniformGrid();
            dialogButtonGrid.Columns       = 2;
            dialogButtonGrid.HorizontalAlignment = HorizontalAlignment.Right;
            dialogButtonGrid.Rows          = 1;

            dialogButtonGrid.Children.Add (okButton);
            dialogButtonGrid.Children.Add (cancelButton);

            // Two auto columns and three rows hold the input grid (spanning both columns), a
            // fixed-height separator row, and the button row.
            BGrid         contentGrid = new BGrid();
            contentGrid.AddColumnDefinition (GridLength.Auto);
            contentGrid.AddColumnDefinition (GridLength.Auto);
            contentGrid.AddRowDefinition (GridLength.Auto);
            contentGrid.AddRowDefinition (new GridLength (DgnTextEditorResourceDictionary.GetDefaultSeparatorCellHeight(), GridUnitType.Pixel));
            contentGrid.AddRowDefinition (GridLength.Auto);
            contentGrid.AddChild (grid, 0, 0, 2, 1);
            // Spans ColumnDefinitions.Count columns, which is 2 here, so the separator runs the
            // full width.
            contentGrid.AddChild (new System.Windows.Controls.Separator(), 0, 1, contentGrid.ColumnDefinitions.Count, 1);
            // The OK/Cancel group goes in column 1 of the button row; column 0 of that row is left
            // for the optional Drop button.
            contentGrid.AddChild (dialogButtonGrid, 1, 2, 1, 1);

            if (null != dropButton)
                contentGrid.AddChild (dropButton, 0, 2, 1, 1);

            WpfUtilities.ApplyUniformCellMargin (contentGrid, DgnTextEditorResourceDictionary.GetDefaultGridCellMargin());

            this.Content = contentGrid;

            // Records the numerator box so the first OnActivated can give it keyboard focus.
            m_initialInputControl = numTextBox;
        }

        /// <summary>
        /// Records Ok before setting DialogResult. Setting DialogResult on a window shown with
        /// ShowDialog closes it and makes ShowDialog return true.
        /// </summary>
        private void OnOkClick (Object sender, RoutedEventArgs e)
        {
            m_result = StackDialogResult.Ok;
            DialogResult = true;
        }

        /// <summary>
        /// Also sets DialogResult to true, so a caller has to check GetStackDialogResult to tell
        /// Drop apart from OK.
        /// </summary>
        private void OnDropClick (Object sender, RoutedEventArgs e)
        {
            m_result = StackDialogResult.Drop;
            DialogResult = true;
        }

        /// <summary>
        /// Calls the base first so Activated handlers still run. Focus is moved only on the first
        /// activation, when the numerator box receives it.
        /// </summary>
        protected sealed override void OnActivated (EventArgs args)
        {
            base.OnActivated (args);
    
            if (m_isFirstActivate) 
            {
                m_initialInputControl.Focus();
                m_isFirstActivate = false;
            }
        }

        /// <summary>
        /// Returns Cancel unless OK or Drop was clicked. It is only meaningful after the dialog has
        /// closed.
        /// </summary>
        public StackedFractionModalEditor.StackDialogResult GetStackDialogResult()
            {
            return m_result;
            }
    }

    #endregion


    #region Helper types

    /// <summary>
    /// Combines bindable dependency properties (white space, ruler, symbol font, toolbar
    /// visibilities) with plain fields (last fraction type and alignment, input direction, window
    /// position). The plain fields raise no change notification and cannot be bound.
    /// </summary>
    internal class FullEditorPreferences
	    : DependencyObject
    {
	    /// <summary>
	    /// Registered under the name "ShouldShowWhiteSpace", which matches the CLR wrapper, even
	    /// though the field is named differently. Bindings resolve by the registered name.
	    /// </summary>
	    private static readonly DependencyProperty  ShouldDrawWhiteSpaceProperty 
                                                                  = DependencyProperty.Register ("ShouldShowWhiteSpace", 
                                                                                                 typeof(bool), 
                                                                                                 typeof(FullEditorPreferences), 
                                                                                                 new FrameworkPropertyMetadata (false));
	    private static readonly DependencyProperty  ShouldShowRulerProperty       = DependencyProperty.Register ("ShouldShowRuler", 
                                                                                                                     typeof(bool), 
                                                                                                                     typeof(FullEditorPreferences), 
                                                                                                                     new FrameworkPropertyMetadata (false));
	    /// <summary>
	    /// Defaults to null, so readers of SymbolSelectorFont must handle having no font set.
	    /// </summary>
	    private static readonly DependencyProperty  SymbolSelectorFontProperty    = DependencyProperty.Register ("SymbolSelectorFont", 
                                                                                                                     typeof(DgnFontHolder), 
                                                                                                                     typeof(FullEditorPreferences), 
                                                                                                                     new FrameworkPropertyMetadata ((object) null));
        /// <summary>
        /// Attached properties registered without metadata, so they read as null on any element
        /// that has not had them set. They are read and written through the static Get/Set pairs
        /// below.
        /// </summary>
        public static readonly DependencyProperty   ToolBarItemKeyProperty        = DependencyProperty.RegisterAttached ("ToolBarItemKey", 
                                                                                                                             typeof(string), 
                                                                                                                             typeof(FullEditorPreferences));
        public static readonly DependencyProperty   ToolBarItemLabelProperty      = DependencyProperty.RegisterAttached ("ToolBarItemLabel", 
                                                                                                                             typeof(string), 
                                                                                                                             typeof(FullEditorPreferences));
	    /// <summary>
	    /// Read-only from outside: writes need this private key, which only the private setter of
	    /// ToolBarItemVisibilities uses. The default dictionary comes from the metadata. The
	    /// methods below always replace the dictionary rather than changing it in place, and the
	    /// new reference is what raises the property change.
	    /// </summary>
	    private static readonly DependencyPropertyKey ToolBarItemVisibilitiesPropertyKey 
                                                                                  = DependencyProperty.RegisterReadOnly ("ToolBarItemVisibilities", 
                                                                                                                         typeof(IDictionary<string, bool>), 
                                                                                                                         typeof(FullEditorPreferences), 
                                                                                                                         new FrameworkPropertyMetadata (new Dictionary<string, bool>()));
	    /// <summary>
	    /// The public identifier is derived from the key, so bindings can read the property while
	    /// writes still require the key.
	    /// </summary>
	    public static readonly DependencyProperty   ToolBarItemVisibilitiesProperty = ToolBarItemVisibilitiesPropertyKey.DependencyProperty;


	    /// <summary>
	    /// Plain fields start at their default values: the zero value of each enum and a Rect of
	    /// zero position and size, which is not Rect.Empty.
	    /// </summary>
	    private StackedFractionType               m_lastStackedFractionType;
        private StackedFractionAlignment          m_lastStackedFractionAlignment;
        private ReadingOrder m_inputDirection;
	    private bool       m_shouldDrawWhiteSpace;
	    private bool       m_shouldShowRuler;
	    private Rect       m_windowPosition;
        
        public bool ShouldShowWhiteSpace
        {
            get
            {
                return (bool) GetValue (ShouldDrawWhiteSpaceProperty);
            }
            set
            {
                SetValue (ShouldDrawWhiteSpaceProperty, value);
            }
        }

        public bool ShouldShowRuler
        {
            get
            {
                return (bool) GetValue (ShouldShowRulerProperty);
            }
            set
            {
                SetValue (ShouldShowRulerProperty, value);
            }
        }

        public DgnFontHolder SymbolSelectorFont
        {
            get
            {
                return (DgnFontHolder) GetValue (SymbolSelectorFontProperty);
            }
            set
            {
                SetValue (SymbolSelectorFontProperty, value);
            }
        }

        /// <summary>
        /// The setter is private and goes through the read-only key, so outside code can only
        /// change visibilities through the methods below.
        /// </summary>
        public IDictionary<string, bool> ToolBarItemVisibilities
        {
            get
            {
                return (IDictionary<string, bool>) GetValue (ToolBarItemVisibilitiesProperty);
            }
            private set
            {
                SetValue (ToolBarItemVisibilitiesPropertyKey, value);
            }
        }


        public static string GetToolBarItemKey (DependencyObject obj)
        {
            return (string) obj.GetValue (ToolBarItemKeyProperty);
        }

        public static void SetToolBarItemKey (DependencyObject obj, string value)
        {
            obj.SetValue (ToolBarItemKeyProperty, value);
        }

        public static string GetToolBarItemLabel (DependencyObject obj)
        {
            return (string) obj.GetValue (ToolBarItemLabelProperty);
        }

        public static void SetToolBarItemLabel (DependencyObject obj, string value)
        {
            obj.SetValue (ToolBarItemLabelProperty, value);
        }

        /// <summary>
        /// Copies the current dictionary, sets or overwrites one key, and installs the copy as the
        /// new value. For example, starting from {a: true}, a call with ("a", false) produces a new
        /// {a: false}, and a call with ("b", true) produces {a: true, b: true}. A null key throws
        /// from the Dictionary indexer.
        /// </summary>
        public void SetToolBarItemVisibility (string key, bool value)
        {
            Dictionary<string, bool> dict = new Dictionary<string,bool> (this.ToolBarItemVisibilities);
            dict[key] = value;
            this.ToolBarItemVisibilities = dict;
        }

        /// <summary>
        /// Installs a fresh empty dictionary instead of clearing the current one, so the reference
        /// changes and listeners are notified.
        /// </summary>
        public void ClearAllToolBarItemVisibilities()
            {
            this.ToolBarItemVisibilities = new Dictionary<string,bool>();
            }

        public StackedFractionType GetLastStackedFractionType()
        {
            return m_lastStackedFractionType;
        }

        public void SetLastStackedFractionType (StackedFractionType value)
        {
            m_lastStackedFractionType = value;
        }

        public StackedFractionAlignment GetLastStackedFractionAlignment()
        {
            return m_lastStackedFractionAlignment;
        }

        public void SetLastStackedFractionAlignment (StackedFractionAlignment value)
        {
            m_lastStackedFractionAlignment = value;
        }

        public ReadingOrder GetInputDirection ()
        {
            return m_inputDirection;
        }

        public void SetInputDirection (ReadingOrder value)
        {
            m_inputDirection = value;
        }

        /// <summary>
        /// Returns the stored Rect as is. Until SetWindowPosition is called this is the all-zero
        /// default.
        /// </summary>
        public Rect GetWindowPosition ()
        {
            return m_windowPosition;
        }

        public void SetWindowPosition (Rect value)
        {
            m_windowPosition = value;
        }
    }

    #endregion


    #region Helper types

    /// <summary>
    /// Routed event arguments that carry the font and symbol under the context menu, plus a list
    /// that handlers fill through AddMenuItem. The raiser later reads the list through the internal
    /// GetMenuItems. The constructor passes no routed event to the base, so the raiser has to
    /// assign RoutedEvent before raising.
    /// </summary>
    public class SymbolContextMenuOpeningEventArgs
	    : RoutedEventArgs
    {
	    private DgnFontHolder   m_font;
	    private string          m_symbol;
	    /// <summary>
	    /// Created in the constructor and never reassigned, so it is never null. Items keep the
	    /// order in which handlers added them.
	    /// </summary>
	    private List<MenuItem>  m_menuItems;

        public DgnFontHolder GetFont()
        {
            return m_font;
        }

        public string GetSymbol()
        {
            return m_symbol;
        }

        /// <summary>
        /// Returns the live list typed as IEnumerable, so items added by later handlers appear in
        /// it too.
        /// </summary>
        internal IEnumerable<MenuItem> GetMenuItems()
        {
            return m_menuItems;
        }

        /// <summary>
        /// Internal, so only code in this assembly can create and raise these arguments; outside
        /// code can only handle them.
        /// </summary>
        internal SymbolContextMenuOpeningEventArgs (DgnFontHolder font, string symbol)
        {
            m_font       = font;
            m_symbol     = symbol;
            m_menuItems  = new List<MenuItem>();
        }

        public void AddMenuItem (MenuItem menuItem)
        {
            m_menuItems.Add (menuItem);
        }
    }

    #endregion


    #region Helper types

    /// <summary>
    /// Abstract base for symbol picker elements. It provides a font dependency property, four
    /// bubbling routed events with CLR wrappers, the host passed to its constructor, and a static
    /// Unicode description lookup.
    /// </summary>
    public abstract class SymbolSelectorBase
	    : SingleChildFrameworkElement
    {
	    /// <summary>
	    /// The default DgnFontHolder is created once, when the metadata is built at type
	    /// initialization, and that same instance is the default for every selector that has not
	    /// had SymbolFont set.
	    /// </summary>
	    public static readonly unsafe DependencyProperty SymbolFontProperty   = DependencyProperty.Register  ("SymbolFont", 
                                                                                                               typeof(DgnFontHolder), 
                                                                                                               typeof(SymbolSelectorBase), 
                                                                                                               new FrameworkPropertyMetadata( new DgnFontHolder (ttfFontDirEntry.CreateDefaultTrueTypeFont())));
	    /// <summary>
	    /// All four events bubble, so handlers on ancestor elements receive them. SymbolSelected
	    /// and FontChanged use SelectionChangedEventHandler, so their handlers expect
	    /// SelectionChangedEventArgs.
	    /// </summary>
	    public static readonly RoutedEvent          SymbolSelectedEvent       = EventManager.RegisterRoutedEvent ("SymbolSelected", 
                                                                                                                  RoutingStrategy.Bubble, 
                                                                                                                  typeof(SelectionChangedEventHandler), 
                                                                                                                  typeof(SymbolSelectorBase));
	    public static readonly RoutedEvent          FontChangedEvent          = EventManager.RegisterRoutedEvent ("FontChanged", 
                                                                                                                  RoutingStrategy.Bubble, 
                                                                                                                  typeof(SelectionChangedEventHandler), 
                                                                                                                  typeof(SymbolSelectorBase));
	    /// <summary>
	    /// Handlers receive SymbolContextMenuOpeningEventArgs and can contribute menu items through
	    /// AddMenuItem.
	    /// </summary>
	    public static readonly RoutedEvent          SymbolContextMenuOpeningEvent = EventManager.RegisterRoutedEvent ("SymbolContextMenuOpening", 
                                                                                                                         RoutingStrategy.Bubble, 
                                                                                                                         typeof(EventHandler<SymbolContextMenuOpeningEventArgs>), 
                                                                                                                         typeof(SymbolSelectorBase));
	    public static readonly RoutedEvent          SymbolContextMenuClosedEvent = EventManager.RegisterRoutedEvent ("SymbolContextMenuClosed", 
                                                                                                                        RoutingStrategy.Bubble, 
                                                                                                                        typeof(RoutedEventHandler), 
                                                                                                                        typeof(SymbolSelectorBase));

	    /// <summary>
	    /// Set once by the constructor and left protected so derived selectors can reach their
	    /// host.
	    /// </summary>
	    protected ISymbolSelectorHost  m_host;

        public DgnFontHolder SymbolFont
        {
            get
            {
                return (DgnFontHolder) GetValue (SymbolFontProperty);
            }
            set
            {
                SetValue (SymbolFontProperty, value);
            }
        }

        /// <summary>
        /// The event wrappers forward to AddHandler and RemoveHandler with the registered routed
        /// events, so subscribing through the event is the same as calling AddHandler directly.
        /// </summary>
        public event SelectionChangedEventHandler SymbolSelected
        {
            add
            {
                this.AddHandler (SymbolSelectedEvent, value);
            }
            remove
            {
                this.RemoveHandler (SymbolSelectedEvent, value);
            }
        }

        public event SelectionChangedEventHandler FontChanged
        {
            add
            {
                this.AddHandler (FontChangedEvent, value);
            }
            remove
            {
                this.RemoveHandler (FontChangedEvent, value);
            }
        }

        public event EventHandler<SymbolContextMenuOpeningEventArgs> SymbolContextMenuOpening
        {
            add
            {
                this.AddHandler (SymbolContextMenuOpeningEvent, value);
            }
            remove
            {
                this.RemoveHandler (SymbolContextMenuOpeningEvent, value);
            }
        }

        public event RoutedEventHandler SymbolContextMenuClosed
        {
            add
            {
                this.AddHandler (SymbolContextMenuClosedEvent, value);
            }
            remove
            {
                this.RemoveHandler (SymbolContextMenuClosedEvent, value);
            }
        }

        protected SymbolSelectorBase (ISymbolSelectorHost host)
        {
            m_host = host;
        }
        
        /// <summary>
        /// Reads an embedded gzip resource made of an 8-byte header (record count, then record
        /// size, each a UInt32 in machine byte order) followed by fixed-size ASCII records indexed
        /// by code point. It decompresses blocks of 100 records from the start and keeps only the
        /// last block read. Any failure returns an empty string, never null.
        /// </summary>
        public  static string GetUnicodeCharacterDescription (uint charCode)
        {
            string  desc = null;
            System.IO.Stream    inputStr = null;

            try
            {
                // Set before anything can throw, so the catch path and the final Trim always work
                // on a non-null string.
                desc = String.Empty;
                // A missing resource yields null here. The GZipStream constructor then throws
                // ArgumentNullException, which the catch turns into an empty result.
                inputStr = typeof(SymbolSelectorBase).Assembly.GetManifestResourceStream ("UnicodeData.dat");
                System.IO.Compression.GZipStream   gzipStream = new System.IO.Compression.GZipStream (inputStr, System.IO.Compression.CompressionMode.Decompress);
                byte []                             headerBytes = new byte [8];

                if (8 != gzipStream.Read (headerBytes, 0, 8))
                {
                    Debug.Assert (false, "Compressed character description data file has incomplete header.");
                    return desc;
                }

                uint    numCharDesc  = BitConverter.ToUInt32 (headerBytes, 0);

                // Codes at or beyond the record count have no entry and return empty.
                if (charCode >= numCharDesc)
                    return desc;

                uint    gzipBytesActual;
                uint    numDescStr    = 100;
                uint    byteBufSize   = (uint) BitConverter.ToUInt32 (headerBytes, 4);
                // Buffer for one block of 100 records. For example, a record size of 64 gives a
                // buffer of 6400 bytes.
                uint    gzipBytesNeeded = numDescStr * byteBufSize;
                byte[]  gzipBytes     = new byte[gzipBytesNeeded];

                gzipBytesActual = 0;
                // The index of the block holding charCode. For example, charCode 250 gives block
                // 2, so the loop below reads three blocks.
                uint    numDescStrNeeded = charCode / numDescStr;

                // Each read overwrites the buffer, so after the loop it holds block
                // numDescStrNeeded. The work grows with charCode, because every call decompresses
                // from the beginning of the data.
                for (uint currIndex=0; currIndex <= numDescStrNeeded; ++currIndex)
                    {
                    gzipBytesActual = (uint) gzipStream.Read (gzipBytes, 0, (int)gzipBytesNeeded);
                    // A short read is accepted only on the final block, since the last block of
                    // the table may hold fewer than 100 records.
                    if (gzipBytesActual != gzipBytesNeeded && currIndex != numDescStrNeeded)
                        {
                        Debug.Assert (false, "Compressed character description data file has incomplete content.");
                        return desc;
                        }
                    }

                // The byte position of the record within the block. Continuing the example, 250 %
                // 100 = 50, and 50 × 64 gives an offset of 3200.
                uint    offsetIntoBuf = (charCode % numDescStr) * byteBufSize;

                // Rejects an offset that lands past the bytes actually read, which can happen in a
                // partial final block.
                if (offsetIntoBuf >= gzipBytesActual)
                {
                    Debug.Assert (false, "Compressed character description data file has incomplete content.");
                    return desc;
                }

                // Decodes the whole fixed-size record, and Trim then removes the padding around
                // the text.
                desc = System.Text.Encoding.ASCII.GetString (gzipBytes, (int)offsetIntoBuf, (int)byteBufSize);
                desc = desc.Trim();
                if (desc.Length > 1)
                    {
                    // Capitalizes only the first letter. For example, "LATIN CAPITAL LETTER A"
                    // becomes "Latin capital letter a". Strings of length 0 or 1 are left as they
                    // are.
                    desc = Char.ToUpper (desc[0]) + desc.Substring (1).ToLower();
                    }
            }
            catch (Exception)
            {
                // Asserts only in debug builds. The method then returns whatever desc holds, which
                // is the empty string unless the failure came after decoding.
                Debug.Assert (false, "Could not read character description from compressed Unicode data file.");
            }
            finally 
            {
                // Closes the resource stream on every path, including early returns and
                // exceptions.
                if (null != inputStr)
                    inputStr.Close();
            }

            // A final Trim, applied on every successful or failed path to a desc that is never
            // null.
            return desc.Trim();
        }
    }

    #endregion
}
