using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Bentley.DgnPlatform.TextEditor
{
    /**
    This class converts a justification value to an associated icon image. 
    **/
    internal sealed partial class JustificationToIconConverter: IValueConverter
    {
        #region members

        int m_iconSize;
        Dictionary<uint, ImageSource> m_iconMap;

        #endregion // members

        #region functions : OO
        
        /**
         @param [in] iconSize     [in] The width and height, in pixels, of the icons to be returned by this converter. 
        **/
        public JustificationToIconConverter(int iconSize)
        {
            m_iconSize = iconSize;
            m_iconMap = new Dictionary<uint, ImageSource>();
        }
        
        #region IValueConverter:: Members

        /**
        @param [in] value    One of the uint constants declared in #TextElementJustification.
        */
        public object Convert(object value, Type __unnamed001, object __unnamed002, System.Globalization.CultureInfo __unnamed003)
        {
            // Anything other than a boxed uint, including null or a boxed int, asserts in debug
            // builds and yields UnsetValue so the binding falls back to its default.
            if (!(value is uint))
            {
                Debug.Assert(false, "Invalid justification value type.");
                return DependencyProperty.UnsetValue;
            }
            
            uint justificationValue = (uint)value;            
            
            // Icons are looked up by justification value first so a value already seen is not
            // rebuilt on every binding update.
            if (m_iconMap.ContainsKey(justificationValue))
            {
                return m_iconMap[justificationValue];
            }
    
            // A value not yet in the map is resolved by GetIconForJustification; the lookup above
            // only returns entries already present in m_iconMap.
            return GetIconForJustification(justificationValue);
        }

        /**
         Not supported.
        **/
        public object ConvertBack(object b, Type c, object e, System.Globalization.CultureInfo i)
        {
            // Bindings using this converter must be one-way; in release builds this returns null
            // with no assertion to catch it.
            Debug.Assert(false, "Cannot convert from image to justification value.");
            return null;
        }

        #endregion // IValueConverter:: Members
        #endregion // functions : OO
    };
} // namespace Bentley.DgnPlatform.TextEditor
