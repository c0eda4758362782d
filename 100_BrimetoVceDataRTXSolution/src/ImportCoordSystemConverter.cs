/*
 * Type converter for a CoordSystem property that shows localized display names in place of enum
 * identifiers. _enumItems, _enumValues and _valueList are kept in the same order, so an enum's
 * position gives its display name. Standard values are exclusive, so only the listed items can be
 * chosen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Brimeto.Vce.Coordinates;

namespace Brimeto.Vce.Data.RTXSolution
{
	public class ImportCoordSystemConverter : EnumConverter
	{
		private readonly string[] _enumValues;

		private CoordSystem[] _enumItems = new CoordSystem[1]
		{
			CoordSystem.eLocal
		};

		private List<CoordSystem> _valueList;

		public ImportCoordSystemConverter(Type type)
			: base(type)
		{
			_valueList = new List<CoordSystem>();
			_enumValues = new string[_enumItems.Length];
			int num = 0;
			CoordSystem[] enumItems = _enumItems;
			foreach (CoordSystem coordSystem in enumItems)
			{
				// The key is built from the enum name, so eLocal reads
				// "ImportCoordSystemConverter_eLocal_Name".
				_enumValues[num] = AssemblyContext.GetResourceString("ImportCoordSystemConverter_" + coordSystem.ToString() + "_Name", true);
				num++;
			}
			_valueList.AddRange(_enumItems);
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return new StandardValuesCollection(_enumItems);
		}

		/// <summary>
		/// A null value returns null. A string must equal a localized name exactly, case included.
		/// Any other type goes to EnumConverter.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value == null)
			{
				return null;
			}
			if (value is string)
			{
				string strB = (string)value;
				if (strB == _enumValues[0])
				{
					return CoordSystem.eLocal;
				}
				if (strB == _enumValues[1])
				{
					return CoordSystem.eWGS84;
				}
				throw new InvalidOperationException("Unknown CoordSystem");
			}
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				// The value's position in _valueList indexes the parallel _enumValues array.
				int index = _valueList.IndexOf((CoordSystem)value);
				return _enumValues[index];
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
