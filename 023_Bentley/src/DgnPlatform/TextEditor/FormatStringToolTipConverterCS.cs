using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace Bentley.DgnPlatform.TextEditor
{
    /**
    This class applies a specified format string to a tooltip string, before registering the tooltip with a TextBlock.
    **/
    internal sealed partial class FormatStringToolTipConverter: IValueConverter
    {
        #region members

        string m_baseString;
        string m_formatString;

        #endregion // members

        #region functions : OO
        
        /**
         @param [in] baseString    The tooltip without any additional formatting or parameters supplied.
         @param [in] formatString  The format string to be applied to the supplied tooltip string.
        */
        public FormatStringToolTipConverter(string baseString, string formatString)
        {
            m_baseString = baseString;
            m_formatString = formatString;
        }
        
        #region IValueConverter:: Members

        /**
        @param [in] value    The parameter used to format the tooltip string.
        */
        public object Convert(object value, Type __unnamed001, object __unnamed002, System.Globalization.CultureInfo __unnamed003)
        {
            // The result is a TextBlock rather than a string so that long tooltips wrap instead of
            // running off as one line.
            string formattedString;
            // Assume that if no additional information is provided in <value>...no formatting needs to take place.
            if (null == value)
            {
                formattedString = m_baseString;
            }
            else
            {
                // In the format string, placeholder {0} receives the base tooltip and {1} receives
                // the value, e.g. "{0} ({1})" with "Bold" and "Ctrl+B" gives "Bold (Ctrl+B)".
                formattedString = string.Format(m_formatString, m_baseString, value);
            }

            // A new TextBlock is built on every call, so each binding gets its own element and
            // none is shared between parents.
            TextBlock textBlock = new TextBlock();
            textBlock.Text = formattedString;
            // Wrapping only takes effect when the tooltip limits the block's width.
            textBlock.TextWrapping = System.Windows.TextWrapping.Wrap;
            
            return textBlock;
        }

        #endregion // IValueConverter:: Members
        #endregion // functions : OO
    };
} // namespace Bentley.DgnPlatform.TextEditor
