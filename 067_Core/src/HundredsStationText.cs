/*
 * Converts stations to and from text split at whole hundreds of the display unit. Formatting works
 * on the station's sum value scaled into that unit, and parsing rebuilds meters from a prefix and
 * an offset matched by a localized pattern.
 */
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Brimeto.Rw.Core.Track;
using Brimeto.Rw.Core.Units;

internal static class HundredsStationText
{
	internal static string FormatHundredsStation(Station station, IFormatProvider prov, UnitDisplayStyle unitDisplayStyle, bool includeUnitSymbol)
	{
		double factor = UnitExtensions.ConversionFactor(unitDisplayStyle.Unit);
		double value = station.GetSumInMeters() * factor;
		// Both the cast and % keep the sign, so -250 gives hundreds -2 and remainder -50.
		int hundreds = (int)(value / 100.0);
		double remainder = value % 100.0;
		if (station.IsOverlength && value >= 100.0)
		{
			// An overlength station moves the split down to an even count so that the remainder
			// exceeds 100: 350 gives 2 and 150, and 420 gives 2 and 220.
			int shift = hundreds % 2 == 0 ? 2 : 1;
			hundreds -= shift;
			remainder += (double)(100 * shift);
		}
		else
		{
			long scale = 1L;
			int i;
			for (i = 0; i < unitDisplayStyle.DecimalPlaces; i++)
			{
				scale *= 10L;
			}
			// Caps the remainder one step below 100 at the chosen decimal places, so with two
			// places 99.999 becomes 99.99.
			long limit = 100L * scale - 1L;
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
		stringBuilder.AppendFormat(prov, LocalizedStrings.GetString(27786), (double)hundreds / 10.0);
		stringBuilder.Append(unitDisplayStyle.Format(remainder / factor, prov));
		if (includeUnitSymbol)
		{
			stringBuilder.Append(' ');
			stringBuilder.Append(UnitExtensions.Symbol(unitDisplayStyle.Unit));
		}
		return stringBuilder.ToString();
	}

	internal static bool TryParseHundredsStation(string text, out Station station)
	{
		text = text.Trim().Replace(',', '.').Replace(LocalizedStrings.GetString(27804), "");
		Match match = HundredsStationText.StationPattern.Match(text);
		if (!match.Success)
		{
			station = default(Station);
			return false;
		}
		IFormatProvider invariantInfo = NumberFormatInfo.InvariantInfo;
		double prefix = 0.0;
		double offset = double.Parse(match.Groups[2].Value, invariantInfo);
		bool isOverlength = false;
		// Group 1 is an optional prefix whose last character is a sign. A trailing minus negates
		// the offset, a prefix and offset of opposite sign are rejected, and an offset of 100 or
		// more marks the station overlength.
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
			isOverlength = (Math.Abs(offset) >= 100.0);
		}
		// A prefix of 1 with an offset of 150 gives 1150 meters, marked overlength.
		double meters = prefix * 1000.0 + offset;
		if (isOverlength && meters < 100.0)
		{
			station = default(Station);
			return false;
		}
		station = new Station(meters, isOverlength);
		return true;
	}

	private static readonly Regex StationPattern = new Regex(LocalizedStrings.GetString(27806));
}
