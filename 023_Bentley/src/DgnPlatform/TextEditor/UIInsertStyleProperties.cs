using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Input;
using Bentley.UI.Controls.Wpf;

namespace Bentley.DgnPlatform.TextEditor
    {
    /// <summary>
    /// Holds properties for controlling insert styles.
    /// </summary>
    /// <remarks>
    /// This class serves as the backing store for a UI component used to set the graphic style for
    /// insert.  It corresponds closely, but not exactly; in particular, there are some differences
    /// between the Edit UI Control and the toolsettings-like properties below:
    ///
    /// <list>
    /// <item>The unit for FontHeight is meters, not microns</item>
    /// <item>There are no SSS-style properties in the toolsettings</item>
    /// <item>The Edit UI Control filters the available fonts based on stroke-center vs. shx.</item>
    /// </list>
    /// </remarks>
    internal sealed partial class UIInsertStyleProperties
        :
        DependencyObject
        {
        /// <summary>
        /// The model pointer is stored as given and never freed here; the caller keeps the model
        /// alive for this object's lifetime.
        /// </summary>
        private unsafe DgnModel* m_model;
        /// <summary>
        /// While this flag is true, StyleChanged notifications are meant to be held back so that a
        /// batch of property updates does not fire one event per property.
        /// </summary>
        private bool m_shouldSuppressStyleChangedEvents;
        /// <summary>
        /// Double.MinValue marks a mixed font height, meaning the selection holds several heights.
        /// ValidateFontHeight lets this value through as the only negative exception.
        /// </summary>
        public static double MIXED_FONT_HEIGHT = Double.MinValue;

        /// <summary>
        /// Subscribers receive a flag naming which style property changed. For example, a change to
        /// the named style carries FLAG_NAMED_TEXT_STYLE.
        /// </summary>
        public event UIInsertStylePropertiesChangedEventHandler StyleChanged;

        #region Dependency Property Declarations
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register (
                "Color",
                typeof (TextColorRep),
                typeof (UIInsertStyleProperties),
                new FrameworkPropertyMetadata (OnColorChanged));

        public static readonly DependencyProperty IsBoldProperty =
            DependencyProperty.Register (
                "IsBold",
                typeof (IconToggleState),
                typeof (UIInsertStyleProperties),
                new FrameworkPropertyMetadata (OnIsBoldChanged));

        /// <summary>
        /// The key is private, so only this class can change IsBoldAllowed. Outside code sees the
        /// read-only IsBoldAllowedProperty.
        /// </summary>
        private static readonly DependencyPropertyKey IsBoldAllowedPropertyKey =
            DependencyProperty.RegisterReadOnly (
                "IsBoldAllowed",
                typeof (bool),
                typeof (UIInsertStyleProperties),
                new FrameworkPropertyMetadata());

        public static readonly DependencyProperty IsBoldAllowedProperty =
            IsBoldAllowedPropertyKey.DependencyProperty;

        private static readonly DependencyPropertyKey IsBoldAllowedDetailsPropertyKey =
            DependencyProperty.RegisterReadOnly (
                "IsBoldAllowedDetails",
                typeof (string),
                typeof (UIInsertStyleProperties),
                new FrameworkPropertyMetadata());

        public static readonly DependencyProperty IsBoldAllowedDetailsProperty =
            IsBoldAllowedDetailsPropertyKey.DependencyProperty;

        public static readonly DependencyProperty IsItalicProperty =
            DependencyProperty.Register (
                "IsItalic",
                typeof (IconToggleState),
                typeof (UIInsertStyleProperties),
                new FrameworkPropertyMetadata (OnIsItalicChanged));

        public static readonly DependencyProperty IsMarginJustificationProperty =
            DependencyProperty.Register (
                "IsMarginJustification",
                typeof (bool),
                typeof (UIInsertStyleProperties),
                new FrameworkPropertyMetadata (OnIsMarginJustificationChanged));

        /// <summary>
        /// Changes to this property trigger OnIsRevertStyleAllowedChanged, which makes WPF re-query
        /// command availability.
        /// </summary>
        private static readonly DependencyPropertyKey IsRevertStyleAllowedPropertyKey =
            DependencyProperty.RegisterReadOnly (
                "IsRevertStyleAllowed",
                typeof (bool),
                typeof (UIInsertStyleProperties),
                new FrameworkPropertyMetadata (OnIsRevertStyleAllowedChanged));

        public static readonly DependencyProperty IsRevertStyleAllowedProperty =
            IsRevertStyleAllowedPropertyKey.DependencyProperty;

        public static readonly DependencyProperty IsUnderlineProperty =
            DependencyProperty.Register (
                "IsUnderline",
                typeof (IconToggleState),
                typeof (UIInsertStyleProperties),
                new FrameworkPropertyMetadata (OnIsUnderlineChanged));

        public static readonly DependencyProperty FontFaceProperty =
            DependencyProperty.Register (
                "FontFace",
                typeof (DgnFontHolder),
                typeof (UIInsertStyleProperties),
                new FrameworkPropertyMetadata (OnFontFaceChanged));

        /// <summary>
        /// The default of 0.0 must pass ValidateFontHeight. Registration throws if a default fails
        /// its validator.
        /// </summary>
        public static readonly DependencyProperty FontHeightProperty =
            DependencyProperty.Register (
                "FontHeight",
                typeof (Double),
                typeof (UIInsertStyleProperties),
                new FrameworkPropertyMetadata (0.0, OnFontHeightChanged),
                ValidateFontHeight);

        /// <summary>
        /// This value takes effect only when IsMarginJustification is false.
        /// </summary>
        public static readonly DependencyProperty JustificationProperty =
            DependencyProperty.Register (
                "Justification",
                typeof (UInt32),
                typeof (UIInsertStyleProperties),
                new FrameworkPropertyMetadata (OnJustificationChanged));

        public static readonly DependencyProperty NamedTextStyleProperty =
            DependencyProperty.Register (
                "NamedTextStyle",
                typeof (DgnTextStyleHolder),
                typeof (UIInsertStyleProperties),
                new FrameworkPropertyMetadata (OnNamedTextStyleChanged));

        /// <summary>
        /// No change callback is registered here, so replacing the list raises no StyleChanged
        /// event.
        /// </summary>
        public static readonly DependencyProperty NamedTextStylesProperty =
            DependencyProperty.Register (
                "NamedTextStyles",
                typeof (IEnumerable),
                typeof (UIInsertStyleProperties),
                new FrameworkPropertyMetadata());
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        public TextColorRep Color
            {
            get { return (TextColorRep) GetValue (ColorProperty); }
            set { SetValue (ColorProperty, value); }
            }
        /// <summary>
        /// Gets or sets whether the text is bold.
        /// </summary>
        public IconToggleState IsBold
            {
            get { return (IconToggleState) GetValue (IsBoldProperty); }
            set { SetValue (IsBoldProperty, value); }
            }
        /// <summary>
        /// Gets whether a change in IsBold is allowed.
        /// </summary>
        public bool IsBoldAllowed
            {
            get { return (bool) GetValue (IsBoldAllowedProperty); }
            // Setting through the key is the only way to write a read-only dependency property.
            // Passing IsBoldAllowedProperty instead would throw.
            private set { SetValue (IsBoldAllowedPropertyKey, value); }
            }
        /// <summary>
        /// Gets the reason a change in IsBold is not allowed, if applicable.
        /// </summary>
        public string IsBoldAllowedDetails
            {
            get { return (string) GetValue (IsBoldAllowedDetailsProperty); }
            // This is null or empty whenever there is no reason to report.
            private set { SetValue (IsBoldAllowedDetailsPropertyKey, value); }
            }
        /// <summary>
        /// Gets or sets whether the text is italic.
        /// </summary>
        public IconToggleState IsItalic
            {
            get { return (IconToggleState) GetValue (IsItalicProperty); }
            set { SetValue (IsItalicProperty, value); }
            }
        /// <summary>
        /// Gets or sets whether "Margin" justifies the text, rather than the direct "Justification" setting.
        /// </summary>
        public bool IsMarginJustification
            {
            get { return (bool) GetValue (IsMarginJustificationProperty); }
            set { SetValue (IsMarginJustificationProperty, value); }
            }
        /// <summary>
        /// Gets whether the intrinsic style values differ from those in the previous text style (if any).
        /// If no previous text style (or no previous text), true.
        /// </summary>
        public bool IsRevertStyleAllowed
            {
            get { return (bool) GetValue (IsRevertStyleAllowedProperty); }
            // Only this class sets the value, and the callback on the key then refreshes command
            // availability.
            private set { SetValue (IsRevertStyleAllowedPropertyKey, value); }
            }
        /// <summary>
        /// Gets or sets whether the text is underlined.
        /// </summary>
        public IconToggleState IsUnderline
            {
            get { return (IconToggleState) GetValue (IsUnderlineProperty); }
            set { SetValue (IsUnderlineProperty, value); }
            }
        // Note: These properties are used by EditUIControl, it is up to EditUIControl to filter the
        // available fonts and to set the unit on the view of FontHeight correctly.
        /// <summary>
        /// Gets or sets the font to be used for inserted text.
        /// </summary>
        public DgnFontHolder FontFace
            {
            get { return (DgnFontHolder) GetValue (FontFaceProperty); }
            set { SetValue (FontFaceProperty, value); }
            }
        /// <summary>
        /// Gets or sets the font height (in meters)  to be used for inserted text.
        /// </summary>
        public double FontHeight
            {
            get { return (double) GetValue (FontHeightProperty); }
            set { SetValue (FontHeightProperty, value); }
            }
        /// <summary>
        /// Gets or sets the justification to be used for inserted text.
        /// The IsMarginJustification property determines if the value here is actually used.
        /// </summary>
        public UInt32 Justification
            {
            get { return (UInt32) GetValue (JustificationProperty); }
            set { SetValue (JustificationProperty, value); }
            }
        /// <summary>
        /// Gets or sets the named text style to be used for inserted text.
        /// This would be a DgnTextStyle object if EditorManager used any types that the
        /// Toolsettings UI ForceDll could marshal.
        /// An EditUIControl maintains a collection of text styles, updates this
        /// (from DgnFileTextStyles).
        /// </summary>
        public DgnTextStyleHolder NamedTextStyle
            {
            get { return (DgnTextStyleHolder) GetValue (NamedTextStyleProperty); }
            set { SetValue (NamedTextStyleProperty, value); }
            }
        /// <summary>
        /// Gets or sets the collection of named text styles to be used for inserted text.
        /// This would be a IList of DgnTextStyle objects if EditorManager used any types that the
        /// Toolsettings UI ForceDll could marshal.
        /// The UI maintains a collection of text styles, based on the current insert model.
        /// </summary>
        public IEnumerable NamedTextStyles
            {
            get { return (IEnumerable) GetValue (NamedTextStylesProperty); }
            set { SetValue (NamedTextStylesProperty, value); }
            }
        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="UIInsertStyleProperties"/> class.
        /// </summary>
        /// <param name="model"></param>
        public unsafe UIInsertStyleProperties (DgnModel* model)
            {
            m_model = model;
            m_shouldSuppressStyleChangedEvents = false;
            }

        #region Change callbacks
        /// <summary>
        /// The cast uses "as", so this callback assumes it is registered only on
        /// UIInsertStyleProperties. Any other owner type would lead to a NullReferenceException.
        /// </summary>
        private static unsafe void OnNamedTextStyleChanged (DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
            {
            (dependencyObject as UIInsertStyleProperties).RaiseStyleChangedEvent (UIInsertStylePropertiesChangedEvent.FLAG_NAMED_TEXT_STYLE);
            }

        private static void OnIsRevertStyleAllowedChanged (DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
            {
            // Changing this value triggers a re-query of CanExecute on all commands. Without it, a
            // revert command would keep its stale enabled state until some unrelated input
            // arrived.
            CommandManager.InvalidateRequerySuggested ();
            }
        #endregion
        #region Value validators
        /// <summary>
        /// A false result makes SetValue throw ArgumentException, so an invalid height never
        /// reaches the property.
        /// </summary>
        private static bool ValidateFontHeight (object newValue)
            {
            double newDoubleVal = (double) newValue;
            // Accepted values are the mixed sentinel and anything zero or above. For example, 0.0
            // and 2.5 pass, while -0.001 fails. NaN also fails because every comparison with NaN
            // is false.
            return MIXED_FONT_HEIGHT == newDoubleVal || newDoubleVal >= 0.0;
            }
        #endregion
        }
    }
