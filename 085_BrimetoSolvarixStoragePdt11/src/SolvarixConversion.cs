/*
 * Static helpers that build part file paths by joining a folder and a base name and appending an
 * extension, so ("proj", "Site1") gives Path.Combine("proj", "Site1") + ".pdt". A further helper
 * lists the suffixes that ReadAll extracts from an archive.
 */
using System.Collections.Generic;
using System.IO;

namespace Brimeto.Solvarix.Storage.Pdt11
{
	public static class SolvarixConversion
	{
		public static string PDTfilename(string folder, string filename)
		{
			return Path.Combine(folder, filename) + ".pdt";
		}

		public static string PDNfilename(string folder, string filename)
		{
			return Path.Combine(folder, filename) + ".pdn";
		}

		public static string RECfilename(string folder, string filename)
		{
			return Path.Combine(folder, filename) + ".rec";
		}

		/// <summary>
		/// Builds a new list on each call. Suffixes such as "_SCHEMA.xml" and ".stn.html" span more
		/// than one dot and are matched as file endings. The list has 21 entries, or 23 when
		/// withInfo adds _INFO.xml and .png.
		/// </summary>
		public static List<string> SurveyFileExtensionList(bool withInfo)
		{
			var pdtFiles = new List<string>();
			pdtFiles.Add(".pdn");
			pdtFiles.Add(".txt");
			pdtFiles.Add(".xys");
			pdtFiles.Add("_SCHEMA.xml");
			pdtFiles.Add("_SCHEMA.xtt");
			pdtFiles.Add("_DATA.xml");
			pdtFiles.Add(".tem");
			pdtFiles.Add(".lay");
			pdtFiles.Add(".sdn");
			pdtFiles.Add(".cod");
			pdtFiles.Add(".sof");
			pdtFiles.Add(".xsd");
			pdtFiles.Add(".xtt");
			pdtFiles.Add("_MapConfig.ini");
			pdtFiles.Add(".stn.html");
			pdtFiles.Add(".stakeout.html");
			pdtFiles.Add(".cal.html");
			pdtFiles.Add(".gdl");
			pdtFiles.Add(".gsl");
			pdtFiles.Add(".lsg");
			pdtFiles.Add(".rul");
			if (withInfo)
			{
				pdtFiles.Add("_INFO.xml");
				pdtFiles.Add(".png");
			}
			return pdtFiles;
		}
	}
}
