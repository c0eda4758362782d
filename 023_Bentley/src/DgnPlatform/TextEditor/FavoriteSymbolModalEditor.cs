/*
 * Builds in code a modal window that shows a favorite symbol's font and code point and lets the
 * user edit its description. Every control binds through the window's Symbol property with paths
 * such as "Symbol.Description", so the caller can assign Symbol after construction and before
 * showing the dialog. The description is checked on each change. While it is invalid, a tooltip
 * shows the error and the OK button is disabled. OK sets DialogResult to true, and Cancel closes
 * through the IsCancel button.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Bentley.UI.Controls.Wpf;

namespace Bentley.DgnPlatform.TextEditor
    {
    /// <summary>
    /// Window for adding or editing a favorite symbol.
    /// </summary>
    internal sealed class FavoriteSymbolModalEditor : Window
        {
        #region Data Members

        /// <summary>
        /// The FavoriteSymbol being edited, null by default. All three value bindings resolve
        /// through this property.
        /// </summary>
        public static readonly DependencyProperty SymbolProperty = DependencyProperty.Register ("Symbol", typeof (FavoriteSymbol),
                                                typeof (FavoriteSymbolModalEditor), new FrameworkPropertyMetadata (null));

        /// <summary>
        /// Makes the focus and forced validation in OnActivated run only on the first activation.
        /// </summary>
        bool                    m_isFirstActivate;
        /// <summary>
        /// Both fields are filled at the end of the constructor, after the description box and its
        /// binding exist.
        /// </summary>
        UIElement               m_initialInputControl;
        BindingExpression       m_descriptionTextBinding;

        #endregion

        #region Constructor

        /// <summary>
        /// isForAdd only chooses between the Add and Edit window titles; layout and behavior are
        /// otherwise the same.
        /// </summary>
        public FavoriteSymbolModalEditor ([MarshalAs (UnmanagedType.U1)] bool isForAdd)
            {
            m_isFirstActivate = true;
            m_initialInputControl = null;
            m_descriptionTextBinding = null;

            // Merges the shared text-editor resource dictionary, whose default separator height
            // and cell margin are also used for the layout below.
            Resources.MergedDictionaries.Add (DgnTextEditorResourceDictionary.GetSharedInstance());
            Background = SystemColors.ControlBrush;
            // The window sizes itself to the grid of controls instead of taking a fixed size.
            SizeToContent = SizeToContent.WidthAndHeight;
            SnapsToDevicePixels = true;

            Title = isForAdd ? DgnDisplayUIStrings.WindowTitle_ModalFavoriteSymbolEditor_Add : 
                               DgnDisplayUIStrings.WindowTitle_ModalFavoriteSymbolEditor_Edit;

            WindowStartupLocation = WindowStartupLocation.CenterOwner;

            #region  Make and Set Content

            TextBlock   fontLabel = new TextBlock
                                        {
                                        Text = DgnDisplayUIStrings.ItemLabel_FavoriteSymbolFont,
                                        HorizontalAlignment = HorizontalAlignment.Right,
                                        VerticalAlignment = VerticalAlignment.Center
                                        };

            TextBlock   codePointLabel = new TextBlock
                                            {
                                            Text = DgnDisplayUIStrings.ItemLabel_FavoriteSymbolCodePoint,
                                            HorizontalAlignment = HorizontalAlignment.Right,
                                            VerticalAlignment = VerticalAlignment.Center
                                            };

            TextBlock   descriptionLabel = new TextBlock
                                            {
                                            Text = DgnDisplayUIStrings.ItemLabel_FavoriteSymbolDescription,
                                            HorizontalAlignment = HorizontalAlignment.Right,
                                            VerticalAlignment = VerticalAlignment.Center
                                            };

            Label       fontValue = new Label
                                        {
                                        HorizontalAlignment = HorizontalAlignment.Left,
                                        Padding = new Thickness (0.0),
                                        VerticalAlignment = VerticalAlignment.Center
                                        };

            TextBlock   codePointValue = new TextBlock
                                            {
                                            HorizontalAlignment = HorizontalAlignment.Left,
                                            VerticalAlignment = VerticalAlignment.Center
                                            };

            SelectOnFocusTextBox    descriptionValue = new SelectOnFocusTextBox
                                            {
                                            HorizontalAlignment = HorizontalAlignment.Left,
                                            VerticalAlignment = VerticalAlignment.Center
                                            };

            // Fixes the box width at the measured width of 25 'W' characters in the box's own
            // font, so the box does not grow as text is typed.
            descriptionValue.Width = DgnDisplayUIUtilities.MeasureStringWidth (new string ('W', 25), descriptionValue);
            // When validation fails, the tooltip binds to the first entry in Validation.Errors,
            // which shows the message from FavoriteSymbolDescriptionValidationRule.
            descriptionValue.Style = new Style (typeof (TextBox))
                                        {
                                        Triggers = 
                                            {
                                            new Trigger
                                                {
                                                Property = Validation.HasErrorProperty,
                                                Value = true,
                                                Setters =
                                                    {
                                                    new Setter (
                                                    FrameworkElement.ToolTipProperty,
                                                    WpfBindingFactory.CreateToSelf ("(Validation.Errors)[0].ErrorContent"))
                                                    }
                                                }
                                            }
                                        };

            // Shows whatever object the symbol's Font property holds as the label's content.
            fontValue.SetBinding (ContentControl.ContentProperty, WpfBindingFactory.CreateToPropertyOfObject ("Symbol.Font", this));
                    
            // Displays Symbol.Symbol as hex text through the converter, for example "0x0041" for
            // "A".
            codePointValue.SetBinding (TextBlock.TextProperty, 
                                       WpfBindingFactory.CreateToPropertyOfObject ("Symbol.Symbol", this, 
                                       new FavoriteSymbolCodePointValueConverter()));

            // Attaches the validation rule with a PropertyChanged trigger, so the description is
            // checked on every keystroke, not only when focus leaves the box.
            descriptionValue.SetBinding (TextBox.TextProperty, 
                                        WpfBindingFactory.CreateToPropertyOfObject ("Symbol.Description", this, 
                                        new FavoriteSymbolDescriptionValidationRule(), UpdateSourceTrigger.PropertyChanged));

            //  Content
            BGrid   inputGrid = new BGrid();

            // Column 0 sizes to the longest label, and column 1 takes the rest of the width. There
            // is one auto row for each of the three fields.
            inputGrid.AddColumnDefinition (GridLength.Auto);
            inputGrid.AddColumnDefinition (new GridLength (1.0, GridUnitType.Star));
            inputGrid.AddRowDefinition (GridLength.Auto);
            inputGrid.AddRowDefinition (GridLength.Auto);
            inputGrid.AddRowDefinition (GridLength.Auto);
            
            // The calls here put labels in column 0 and values in column 1, which matches the two
            // columns defined above and shows that AddChild takes the column before the row.
            inputGrid.AddChild (fontLabel, 0, 0);
            inputGrid.AddChild (fontValue, 1, 0);
            inputGrid.AddChild (codePointLabel, 0, 1);
            inputGrid.AddChild (codePointValue, 1, 1);
            inputGrid.AddChild (descriptionLabel, 0, 2);
            inputGrid.AddChild (descriptionValue, 1, 2);

            // IsDefault lets Enter press OK. The DataTrigger watches the description box's
            // Validation.HasError and disables OK while it is true, so Enter cannot accept an
            // invalid description either.
            Button  okButton = new Button
                                {
                                Content = DgnDisplayUIStrings.ItemLabel_OK,
                                IsDefault = true,
                                Style = new Style (typeof (Button))
                                            {
                                            Triggers = 
                                                {
                                                new DataTrigger
                                                    {
                                                    Binding = WpfBindingFactory.CreateToPropertyOfObject ("(Validation.HasError)", descriptionValue),
                                                    Value = true,
                                                    Setters = 
                                                        {
                                                        new Setter (UIElement.IsEnabledProperty, false)
                                                        }
                                                    }
                                                }
                                            }
                                };
            // Clicking OK closes the modal dialog by setting DialogResult.
            okButton.Click += OnOkClick;

            // IsCancel lets Esc or a click close the dialog without the OK handler, so
            // DialogResult is not set to true.
            Button  cancelButton = new Button
                                        {
                                        Content = DgnDisplayUIStrings.ItemLabel_Cancel,
                                        IsCancel = true
                                        };

            // One row of two uniform columns gives OK and Cancel the same width, aligned to the
            // right.
            UniformGrid     buttonBox = new UniformGrid
                                            {
                                            Columns = 2,
                                            HorizontalAlignment = HorizontalAlignment.Right,
                                            Rows = 1
                                            };

            buttonBox.Children.Add (okButton);
            buttonBox.Children.Add (cancelButton);

            BGrid   mainLayoutGrid = new BGrid();

            mainLayoutGrid.AddColumnDefinition (GridLength.Auto);
            mainLayoutGrid.AddRowDefinition (GridLength.Auto);
            // A fixed-pixel middle row holds the separator between the inputs and the buttons.
            mainLayoutGrid.AddRowDefinition (new GridLength (DgnTextEditorResourceDictionary.GetDefaultSeparatorCellHeight(), 
                                                             GridUnitType.Pixel));
            mainLayoutGrid.AddRowDefinition (GridLength.Auto);

            mainLayoutGrid.AddChild (inputGrid, 0, 0);
            mainLayoutGrid.AddChild (new Separator(), 0, 1);
            mainLayoutGrid.AddChild (buttonBox, 0, 2);

            // Applies the shared default margin to the cells of the main grid.
            WpfUtilities.ApplyUniformCellMargin (mainLayoutGrid, DgnTextEditorResourceDictionary.GetDefaultGridCellMargin());
            Content = mainLayoutGrid; 

            #endregion
            
            // Saved for OnActivated. The binding expression exists only because SetBinding was
            // called on the box above.
            m_initialInputControl = descriptionValue;
            m_descriptionTextBinding = descriptionValue.GetBindingExpression (TextBox.TextProperty);
            }
        #endregion

        #region Properties

        public FavoriteSymbol Symbol
            {
            get { return (FavoriteSymbol) GetValue (SymbolProperty); }
            set { SetValue (SymbolProperty, value); }
            }

        #endregion

        #region Methods

        /// <summary>
        /// On the first activation only, focuses the description box and pushes its text to the
        /// source, which runs the validation rule. An empty description on a new symbol therefore
        /// shows its error and disables OK as soon as the dialog opens. Later activations, such as
        /// switching back to the window, leave focus and validation alone.
        /// </summary>
        protected override sealed void OnActivated (EventArgs args)
            {
            base.OnActivated (args);

            //  It might already be out of date so we force it to be updated once the dialog is open.
            if (m_isFirstActivate)
                {
                m_initialInputControl.Focus();
                m_descriptionTextBinding.UpdateSource();
                m_isFirstActivate = false;
                }
            }

        /// <summary>
        /// Setting DialogResult on a window shown with ShowDialog closes it and makes ShowDialog
        /// return true.
        /// </summary>
        void OnOkClick (object sender, RoutedEventArgs args)
            {
            DialogResult = true;
            }

        #endregion
        }
    }
