using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Brimeto.Sdk.UI.Resources;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Unit converter for line weights with dynamic line weight string collection.
    /// </summary>
    public class LineWeightConverter : EnumConverter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LineWeightConverter"/> class.
        /// </summary>
        /// <param name="type">The type of the converter.</param>
        public LineWeightConverter(Type type) : base(type)
        {
        }

        #region EnumConverter overrides

        /// <summary>
        /// Returns whether this object supports a standard set of values that can
        /// be picked from a list, using the specified context.
        /// </summary>
        /// <param name="context">The type descriptor interface object</param>
        /// <returns>Whether the object supports a standard set</returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Converts the given object to the converter's native type.
        /// </summary>
        /// <param name="context">Type descriptor interface object</param>
        /// <param name="culture">Culture information</param>
        /// <param name="value">The value be be converted</param>
        /// <returns>The converted object</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value == null)
            {
                return null;
            }

            if (value is string)
            {
                var magnitude = GetLineWeightNames(context);
                var index = 0;
                for (var i = 0; i < magnitude.Length; i++)
                {
                    if (magnitude[i].Equals(value))
                    {
                        index = i;
                    }
                }

                var values = GetStandardValues(context);
                var array = new int[values.Count];
                values.CopyTo(array, 0);
                return array[index];
            }

            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Converts the given value object to the specified type, using the specified context and culture information.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="culture">A CultureInfo. If null is passed, the current culture is assumed.</param>
        /// <param name="value">The Object to convert.</param>
        /// <param name="destinationType">The Type to convert the value parameter to.</param>
        /// <returns>An Object that represents the converted value.</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value == null)
            {
                return null;
            }

            if (destinationType == typeof(string))
            {
                var values = GetStandardValues(context);
                var array = new int[values.Count];
                values.CopyTo(array, 0);

                var magnitude = (int)value;
                var index = 0;
                for (var i = 0; i < array.Length; i++)
                {
                    if (magnitude <= array[i])
                    {
                        index = i;
                        break;
                    }
                }

                return GetLineWeightNames(context)[index];
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
        #endregion

        /// <summary>
        /// Gets the collection of line weight strings.
        /// </summary>
        /// <param name="context">Type descriptor interface object</param>
        /// <returns>The array of string values</returns>
        public string[] GetLineWeightNames(ITypeDescriptorContext context)
        {
            var showByLayer = true;
            if (context != null)
            {
                if (context.PropertyDescriptor.Attributes[typeof(ShowLineWeightByLayer)] != null)
                {
                    showByLayer = ((ShowLineWeightByLayer)context.PropertyDescriptor.Attributes[typeof(ShowLineWeightByLayer)]).ShowByLayer;
                }
            }
            var result = new string[] { };
            if (showByLayer)
            {
                result = new string[]
                {
                    StringTable.Line_Weight_ByLayer,
                    StringTable.Line_Weight_0,
                    StringTable.Line_Weight_5,
                    StringTable.Line_Weight_9,
                    StringTable.Line_Weight_13,
                    StringTable.Line_Weight_15,
                    StringTable.Line_Weight_18,
                    StringTable.Line_Weight_20,
                    StringTable.Line_Weight_25,
                    StringTable.Line_Weight_30,
                    StringTable.Line_Weight_35,
                    StringTable.Line_Weight_40,
                    StringTable.Line_Weight_50,
                    StringTable.Line_Weight_53,
                    StringTable.Line_Weight_60,
                    StringTable.Line_Weight_70,
                    StringTable.Line_Weight_80,
                    StringTable.Line_Weight_90,
                    StringTable.Line_Weight_100,
                    StringTable.Line_Weight_106,
                    StringTable.Line_Weight_120,
                    StringTable.Line_Weight_140,
                    StringTable.Line_Weight_158,
                    StringTable.Line_Weight_200,
                    StringTable.Line_Weight_211
                };
            }
            else
            {
                result = new string[]
                {
                    StringTable.Line_Weight_0,
                    StringTable.Line_Weight_5,
                    StringTable.Line_Weight_9,
                    StringTable.Line_Weight_13,
                    StringTable.Line_Weight_15,
                    StringTable.Line_Weight_18,
                    StringTable.Line_Weight_20,
                    StringTable.Line_Weight_25,
                    StringTable.Line_Weight_30,
                    StringTable.Line_Weight_35,
                    StringTable.Line_Weight_40,
                    StringTable.Line_Weight_50,
                    StringTable.Line_Weight_53,
                    StringTable.Line_Weight_60,
                    StringTable.Line_Weight_70,
                    StringTable.Line_Weight_80,
                    StringTable.Line_Weight_90,
                    StringTable.Line_Weight_100,
                    StringTable.Line_Weight_106,
                    StringTable.Line_Weight_120,
                    StringTable.Line_Weight_140,
                    StringTable.Line_Weight_158,
                    StringTable.Line_Weight_200,
                    StringTable.Line_Weight_211
                };
            }

            return result;
        }
    }
}
