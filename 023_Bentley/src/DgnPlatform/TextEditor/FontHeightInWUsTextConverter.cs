/*
 * Converts a text height held in the model's storage units into a two-decimal master-unit string
 * for display, and parses an edited string back into storage units, using the model pointer given
 * at construction for the scale.
 */
using System;
using System.Windows.Data;

namespace Bentley.DgnPlatform.TextEditor
{
    internal sealed unsafe class FontHeightInWUsTextConverter: IValueConverter
    {
        #region members

        DgnModel* m_model;

        #endregion // members

        #region functions : OO
        
        /**
         @param [in] model                    A model associated with the text being formatted.
        */
        public FontHeightInWUsTextConverter(DgnModel* model)
        {
            m_model = model;
        }
        
        #region IValueConverter:: Members

        public object Convert(object value, Type __unnamed001, object __unnamed002, System.Globalization.CultureInfo __unnamed003)
        {
            // The boxed value must be a double; the mixed-height sentinel is checked before any
            // division so a selection of mixed heights shows a placeholder instead of a number.
            double totalHeight = (double)value;
            if (UIInsertStyleProperties.MIXED_FONT_HEIGHT == totalHeight)
            {
                return "--";
            }

            // Example: with 1000 storage units per master unit, 2500 becomes 2.5 and is shown as
            // "2.50".
            double masterToSub = totalHeight / m_model->GetUorPerMaster();
            return masterToSub.ToString("F02");
        }

        public object ConvertBack(object value, Type __unnamed001, object __unnamed002, System.Globalization.CultureInfo __unnamed003)
        {
            double parsed;
            if (!double.TryParse((string)value, out parsed))
            {
                // Text that does not parse yields -1.0 rather than an exception.
                return -1.0;
            }
            
            // Inverse of Convert: "2.50" with 1000 units per master unit gives 2500.
            return m_model->GetUorPerMaster() * parsed;
        }

        #endregion // IValueConverter:: Members
        #endregion // functions : OO
    };
} // namespace Bentley.DgnPlatform.TextEditor
