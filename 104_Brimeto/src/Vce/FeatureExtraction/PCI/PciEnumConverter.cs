/*
 * Converts between the values of enum T and localized strings as a TypeConverter. The constructor
 * builds two index-aligned arrays once: every value of T, and the name that the subclass's GetName
 * returns for it. ConvertFrom and ConvertTo find an index in one array and read the other, and any
 * other source or target type goes to EnumConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
	public abstract class PciEnumConverter<T> : EnumConverter
		where T : Enum
	{
		private readonly string[] values;
		private readonly T[] underlying;

		protected abstract string GetName(T val);

		protected PciEnumConverter(Type type)
			: base(type)
		{
			underlying = Enum.GetValues(typeof(T)).OfType<T>().ToArray();
			// Runs the subclass's GetName during base construction, before any subclass
			// constructor body has run.
			values = underlying.Select(GetName).ToArray();
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return new StandardValuesCollection(underlying);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string textValue)
			{
				// The match is exact and case-sensitive; if two values share a name, the first one
				// wins.
				int index = Array.IndexOf(values, textValue);
				if (index < 0)
					throw new InvalidOperationException($"{textValue} is not an accepted value of type {typeof(T)}");
				return underlying[index];
			}

			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				T enumVal = (T)value;
				int index = Array.IndexOf(underlying, enumVal);
				if (index < 0)
					throw new InvalidOperationException($"{enumVal} cannot be converted to {typeof(string)}");
				return values[index];
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
