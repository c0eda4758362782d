using System.Globalization;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows;

namespace Bentley.DgnPlatform.TextEditor
{
    /// <summary>
    /// A helper class that adapts DgnFonts for use by comboboxes or other widgets that take INotifyPropertyChanged compliant objects as arguments
    /// </summary>
    public sealed class DgnFontHolder : INotifyPropertyChanged
    {
        /// <summary>
        /// These icon caches are static, so they are shared by every holder.
        /// </summary>
        private static ImageSource s_rscIcon;
        private static ImageSource s_shxIcon;
        private static ImageSource s_ttIcon;

        private unsafe DgnFont*    m_font;
        private string             m_label;

        /// <summary>Associated property.</summary>
        /// <returns>
        /// The associated property
        /// </returns>
        public unsafe string Label
        {
            get
            {
                // The name is copied from native memory once and cached, so later renames of the
                // native font do not show here.
                if (null == m_label)
                    m_label = new string (NativeMethods.GetStringChars (NativeMethods.GetFontName (m_font)));
                return m_label;
            }
        }

        /// <summary>Associated RSC font number for Rsc fonts, or nullptr for nonrsc fonts.</summary>
        /// <returns>
        /// The associated RSC font number for Rsc fonts, or nullptr for nonrsc fonts.
        /// </returns>
        public unsafe string RscFontNumber
        {
            get
            {
                // Only RSC fonts have a number; every other font type gives null.
                if (DgnFontType.Rsc != NativeMethods.GetFontType (m_font))
                    return null;
                // The invariant culture keeps the number's digits free of locale formatting.
                return NativeMethods.GetRscFontNumber ((DgnRscFont*) m_font).ToString (CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Horizontal extent of the RSC number to be displayed for this font.</summary>
        /// <returns>
        /// The horizontal extent of the RSC number to be displayed for this font.
        /// </returns>
        public double RscFontNumberWidth
        {
            get
            {
                // The width is the width of a fixed three-digit sample in the system message font,
                // so it is the same for every font. This gives the number column one common width.
                CultureInfo cultureInfo = CultureInfo.CurrentCulture;
                FlowDirection flowDirection = FlowDirection.LeftToRight;
                // A null brush is enough here because only the width is read.
                Brush brush = (Brush)null;

                Typeface typeFace = new Typeface (SystemFonts.MessageFontFamily,
                                                  SystemFonts.MessageFontStyle,
                                                  SystemFonts.MessageFontWeight,
                                                  FontStretches.Medium);

                string sampleRscNumber = "888";

                FormattedText formattedText = new FormattedText (sampleRscNumber,
                                                                 cultureInfo,
                                                                 flowDirection,
                                                                 typeFace,
                                                                 SystemFonts.MessageFontSize,
                                                                 brush);

                return formattedText.Width;

            }
        }

        /// <param name="rhs">
        /// The font to associate with this helper object
        /// </param>
        public unsafe DgnFontHolder (DgnFont* rhs)
        {
            // The holder stores the native pointer and does not own or free it.
            m_font = rhs;
        }

        /// <summary>Determines whether the specified object is equal to the current object.</summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="rhs">
        /// The object to compare with the current object.
        /// </param>
        public override unsafe bool Equals (object rhs)
        {
            DgnFontHolder rhsHolder = rhs as DgnFontHolder;

            if (null == rhsHolder)
                return false;

            // Two holders are equal when both the font name and the font type match, so fonts of
            // different types with the same name stay distinct. GetHashCode is not overridden to
            // match this.
            return NativeMethods.AreNamesEqual (NativeMethods.GetFontName (m_font), NativeMethods.GetFontName (rhsHolder.m_font)) &&
                ((NativeMethods.GetFontType (m_font) == NativeMethods.GetFontType (rhsHolder.m_font)));
        }

        /// <summary>Returns a string that represents the current object.</summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString ()
        {
            return Label;
        }

        public unsafe DgnFont* GetFont ()
        {
            return m_font;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
