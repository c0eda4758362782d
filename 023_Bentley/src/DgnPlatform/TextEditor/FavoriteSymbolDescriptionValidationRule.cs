/*
 * Supplies the binding helpers for the favorite-symbol editor. A validation rule rejects a missing
 * or empty description. Two one-way converters turn the Symbol string into its code point through
 * FavoriteSymbol.CharacterToCodePoint: one returns hex text for display, the other returns the raw
 * UInt32. Neither converter supports converting back.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Bentley.DgnPlatform.TextEditor
    {
    internal sealed class FavoriteSymbolDescriptionValidationRule : ValidationRule
        {
        #region Methods

        /// <summary>
        /// Fails with the same localized message for a null value and for a value whose text is
        /// empty. A description of only spaces is not empty, so it passes.
        /// </summary>
        public override ValidationResult Validate (object value, CultureInfo __unnamed001)
            {
            if (null == value)
                return new ValidationResult (false, string.Format(DgnDisplayUIStrings.ToolTip_FavoriteSymbolError_DescriptionRequired));

            // Covers non-null values whose ToString() returns an empty string, such as an empty
            // TextBox.
            if (string.IsNullOrEmpty (value.ToString()))
                return new ValidationResult (false, string.Format(DgnDisplayUIStrings.ToolTip_FavoriteSymbolError_DescriptionRequired));

            // A valid result carries no error content, so the Validation.Errors tooltip trigger in
            // the editor does not fire.
            return new ValidationResult (true, null);
            }

        #endregion
        }


    /// <summary>
    ///  Value converter to present code point in format: 0x%04X
    /// </summary>
    internal sealed class FavoriteSymbolCodePointValueConverter : IValueConverter
        {
        /// <summary>
        /// Formats the code point as "0x" followed by at least four uppercase hex digits. For
        /// example, "A" gives 65, which gives "0x0041".
        /// </summary>
        public object Convert (object value, Type __unnamed001, object __unnamed002, CultureInfo __unnamed003)
            {
            string  symbol = value as string;

            // Any value that is not a string, null included, asserts in debug builds and returns
            // UnsetValue, so the binding shows no value.
            if (null == symbol)
                {
                System.Diagnostics.Debug.Assert (false, "Unexpected value in FavoriteSymbolCodePointValueConverter.");
                return DependencyProperty.UnsetValue;
                }

            UInt32  codePoint = FavoriteSymbol.CharacterToCodePoint (symbol);

            // "X4" pads the number but does not cut it, so a code point above 0xFFFF shows five or
            // more digits, such as 0x1F600.
            return "0x" + codePoint.ToString ("X4");
            }

        /// <summary>
        /// One-way only; this always asserts in debug builds and returns UnsetValue.
        /// </summary>
        public object ConvertBack (object value, Type __unnamed001, object __unnamed002, CultureInfo __unnamed003)
            {
            System.Diagnostics.Debug.Assert(false, "FavoriteSymbolCodePointValueConverter cannot ConvertBack.");
            return DependencyProperty.UnsetValue;
            }
        }


    /// <summary>
    ///  Value converter to convert UIntSymbolChar to equivalent unsigned integer value.
    /// </summary>
    internal sealed class FavoriteSymbolCodePointUInt32Converter : IValueConverter
        {
        /// <summary>
        /// Returns the boxed UInt32 code point instead of text. An empty string gives 0.
        /// </summary>
        public object Convert (object value, Type __unnamed001, object __unnamed002, CultureInfo __unnamed003)
            {
            string symbol = value as string;

            if (null == symbol)
                {
                System.Diagnostics.Debug.Assert (false, "Unexpected value in FavoriteSymbolCodePointUInt32Converter.");
                return DependencyProperty.UnsetValue;
                }

            return FavoriteSymbol.CharacterToCodePoint (symbol);
            }

        /// <summary>
        /// Converting back is unsupported: it asserts in debug builds and hands the binding
        /// UnsetValue.
        /// </summary>
        public object ConvertBack (object value, Type __unnamed001, object __unnamed002, CultureInfo __unnamed003)
            {
            System.Diagnostics.Debug.Assert(false, "FavoriteSymbolCodePointUInt32Converter cannot ConvertBack.");
            return DependencyProperty.UnsetValue;
            }
        }
    }
