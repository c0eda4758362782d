/*
 * Translates SurfaceClassification values to and from short text descriptions, both as a
 * TypeConverter for designers and property editors and as a WPF binding converter. The constructor
 * fills one lookup from each enum value to the text from
 * Model3D.SurfaceClassificationShortDescription, and every conversion method reads that map. Text
 * is turned back into an enum value by searching the map for a culture-invariant, case-sensitive
 * match on the description.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Brimeto.Vce.Gem;
using System.Windows.Data;

namespace Brimeto.Vce.UI.Converters
{
    public class SurfaceClassificationConverter : EnumConverter, IValueConverter
    {
        #region Fields

        /// <summary>
        /// Filled once in the constructor and only read afterwards; its keys are the values
        /// returned by Enum.GetValues, so enum members sharing one numeric value would make Add
        /// throw.
        /// </summary>
        private readonly Dictionary<SurfaceClassification, string> m_pDictionary = new Dictionary<SurfaceClassification, string>();

        #endregion Fields

        #region Constructors

        public SurfaceClassificationConverter()
            : base(typeof(SurfaceClassification))
        {
            foreach (SurfaceClassification surfaceClassification in Enum.GetValues(typeof(SurfaceClassification)))
            {
                m_pDictionary.Add(surfaceClassification, Model3D.SurfaceClassificationShortDescription(surfaceClassification));
            }
        }

        #endregion Constructors

        #region Methods

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Lists every enum value so an editor can offer them as a drop-down.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(Enum.GetValues(typeof(SurfaceClassification)));
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value == null)
                return null;

            if (value is string)
            {
                var strValue = (string)value;
                // With no match, FirstOrDefault yields a default pair whose Value is null, and the
                // IsNullOrEmpty test treats that as a miss. A description that is itself empty
                // counts as a miss too.
                var item = m_pDictionary.FirstOrDefault(x => string.Compare(x.Value, strValue, StringComparison.InvariantCulture) == 0);
                if (string.IsNullOrEmpty(item.Value))
                    throw new InvalidOperationException();
                return item.Key;
            }
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Only string destinations use the map. The cast throws for a value that is not a
        /// SurfaceClassification, and the indexer throws KeyNotFoundException for an undefined
        /// numeric value.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value == null)
                return null;

            if (destinationType == typeof(string))
            {
                var surfaceClassification = (SurfaceClassification)value;
                return m_pDictionary[surfaceClassification];
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        #endregion Methods

        /// <summary>
        /// Any value that is not a SurfaceClassification, null included, is shown with the Normal
        /// description instead of failing.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is SurfaceClassification)
            {
                var surfaceClassification = (SurfaceClassification)value;
                return m_pDictionary[surfaceClassification];
            }
            return m_pDictionary[SurfaceClassification.Normal];
        }

        /// <summary>
        /// Unlike ConvertFrom there is no null check. A null string matches no non-null
        /// description, so it ends in InvalidOperationException, and a value that is not a string
        /// throws InvalidCastException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var strValue = (string)value;
            var item = m_pDictionary.FirstOrDefault(x => string.Compare(x.Value, strValue, StringComparison.InvariantCulture) == 0);
            if (string.IsNullOrEmpty(item.Value))
                throw new InvalidOperationException();
            return item.Key;
        }
    }
}
