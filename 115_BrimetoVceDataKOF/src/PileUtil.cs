/*
 * Static helpers that read typed values from XML, parsing decimals with a dot separator regardless
 * of culture. Point builds a coordinate from named child elements, while the attribute readers
 * report success as a bool and give a fallback value when parsing fails.
 */
using System;
using System.Globalization;
using System.Xml;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data.KOF
{
	internal static class PileUtil
	{
		private static NumberFormatInfo nfi = new NumberFormatInfo
		{
			NumberDecimalSeparator = "."
		};

		public static Point3D Point(XmlNode node)
		{
			double north = 0.0;
			double east = 0.0;
			double elev = 0.0;
			foreach (XmlNode item in node)
			{
				string name = item.Name;
				if (!(name == StringTable.deMasterElevation))
				{
					if (!(name == StringTable.elMasterEast))
					{
						if (name == StringTable.elMasterNorth)
						{
							north = Convert.ToDouble(item.InnerText, nfi);
						}
					}
					else
					{
						east = Convert.ToDouble(item.InnerText, nfi);
					}
				}
				else
				{
					elev = Convert.ToDouble(item.InnerText, nfi);
				}
			}
			return new Point3D(east, elev, north);
		}

		public static bool Double(XmlElement el, string attribName, out double value)
		{
			// GetAttribute gives an empty string for a missing attribute, which fails parsing and
			// yields false with 0.
			if (!double.TryParse(el.GetAttribute(attribName), NumberStyles.Float, nfi, out value))
			{
				value = 0.0;
				return false;
			}
			return true;
		}

		public static bool Bool(XmlElement el, string attribName, bool defaultTrue, out bool value)
		{
			// On failure value is the caller's default, so the caller decides what a missing or
			// malformed attribute means; bool.TryParse accepts only true or false text,
			// case-insensitively.
			if (!bool.TryParse(el.GetAttribute(attribName), out value))
			{
				value = defaultTrue;
				return false;
			}
			return true;
		}

		public static bool Int(XmlElement el, string attribName, out int value)
		{
			// Parses with the current culture, unlike the double readers.
			if (!int.TryParse(el.GetAttribute(attribName), out value))
			{
				value = 0;
				return false;
			}
			return true;
		}

		public static bool TimeStamp(XmlElement el, string attribName, out DateTime value)
		{
			string text = el.GetAttribute(attribName);
			if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out value))
			{
				return true;
			}
			// Fallback for text the invariant parser rejects: the part before 'T' is read as
			// day-month-year with a positive year, the part after as hour:minute:second.
			string[] dateAndTime = text.Split('T');
			string[] dateParts;
			if (dateAndTime.Length == 2)
			{
				dateParts = dateAndTime[0].Split('-');
				if (dateParts.Length == 3 && int.TryParse(dateParts[0], out var day) && int.TryParse(dateParts[1], out var month) && int.TryParse(dateParts[2], out var year) && year > 0)
				{
					string[] timeParts = dateAndTime[1].Split(':');
					if (timeParts.Length == 3 && int.TryParse(timeParts[0], out var hour) && int.TryParse(timeParts[1], out var minute) && int.TryParse(timeParts[2], out var second))
					{
						value = new DateTime(year, month, day, hour, minute, second);
						return true;
					}
				}
			}
			value = DateTime.MinValue;
			return false;
		}

		/// <summary>
		/// Splits on 'T' and reads pieces from the end: last is seconds with a fraction, then
		/// minutes, hours and days; unparsable whole-number pieces stay 0. For example
		/// "1T2T30T15.25" gives 1 day, 2 hours, 30 minutes, 15 seconds and 250 ms. A missing
		/// attribute gives a zero span and still returns true; only an exception returns false.
		/// </summary>
		public static bool TimeSpan(XmlElement el, string attribName, out System.TimeSpan value)
		{
			int days = 0;
			int hours = 0;
			int minutes = 0;
			int seconds = 0;
			int milliseconds = 0;
			try
			{
				string attribute = el.GetAttribute(attribName);
				char[] separator = new char[1] { 'T' };
				string[] array = attribute.Split(separator);
				if (array.Length != 0)
				{
					if (double.TryParse(array[array.Length - 1], NumberStyles.Float, nfi, out var result))
					{
						seconds = (int)result;
						milliseconds = (int)((result - (double)seconds) * 1000.0);
					}
					if (array.Length > 1)
					{
						int.TryParse(array[array.Length - 2], out minutes);
						if (array.Length > 2)
						{
							int.TryParse(array[array.Length - 3], out hours);
							if (array.Length > 3)
							{
								int.TryParse(array[array.Length - 4], out days);
							}
						}
					}
				}
				value = new System.TimeSpan(days, hours, minutes, seconds, milliseconds);
				return true;
			}
			catch (Exception)
			{
				value = new System.TimeSpan(0L);
				return false;
			}
		}
	}
}
