/*
 * Builds signed request payloads: each type turns its values into a string, encodes it as UTF-8
 * and passes it to an IHash, joining parts with a comma. Time is stamped once by the SignedTime
 * constructor, which runs before any derived constructor body.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace GARTEBEX.Imaging.Model
{
	public class SignedString : SignedTime
	{
		public string Text { get; set; }
	}

	public class EncryptedRequest : SignedString
	{
		public EncryptedRequest(string apiKey, string message)
		{
			APIKey = apiKey;
			Text = message;
		}

		public string APIKey { get; set; }

		public override byte[] CalculateHash(IHash hasher)
		{
			// The hashed text is APIKey, a comma and Time; for key "k" this is "k," followed by
			// the time string.
			var data = Encoding.UTF8.GetBytes(APIKey + _datePattern + Time);
			return hasher.ComputeHash(data);
		}
	}

	public class SignedEntitlements : SignedTime
	{
		public SignedEntitlements(List<string> entitlements)
		{
			Entitlements = entitlements;

			var entitlementString = String.Join(_listPattern, Entitlements.ToArray());
		}

		// A list of entitlement strings to send to the API
		public List<string> Entitlements { get; set; }

		private readonly String _listPattern = "|";

		public override byte[] CalculateHash(IHash hasher)
		{
			// Entries are joined with "|" before the comma and Time, so ["a","b"] hashes "a|b,"
			// plus Time; a null list throws here.
			var entitlementString = String.Join(_listPattern, Entitlements.ToArray());
			var data = Encoding.UTF8.GetBytes(entitlementString + _datePattern + Time);
			return hasher.ComputeHash(data);
		}
	}

	public class SignedTime : SignedBase
	{
		public SignedTime()
		{
			Time = DateTime.UtcNow.ToString(DateTimeFormat);
		}

		public string Time { get; set; }
		readonly protected string _datePattern = ",";

		public override byte[] CalculateHash(IHash hasher)
		{
			var data = Encoding.UTF8.GetBytes(Time);
			return hasher.ComputeHash(data);
		}

		static protected readonly string DateTimeFormat = "yyy/MM/dd hh:mm:ss";
	}

	/// <summary>
	/// Encapsulate a response signed by the cloud so it's easier to verify
	/// </summary>
	public abstract class SignedBase
	{
		public abstract byte[] CalculateHash(IHash hasher);

		public byte[] Hash { get; set; }

		public string Signature { get; set; }
	}
}
