using Borland.Delphi;
using Borland.Vcl;

namespace SVODecls
{
	/// <summary>
	/// A settings file read and written line by line: section tokens such as [FENCE] on lines of
	/// their own, values as Key=Value lines. Reading takes lines off the front, so a reader sees
	/// only what the readers before it left. The unit's declaration is not in this part; it holds
	/// what the units that serialise themselves call.
	/// </summary>
	[TUnitNameAttribute("SVODecls")]
	public class TSerialiseFile : TStringList
	{
		public void AddToken(string Token)
		{
			base.Add(Token);
		}

		public void Add(string Key, string Value)
		{
			base.Add(Key + "=" + Value);
		}

		/// <summary>Drops lines up to and including the token; false (and no lines left) when it is not there.</summary>
		public bool LocateToken(string Token)
		{
			while (Count > 0)
			{
				string line = this[0].Trim();
				Delete(0);
				if (string.Equals(line, Token, System.StringComparison.OrdinalIgnoreCase)) return true;
			}
			return false;
		}

		/// <summary>The value of the first line when its key is Key (case ignored), taking the line; else the default, leaving it.</summary>
		public string ReadFileLine(string Key, string Default)
		{
			if (Count == 0) return Default;
			string line = this[0];
			int eq = line.IndexOf('=');
			if (eq < 0 || !string.Equals(line.Substring(0, eq).Trim(), Key, System.StringComparison.OrdinalIgnoreCase)) return Default;
			Delete(0);
			return line.Substring(eq + 1);
		}

		/// <summary>Takes the first line; empty when none is left.</summary>
		public string ReadFileLine()
		{
			if (Count == 0) return "";
			string line = this[0];
			Delete(0);
			return line;
		}
	}
}
