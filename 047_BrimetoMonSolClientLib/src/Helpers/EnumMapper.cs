/*
 * Turns text into a nullable enum value, dropping all spaces and ignoring case, and returns null
 * for empty or unparseable input.
 */
using System;

namespace Brimeto.MonSol.ClientLib.Helpers
{
	public class EnumMapper
	{
		public static T? Map<T>(string stringValue) where T : struct
		{
			if (string.IsNullOrEmpty(stringValue))
			{
				return null;
			}

			stringValue = stringValue.Replace(" ", string.Empty);

			if (Enum.TryParse(stringValue, true, out T result))
			{
				return result;
			}

			return null;

		}
	}
}
