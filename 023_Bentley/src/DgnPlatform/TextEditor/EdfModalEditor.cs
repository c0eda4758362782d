/*
 * Builds a modal WPF dialog, entirely in code, for editing a field's character length, its text
 * value and its justification, and records whether OK, Cancel or Drop closed it. The three values
 * are dependency properties on the window itself. Two text boxes and a combo box bind to these
 * properties, and edits flow back through validation rules. Each keystroke in the length box can
 * change EdfLength, whose change callback resets the shared value validator's limit and re-checks
 * the value text. Style triggers watch Validation.HasError on both text boxes to show the error as
 * a tooltip and to disable OK and Drop. The first activation forces both bindings to validate, so
 * that state is correct before the user types anything.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Bentley.UI.Controls.Wpf;

namespace Bentley.DgnPlatform.TextEditor
    {
    ///=======================================================================================
    //! Edf Modal Editor
    //! @bsihtml
    ///=======================================================================================
    internal sealed class EdfModalEditor : System.Windows.Window
        {
        #region Dependency Properties

        ///=======================================================================================
        //! Dependency Property Object for EdfLength property. The EdfLength property is the number of characters to place in this field.
        //! @bsimethod
        ///=======================================================================================
        public static readonly DependencyProperty EdfLengthProperty = DependencyProperty.Register
            (
            "EdfLength",
            typeof (Byte),
            typeof (EdfModalEditor),
            new FrameworkPropertyMetadata ((Byte)0,
                                            new PropertyChangedCallback(OnEdfLengthChanged))
            );
                
        ///=======================================================================================
        // @bsimethod
        ///=======================================================================================
        public Byte EdfLength
            {
            get
                {
                return (Byte) (this.GetValue(EdfLengthProperty));
                }
            set
                {
                // Setting through SetValue rather than a backing field is what fires
                // OnEdfLengthChanged, so the value validator's limit follows every change, whether
                // it comes from code or from the bound length box.
                this.SetValue (EdfLengthProperty, value);
                }
            }

        ///=======================================================================================
        //! Dependency Property Object for EdfJustification property. The EdfJustification property is the justification of text in this field.
        //! @bsimethod
        ///=======================================================================================
        public static readonly DependencyProperty EdfJustificationProperty = DependencyProperty.Register
            (
            "EdfJustification",
            typeof (Byte),
            typeof (EdfModalEditor),
            new FrameworkPropertyMetadata ((Byte)255)
            ); 

        ///=======================================================================================
        // @bsimethod
        ///=======================================================================================
        public Byte EdfJustification
            {
            get
                {
                // Defaults to 255, which is the first entry of the justification code table built
                // in the constructor, listed alongside the left-justification label.
                return (Byte) (this.GetValue(EdfJustificationProperty));
                }
            set
                {
                this.SetValue (EdfJustificationProperty, value);
                }
            }

        ///=======================================================================================
        //! Dependency Property Object for EdfValue property. The EdfValue property is user entered text
        //! @bsimethod
        ///=======================================================================================
        public static readonly DependencyProperty EdfValueProperty = DependencyProperty.Register
            (
            "EdfValue",
            typeof (String),
            typeof (EdfModalEditor),
            new FrameworkPropertyMetadata (string.Empty)
            );
                
        ///=======================================================================================
        // @bsimethod
        ///=======================================================================================
        public string EdfValue
            {
            get
                {
                return (string)this.GetValue(EdfValueProperty);
                }
            set
                {
                this.SetValue(EdfValueProperty, value);
                }
            }
            #endregion

        //! Possible values for User dialog selection
        public enum EdfDialogResult
            {
            //! Cancel the active Edf text dialog
            Cancel = 1,
            //! The Active Edf text dialog accepted changes
            Ok = 0,
            //! The Edf text item was deleted
            Drop = 2
            }
        
        // ---------- non-public members
        private bool                    m_isFirstActivate;
        // Need to cache unvalidated UIElements that need focus to correctly compute Validation.HasError state.
        private UIElement               m_initialInputControl;
        /// <summary>
        /// Binding from the length text box to EdfLength; OnActivated pushes it once so
        /// EdfLengthValidationRule runs against the starting text.
        /// </summary>
        private BindingExpression       m_edfLengthTextBinding;
        /// <summary>
        /// Binding from the value text box to EdfValue; it is re-pushed on first activation and on
        /// every EdfLength change, so the value is always checked against the current limit.
        /// </summary>
        private BindingExpression       m_edfValueTextBinding;
        /// <summary>
        /// The single validator instance used by the value binding. Holding it here lets
        /// OnEdfLengthChanged change its allowed length after the binding has captured it.
        /// </summary>
        private EdfValueValidationRule  m_edfValueValidator;
        /// <summary>
        /// Starts as Cancel and only OnOkClick or OnDropClick change it, so closing by Escape, the
        /// Cancel button or the window's close box reports Cancel.
        /// </summary>
        private EdfDialogResult         m_result;

        ///=======================================================================================
        // @bsimethod
        //!   Get the result from the Modal Edf Dialog Box.
        ///=======================================================================================
        public EdfDialogResult GetEdfDialogResult ()
            {
            // Meaningful once the dialog has closed; before any OK or Drop click it returns
            // Cancel.
            return  m_result;
            }

        ///=======================================================================================
        // @bsimethod
        //!  Create the Edf text dialog box
        //!  @param[in] isForInsert Is this dialog to be used for inserting new text
        ///=======================================================================================
        public EdfModalEditor (bool isForInsert)
            {
            // Makes OnActivated run its focus-and-validate step on the first activation only.
            m_isFirstActivate       = true;
            m_initialInputControl   = null;
            m_edfLengthTextBinding  = null;
            m_edfValueTextBinding   = null;

            // Must exist before the value binding is built below, because that binding captures
            // this instance.
            m_edfValueValidator = new EdfValueValidationRule();
            m_result = EdfDialogResult.Cancel;

            // Merged before any control is built, so later lookups can resolve against it,
            // including FindResource for the base Button style; FindResource throws if no matching
            // resource is found.
            Resources.MergedDictionaries.Add (DgnTextEditorResourceDictionary.GetSharedInstance());
            Background = SystemColors.ControlBrush;

            // The window sizes itself to the grid built below, so the widths measured from sample
            // strings decide the dialog's size.
            SizeToContent     = System.Windows.SizeToContent.WidthAndHeight;
            SnapsToDevicePixels = true;
                
            Title = (isForInsert) 
                ? DgnDisplayUIStrings.WindowTitle_ModalEdfEditor_Insert 
                : DgnDisplayUIStrings.WindowTitle_ModalEdfEditor_Edit;
                
            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;

        // Creating labels
            TextBlock lengthLabel           = new TextBlock();
            lengthLabel.HorizontalAlignment = HorizontalAlignment.Right;
            lengthLabel.Text                = DgnDisplayUIStrings.ItemLabel_EdfLength;
            lengthLabel.VerticalAlignment   = VerticalAlignment.Center;

            TextBlock valueLabel            = new TextBlock();
            valueLabel.HorizontalAlignment  = HorizontalAlignment.Right;
            valueLabel.Text                 = DgnDisplayUIStrings.ItemLabel_EdfValue;
            valueLabel.VerticalAlignment    = VerticalAlignment.Center;

            TextBlock justifyLabel          = new TextBlock();
            justifyLabel.HorizontalAlignment= HorizontalAlignment.Right;
            justifyLabel.Text               = DgnDisplayUIStrings.ItemLabel_EdfJustification;
            justifyLabel.VerticalAlignment  = VerticalAlignment.Center;
        // Creating controls
            SelectOnFocusTextBox    lengthControl                   = new SelectOnFocusTextBox();
            lengthControl.HorizontalAlignment       = HorizontalAlignment.Left;
            lengthControl.VerticalAlignment         = VerticalAlignment.Center;
            // Sized to the width of five digits in this box's own font, enough for any Byte value,
            // which has at most three digits.
            lengthControl.Width                     = DgnDisplayUIUtilities.MeasureStringWidth ("88888", lengthControl);

            SelectOnFocusTextBox    valueControl                    = new SelectOnFocusTextBox();
            valueControl.HorizontalAlignment        = HorizontalAlignment.Left;
            valueControl.VerticalAlignment          = VerticalAlignment.Center;
            // Sized to seventeen wide capitals in its own font, so the dialog keeps a fixed width
            // as text is typed.
            valueControl.Width                      = DgnDisplayUIUtilities.MeasureStringWidth ("WWWWWWWWWWWWWWWWW", valueControl);

            ComboBox                justiyControl                   = new ComboBox();
            justiyControl.HorizontalAlignment       = HorizontalAlignment.Left;
            justiyControl.VerticalAlignment         = VerticalAlignment.Center;

        // Configure styles for UIElements that display via Window's datacontext
            Trigger                     hasErrorTriggerLocalCopy        = new Trigger();
            // Each text box gets its own trigger and style; both turn a true Validation.HasError
            // into a tooltip that shows the first error's message.
            hasErrorTriggerLocalCopy.Property   = Validation.HasErrorProperty;
            hasErrorTriggerLocalCopy.Value      = true;

            Trigger                     hasErrorTriggerEdfValueCopy     = new Trigger();
            hasErrorTriggerEdfValueCopy.Property= Validation.HasErrorProperty;
            hasErrorTriggerEdfValueCopy.Value   = true;

            Style                       lengthStyle                     = new Style (typeof (TextBox));
            Style                       valueStyle                      = new Style (typeof (TextBox));

            // Adding tool tips that are automatically shown if the control has an error state.
            // Validation error UI needs to be stored somewhere -- i.e. a Binding, and we use the tool tip for that.

            hasErrorTriggerLocalCopy.Setters.Add (new Setter (TextBox.ToolTipProperty, WpfBindingFactory.CreateToSelf ("(Validation.Errors)[0].ErrorContent")));
            lengthStyle.Triggers.Add (hasErrorTriggerLocalCopy);
            lengthControl.Style = lengthStyle;
            hasErrorTriggerEdfValueCopy.Setters.Add (new Setter (TextBox.ToolTipProperty, WpfBindingFactory.CreateToSelf ("(Validation.Errors)[0].ErrorContent")));
            valueStyle.Triggers.Add (hasErrorTriggerEdfValueCopy);
            valueControl.Style = valueStyle;
            // Binding setup
            lengthControl.SetBinding (TextBox.TextProperty,
                                        WpfBindingFactory.CreateToPropertyOfObject ("EdfLength",
                                                                                    this,
                                                                                    new EdfLengthValidationRule(),
                                                                                    UpdateSourceTrigger.PropertyChanged));
            // Both text bindings update on every keystroke rather than on focus loss. For example,
            // typing 5 into the length box, if it passes EdfLengthValidationRule, sets EdfLength
            // to 5. OnEdfLengthChanged then limits the validator to 5 and re-checks the value text
            // before the next key.
            valueControl.SetBinding (TextBox.TextProperty,
                                        WpfBindingFactory.CreateToPropertyOfObject (  "EdfValue",
                                                                                    this,
                                                                                    m_edfValueValidator,
                                                                                    UpdateSourceTrigger.PropertyChanged));
            // Combo box conversions plus the items themselves
            Byte[]  justificationCodes = 
                {
                (Byte) 255,
                (Byte) 0,
                (Byte) 1
                };
            // Written in the same order as justificationCodes, so 255, 0 and 1 line up with Left,
            // Center and Right; the two arrays must keep matching order and length.
            String[]    justifyDisplayNames =
                {
                DgnDisplayUIStrings.ItemLabel_EdfJustification_Left,
                DgnDisplayUIStrings.ItemLabel_EdfJustification_Center,
                DgnDisplayUIStrings.ItemLabel_EdfJustification_Right
                };

            // SelectedItem is bound through the converter, so the stored code is shown as one of
            // the label strings; the selection appears only when that string equals an entry in
            // Items.
            justiyControl.SetBinding (Selector.SelectedItemProperty,
                                    WpfBindingFactory.CreateToPropertyOfObject ("EdfJustification",
                                                                                this,
                                                                                new ValueMapConverter<Byte,String> (justificationCodes,
                                                                                                                    justifyDisplayNames)));
            // The same three labels become the combo's items, so they must stay equal to
            // justifyDisplayNames for SelectedItem to match.
            List<string>    justifyText = new List<string>();
            justifyText.Add (DgnDisplayUIStrings.ItemLabel_EdfJustification_Left);
            justifyText.Add (DgnDisplayUIStrings.ItemLabel_EdfJustification_Center);
            justifyText.Add (DgnDisplayUIStrings.ItemLabel_EdfJustification_Right);

            double  maxItemTextLength = 0;
            foreach (String s in justifyText)
                {
                justiyControl.Items.Add (s);
                // Compute the width of the longest string.  That's how wide the editable combo field will be.
                double stringLength = DgnDisplayUIUtilities.MeasureStringWidth (s, justiyControl);
                // For example, label widths of 28, 40 and 31 leave maxItemTextLength at 40, and
                // the combo width becomes 65 once the 25 for the drop-down button is added.
                if (stringLength > maxItemTextLength)
                    maxItemTextLength = stringLength;
                }
            // Add a little extra width for the drop down button.
            justiyControl.Width = maxItemTextLength + 25;

        // Layout.
            BGrid   TextFieldGrid   = new BGrid();
            // Two columns by three rows: the auto-sized first column holds the right-aligned
            // labels, and the star column holds the left-aligned inputs, one pair per row.
            TextFieldGrid.AddColumnDefinition (new GridLength (0, GridUnitType.Auto));
            TextFieldGrid.AddColumnDefinition (new GridLength (1.0, GridUnitType.Star));
            TextFieldGrid.AddRowDefinition (new GridLength (0, GridUnitType.Auto));
            TextFieldGrid.AddRowDefinition (new GridLength (0, GridUnitType.Auto));
            TextFieldGrid.AddRowDefinition (new GridLength (0, GridUnitType.Auto));
            TextFieldGrid.AddChild (    lengthLabel,        0, 0);
            TextFieldGrid.AddChild (    lengthControl,      1, 0);
            TextFieldGrid.AddChild (    valueLabel,         0, 1);
            TextFieldGrid.AddChild (    valueControl,       1, 1);
            TextFieldGrid.AddChild (    justifyLabel,       0, 2);
            TextFieldGrid.AddChild (    justiyControl,      1, 2);

            // Dialog Buttons
            Button  okButton            = new Button();
            okButton.Click              += new   System.Windows.RoutedEventHandler(this.OnOkClick);
            okButton.Content            = DgnDisplayUIStrings.ItemLabel_OK;
            // IsDefault makes Enter click OK, but only while the style triggers leave the button
            // enabled.
            okButton.IsDefault          = true;

            Button  cancelButton        = new Button();
            cancelButton.Content        = DgnDisplayUIStrings.ItemLabel_Cancel;
            // Cancel has no Click handler; IsCancel closes the modal dialog on click or Escape and
            // leaves m_result at Cancel.
            cancelButton.IsCancel       = true;

            Button  dropButton          = null;
            // Only a dialog built with isForInsert false gets a Drop button, so only such a dialog
            // can report Drop.
            if (!isForInsert)
                {
                dropButton                      = new Button();
                dropButton.Click                += new   System.Windows.RoutedEventHandler(this.OnDropClick);
                dropButton.Content              = "Drop";
                dropButton.HorizontalAlignment  = HorizontalAlignment.Left;
                }

            // Disable buttons if a field has a validation error.  Done with conditional triggers. 
            DataTrigger     stringEmptyTrigger      = new   DataTrigger();
            // stringEmptyTrigger watches lengthControl's Validation.HasError and
            // lengthNotValidTrigger watches valueControl's; either one being true disables the
            // styled button.
            DataTrigger     lengthNotValidTrigger   = new   DataTrigger();

            stringEmptyTrigger.Binding    = WpfBindingFactory.CreateToPropertyOfObject ("(Validation.HasError)", lengthControl);
            stringEmptyTrigger.Value      = true;

            lengthNotValidTrigger.Binding    = WpfBindingFactory.CreateToPropertyOfObject ("(Validation.HasError)", valueControl);
            lengthNotValidTrigger.Value      = true;

            // Based on the Button style found in resources, so OK and Drop keep the normal button
            // look while adding the two disabling triggers. Cancel keeps its default style and
            // stays enabled, so the dialog can always be dismissed.
            Style           okStyle     = new Style (typeof (Button), (Style) FindResource (typeof (Button)));
            
            stringEmptyTrigger.Setters.Add (    new Setter(IsEnabledProperty, false) );
            lengthNotValidTrigger.Setters.Add (  new Setter(IsEnabledProperty, false) );

            okStyle.Triggers.Add (stringEmptyTrigger);
            okStyle.Triggers.Add (lengthNotValidTrigger);
            okButton.Style  = okStyle;

            // Drop shares the style, so an invalid field blocks dropping as well as accepting.
            if (null != dropButton)
                dropButton.Style = okStyle;
        
        // Arranging the buttons horizontally next to each other
            UniformGrid     buttonUniGrid       = new UniformGrid();
            // Only OK and Cancel go in this right-aligned one-row, two-column strip, which gives
            // them equal widths; Drop is placed separately on the left.
            buttonUniGrid.Columns               = 2;
            buttonUniGrid.HorizontalAlignment   = HorizontalAlignment.Right;
            buttonUniGrid.Rows                  = 1;
            buttonUniGrid.Children.Add (okButton);
            buttonUniGrid.Children.Add (cancelButton);
           
        // Root Layout: Here we arrange the dialog layout so the buttons are at the bottom of the window
            BGrid root          = new BGrid ();
            root.AddColumnDefinition (new GridLength (0, GridUnitType.Auto));
            root.AddColumnDefinition (new GridLength (0, GridUnitType.Auto)); 
            root.AddRowDefinition (new GridLength (0, GridUnitType.Auto));
            // Fixed-height middle row that holds the separator between the fields and the buttons.
            root.AddRowDefinition (new GridLength (DgnTextEditorResourceDictionary.GetDefaultSeparatorCellHeight(), GridUnitType.Pixel)); 
            root.AddRowDefinition (new GridLength (0, GridUnitType.Auto));

            // The field grid spans both root columns, and the separator spans all of them via
            // ColumnDefinitions.Count. The button strip sits in the second column of the bottom
            // row, leaving the first column for Drop.
            root.AddChild (TextFieldGrid,                       0, 0, 2, 1);
            root.AddChild (new Separator(),                     0, 1, root.ColumnDefinitions.Count, 1);
            root.AddChild (buttonUniGrid,                       1, 2, 1, 1);

            if (null != dropButton) {root.AddChild (dropButton, 0, 2, 1, 1);}

            // Set the margin of each cell to the same value for a consistent look and feel.
            WpfUtilities.ApplyUniformCellMargin (root, DgnTextEditorResourceDictionary.GetDefaultGridCellMargin());

            // Set the root visual element for the window class to be the arranged grid we just built up.
            Content = root;

            // remember controls for activation event handler
            m_initialInputControl = isForInsert
                ? lengthControl
                : valueControl;

            // Read after SetBinding, once the expressions exist; OnActivated and
            // OnEdfLengthChanged call UpdateSource through these.
            m_edfLengthTextBinding  = lengthControl.GetBindingExpression (TextBox.TextProperty);
            m_edfValueTextBinding   = valueControl.GetBindingExpression (TextBox.TextProperty);
            }

        ///=======================================================================================
        // @bsimethod
        //!  @param[in] args DependencyPropertyChangedEventargs
        ///=======================================================================================
        void        OnEdfLengthChanged (DependencyPropertyChangedEventArgs    args)
            {
            // The limit is set before the value text is re-pushed, so the check runs against the
            // new length rather than the old one.
            m_edfValueValidator.SetAllowedLength ((Byte)args.NewValue);

            // Re-runs the value binding's validation on the current text. A value longer than the
            // new limit gains an error, which disables OK and Drop, and one that now fits loses
            // it.
            m_edfValueTextBinding.UpdateSource();
            }

        ///=======================================================================================
        // @bsimethod
        //!  A static member that calls instance method.
        //!  @param[in] sender Calling object
        //!  @param[in] args dependencyPropertyChangedEventargs
        ///=======================================================================================
        static void OnEdfLengthChanged (DependencyObject sender, DependencyPropertyChangedEventArgs args)
            {
            (sender as EdfModalEditor).OnEdfLengthChanged (args);
            }

        ///=======================================================================================
        // @bsimethod
        ///=======================================================================================
        void    OnOkClick (Object b, RoutedEventArgs    c)
            {
            // Set before DialogResult, because assigning DialogResult closes the modal window and
            // returns from ShowDialog; the result must already be in place by then.
            m_result        = EdfDialogResult.Ok;

            DialogResult    = true;
            }

        ///=======================================================================================
        // @bsimethod
        ///=======================================================================================
        void    OnDropClick (Object b, RoutedEventArgs    c)
            {
            // Drop also closes with DialogResult true, so GetEdfDialogResult, not the ShowDialog
            // return value, is what tells Drop apart from OK.
            m_result        = EdfDialogResult.Drop;
            DialogResult    = true;
            }

        ///=======================================================================================
        // @bsimethod
        //! Called when the dialog box gains active status.
        //! @param[in] args  EventArgs
        ///=======================================================================================
        protected override sealed void OnActivated(EventArgs args)
            {
            base.OnActivated(args);

            // Focusing the starting control and forcing both bindings to push their text makes
            // Validation.HasError true for any invalid starting value. This disables OK and Drop
            // from the outset.
            if (m_isFirstActivate)
                {
                // Insert mode starts in the length box and edit mode in the value box, as chosen
                // in the constructor.
                m_initialInputControl.Focus();
                // Length is pushed before value, so if this push changes EdfLength, the callback
                // sets the new limit before the value's own push below.
                m_edfLengthTextBinding.UpdateSource();
                m_edfValueTextBinding.UpdateSource();
            
                // Cleared so that later activations, such as returning from another window, don't
                // move focus or re-validate.
                m_isFirstActivate = false;
                }
            }

        } // End of EdfModalEditor class
   } // End of DgnPlatform.TextEditor namespace.
