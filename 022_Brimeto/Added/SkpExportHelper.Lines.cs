using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.Skp
{
	internal partial class SkpExportHelper
	{
		/// <summary>Segments shorter than this (in the file's units) are not written.</summary>
		internal const double ePsilon = 1e-6;

		/// <summary>
		/// Lookup the line name: the member's name, else "?".
		/// </summary>
		internal static string LookupLineName(IPolyseg line)
		{
			if (line is SnapInTransact)
			{
				return ((SnapInTransact)line).Name ?? "?";
			}
			return "?";
		}
	}
}
