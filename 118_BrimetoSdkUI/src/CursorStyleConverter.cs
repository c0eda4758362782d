/*
 * Converts a CursorStyle flags value to and from a string of flag names separated by
 * Constant.ArrayDelimiter, so the value can be edited as text in a designer. ConvertFrom splits
 * the text, keeps each recognised name and combines them with bitwise OR. ConvertTo checks five
 * flags in a fixed order and joins the names of those that are set. Anything that is not a string
 * or a CursorStyle is passed to the EnumConverter base.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Globalization;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Used in the CustomControlRibbondGroupBox designer
    /// </summary>
    public class CursorStyleConverter : EnumConverter
    {
        /// <summary>
        /// Creates the cursor style converter
        /// </summary>
        /// <param name="type"></param>
        public CursorStyleConverter(Type type) : base(type)
        {
            // The converter can only be bound to CursorStyle; any other enum type fails at
            // construction.
            if (type != typeof(CursorStyle))
                throw new ArgumentException( CalSDK_Strings._C_X_CursorStyleConverter_1, CalSDK_Strings._C_X_CursorStyleConverter_2);
        }

        /// <summary>
        /// Returns whether this converter can convert the object to the specified type.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Strings are accepted explicitly, and other source types are left to the base enum
            // converter.
            if (sourceType == typeof(string))
                return true;

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Converts from the the specified value from a string
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value == null)
                return null;

            // Only string input is parsed here; other values fall through to the base conversion.
            if ((value as string) != null)
            {
                // Both the array delimiter and a carriage return separate names, so text with one
                // name per line parses the same as delimited text.
                char[] delimiters = new char[2]{ Constant.ArrayDelimiter ,Constant.CR};

                // Convert the delimited string to a list of CursorStyle
                string[] cursors = ((string)value).Split(delimiters);
                // Flags accumulate by OR from None, so a repeated name adds nothing and an empty
                // string gives None.
                CursorStyle ret = CursorStyle.None;
                foreach (string t in cursors)
                {
                    // Enum.IsDefined needs the exact spelling, so a name in different casing or
                    // with surrounding spaces is skipped silently even though Parse ignores case.
                    // For example, "arrow" and "mouse" give arrow | mouse, and an unknown name is
                    // dropped.
                    if (Enum.IsDefined(typeof(CursorStyle), t))
                        ret |= (CursorStyle)Enum.Parse(typeof(CursorStyle), t, true);
                }
                return (Object)ret;
            }

            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Returns whether this converter can convert the object to the specified type
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
                return true;

            return base.CanConvertTo(context, destinationType);

        }

        /// <summary>
        /// converts the CursorStyle to a delimited string of CursorStyle
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value == null)
                return null;

            if (destinationType == typeof(string))
            {
                if (value is CursorStyle)
                {
                    // Zero is written as "None" rather than as an empty string.
                    if ((CursorStyle)value == 0)
                        return CursorStyle.None.ToString();

                    CursorStyle cursorStyle = (CursorStyle)value;
                    StringBuilder sValue = new StringBuilder();

                    // The output order is fixed (arrow, CrossHair, handPointing, angle, mouse),
                    // whatever order the flags were parsed in.
                    if ((cursorStyle & CursorStyle.arrow) != 0)
                        sValue.Append(((CursorStyle)CursorStyle.arrow).ToString());

                    if ((cursorStyle & CursorStyle.CrossHair) != 0)
                    {
                        // The delimiter is written only between names, never first or last.
                        if (sValue.Length > 0)
                            sValue.Append(Constant.ArrayDelimiter);
                        sValue.Append(((CursorStyle)CursorStyle.CrossHair).ToString());
                    }

                    if ((cursorStyle & CursorStyle.handPointing) != 0)
                    {
                        if (sValue.Length > 0)
                            sValue.Append(Constant.ArrayDelimiter);
                        sValue.Append(((CursorStyle)CursorStyle.handPointing).ToString());
                    }

                    if ((cursorStyle & CursorStyle.angle) != 0)
                    {
                        if (sValue.Length > 0)
                            sValue.Append(Constant.ArrayDelimiter);
                        sValue.Append(((CursorStyle)CursorStyle.angle).ToString());
                    }

                    if ((cursorStyle & CursorStyle.mouse) != 0)
                    {
                        if (sValue.Length > 0)
                            sValue.Append(Constant.ArrayDelimiter);
                        sValue.Append(((CursorStyle)CursorStyle.mouse).ToString());
                    }

                    // A non-zero value with none of these five bits set produces an empty string.
                    return sValue.ToString();
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);

        }
    }
}
