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
			if (!double.TryParse(el.GetAttribute(attribName), NumberStyles.Float, nfi, out value))
			{
				value = 0.0;
				return false;
			}
			return true;
		}

		public static bool Bool(XmlElement el, string attribName, bool defaultTrue, out bool value)
		{
			if (!bool.TryParse(el.GetAttribute(attribName), out value))
			{
				value = defaultTrue;
				return false;
			}
			return true;
		}

		public static bool Int(XmlElement el, string attribName, out int value)
		{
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
			string[] array = text.Split('T');
			string[] array2;
			if (array.Length == 2)
			{
				array2 = array[0].Split('-');
				if (array2.Length == 3 && int.TryParse(array2[0], out var result) && int.TryParse(array2[1], out var result2) && int.TryParse(array2[2], out var result6) && result6 > 0)
				{
					string[] array3 = array[1].Split(':');
					if (array3.Length == 3 && int.TryParse(array3[0], out var result3) && int.TryParse(array3[1], out var result4) && int.TryParse(array3[2], out var result5))
					{
						value = new DateTime(result6, result2, result, result3, result4, result5);
						return true;
					}
				}
			}
			value = DateTime.MinValue;
			return false;
		}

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
