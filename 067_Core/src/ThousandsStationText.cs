/*
 * Converts stations to and from text split at whole thousands of the display unit. Formatting
 * writes the thousands, a localized separator and the remainder of the station's sum value scaled
 * into that unit. Parsing rebuilds meters from a prefix and an offset matched by a localized
 * pattern.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using Brimeto.Rw.Core.Track;
using Brimeto.Rw.Core.Units;

internal static class ThousandsStationText
{
	internal static string FormatThousandsStation(Station station, IFormatProvider prov, UnitDisplayStyle unitDisplayStyle, bool includeUnitSymbol)
	{
		double factor = UnitExtensions.ConversionFactor(unitDisplayStyle.Unit);
		double value = station.GetSumInMeters() * factor;
		int thousands = (int)(value / 1000.0);
		// Both the cast and % keep the sign, so -2500 gives -2 and -500.
		double remainder = value % 1000.0;
		if (station.IsOverlength && value >= 1000.0)
		{
			// An overlength value moves one thousand into the remainder, so 2300 gives 1 and 1300.
			thousands--;
			remainder += 1000.0;
		}
		else
		{
			long scale = 1L;
			int i;
			for (i = 0; i < unitDisplayStyle.DecimalPlaces; i++)
			{
				scale *= 10L;
			}
			// Caps the remainder one step below 1000 at the chosen decimal places, so with one
			// place 999.96 becomes 999.9.
			long limit = 1000L * scale - 1L;
			double scaled = remainder * (double)scale;
			if (scaled > limit)
			{
				remainder = (double)limit / (double)scale;
			}
			else if (scaled < -(double)limit)
			{
				remainder = -(double)limit / (double)scale;
			}
		}
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(thousands);
		stringBuilder.Append(LocalizedStrings.GetString(27424));
		stringBuilder.Append(unitDisplayStyle.Format(remainder / factor, prov));
		if (includeUnitSymbol)
		{
			stringBuilder.Append(' ');
			stringBuilder.Append(UnitExtensions.Symbol(unitDisplayStyle.Unit));
		}
		return stringBuilder.ToString();
	}

	internal static bool TryParseThousandsStation(string text, out Station station)
	{
		text = text.Trim().Replace(',', '.').Replace(LocalizedStrings.GetString(27452), "");
		Match match = ThousandsStationText.StationPattern.Match(text);
		if (!match.Success)
		{
			station = default(Station);
			return false;
		}
		IFormatProvider invariantInfo = NumberFormatInfo.InvariantInfo;
		double prefix = 0.0;
		double offset = double.Parse(match.Groups[2].Value, invariantInfo);
		bool isOverlength = false;
		// The prefix ends in a sign character. A trailing minus negates the offset, a prefix and
		// offset of opposite sign are rejected, and an offset of 1000 or more marks the station
		// overlength.
		if (match.Groups[1].Success)
		{
			string value = match.Groups[1].Value;
			if (value[value.Length - 1] == '-')
			{
				offset = -offset;
			}
			prefix = double.Parse(value.Substring(0, value.Length - 1), invariantInfo);
			if (prefix < 0.0 && offset > 0.0 || 0.0 < prefix && offset < 0.0)
			{
				station = default(Station);
				return false;
			}
			isOverlength = (Math.Abs(offset) >= 1000.0);
		}
		// A prefix of 2 with an offset of 1300 gives 3300 meters, marked overlength. An overlength
		// result below 1000 is rejected.
		double meters = prefix * 1000.0 + offset;
		if (isOverlength && meters < 1000.0)
		{
			station = default(Station);
			return false;
		}
		station = new Station(meters, isOverlength);
		return true;
	}

	private static readonly Regex StationPattern = new Regex(LocalizedStrings.GetString(27454));
}
