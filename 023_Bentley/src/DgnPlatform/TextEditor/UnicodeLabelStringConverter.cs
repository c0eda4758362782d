using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Data;

namespace Bentley.DgnPlatform.TextEditor
{
    /// <summary>
    /// Converts a Unicode value to formated strings.
    /// </summary>
    internal sealed class UnicodeLabelStringConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members
        /// <summary>
        /// Returns the label "code" or "code description", or a fixed text for fonts without
        /// Unicode data.
        /// </summary>
        public unsafe object Convert (object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Bindings pass null or unset entries while the popup sets up; those cases give an
            // empty label instead of an error.
            if (values != null && 2== values.Length && null != values [0] && null != values [1])
            {
                // first bound parameter is glyph code
                
                // second bound parameter is the DgnFontHolder
                DgnFontHolder holder = values [1] as DgnFontHolder;
                if (null == holder)
                {
                    // since we're bound to lists of uint and DgnFontHolder, we shouldn't
                    // get called until the list of uint is bound to a DgnFont.
                    // This listbox is created in such a way that the uint bindings are fixed
                    // before setting the DgnFont.
                    Debug.Assert (false, "UnicodeLabelStringConverter expects two values: UInt32, DgnFontHolder (in that order)." );
                    return string.Empty;
                }

                // This check runs before the code type check, so a font without Unicode data gets
                // its label even when values[0] is not a UInt32.
                if (!holder.GetFont()->HasUnicodeData())
                {
                    return DgnDisplayUIStrings.ItemLabel_SymbolNoUnicodeData;
                }


                if (!typeof (UInt32).IsInstanceOfType (values [0]))
                {
                    // since we're bound to lists of uint and DgnFontHolder, we shouldn't
                    // get called until the list of uint is bound to a DgnFont.
                    // This listbox is created in such a way that the uint bindings are fixed
                    // before setting the DgnFont.
                    Debug.Assert (false, "UnicodeLabelStringConverter expects two values: UInt32, DgnFontHolder (in that order).");
                    // UnsetValue lets the binding use its fallback value instead of showing a
                    // wrong label.
                    return DependencyProperty.UnsetValue;
                }

                // Get symbol name(s)
                UInt32 glyphCode = (UInt32) values [0];
                
                // Example: with a description format of "{0}: {1}", code 65 and description "LATIN
                // CAPITAL LETTER A" give "65: LATIN CAPITAL LETTER A".
                string unicodeDescription = SymbolSelectorBase.GetUnicodeCharacterDescription (glyphCode);
                if (string.IsNullOrEmpty (unicodeDescription))
                {
                    // An empty description from the lookup still shows the numeric code.
                    return string.Format (DgnDisplayUIStrings.ItemLabel_SymbolUnicodeNoDescriptionFormat, glyphCode);
                }
                else
                {
                    return string.Format (DgnDisplayUIStrings.ItemLabel_SymbolUnicodeDescriptionFormat, glyphCode, unicodeDescription);
                }
            }
            else
            {
                return string.Empty;
            }
        }

        public object[] ConvertBack (object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            Debug.Assert (false, "UnicodeLabelStringConverter cannot ConvertBack." );
            return null;
        }
        #endregion
    }
}
