/*
 * Formats a vertical angle as slope text for a multi-binding whose values are the angle, a slope
 * display choice and an object from which the project is found. Early exits depend on input: fewer
 * than two values or a non-double angle give 0.0, exactly two values give the angle unchanged, and
 * a missing project gives the input array back. The display type comes from the second value, and
 * the decimals come from that display unit's own setting.
 */
#region [ Using directives ]

using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Models;
using Brimeto.Vce.Settings;
using Brimeto.Vce.UI.Converters;
using Brimeto.Vce.UI.Units;
using Brimeto.Vce.UI.Units.Extensions;
using Brimeto.Vce.Units;

#endregion

namespace Brimeto.Vce.UI.Converters
{
	public class VerticalAngleToSlopeConverter : IMultiValueConverter
	{
		#region IMultiValueConverter Members

		public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (values == null || values.Length < 2)
				return 0.0;

			var verticalAngle = values[0];
			if (!(verticalAngle is double))
				return 0.0;

			if (values.Length < 3)
				return verticalAngle;

			var pProject = ConvertersHelper.GetProject(values[2]);
			if (pProject == null)
				return values;

			var eDisplayType = VerticalAngleType.Grade;
			var slopeDisplayType = values[1] as SlopeDisplayTypes;
			if (slopeDisplayType != null)
			{
				// Grade stays the default when values[1] is not a SlopeDisplayTypes. Percent maps
				// to Percent, and any other choice maps to Ratio.
				eDisplayType = (slopeDisplayType == SlopeDisplayTypes.Percent ? VerticalAngleType.Percent : VerticalAngleType.Ratio);
			}			

			var pVAUnit = (VerticalAngle)pProject.Units.VerticalAngle;

			var pProps = ((VerticalAngleFormatProperties)pVAUnit.Properties).Copy();

			// Find returns the sub-unit for the chosen display type. Its NumberOfDecimals replaces
			// the value from the copied properties, so Percent and Ratio can show different
			// precision.
			var pVagiUnit = (VerticalAngleUnit)pVAUnit.Find(eDisplayType);

			pProps.NumberOfDecimals = pVagiUnit.NumberOfDecimals;

			// The double is read as a Chart angle and written in the chosen slope type.
			return pVAUnit.Format(VerticalAngleType.Chart, (double)verticalAngle, pProps, eDisplayType);
		}

		public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Only one-way multi-bindings can use this converter.
			throw new NotImplementedException();
		}

		#endregion
	}
}
