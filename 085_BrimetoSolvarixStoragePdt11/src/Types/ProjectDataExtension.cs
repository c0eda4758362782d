/*
 * Constants for the name suffixes of project part files, plus two lists built from them.
 * SurveyFileExtension holds ten suffixes and leaves out template parts such as .tem, .cod and
 * .lsg, so it is shorter than SolvarixConversion.SurveyFileExtensionList. SurveyInfoFileExtension
 * holds the info and thumbnail suffixes, while Pdt, Rec, Cal and CalCsv appear in neither list.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Pdt11.Types
{
	public static class ProjectDataExtension
	{
		public const string Pdt = ".pdt";
		public const string Pdn = ".pdn";
		public const string Txt = ".txt";
		public const string Xys = ".xys";
		public const string DataXml = "_DATA.xml";
		public const string SchemaXml = "_SCHEMA.xml";
		public const string Sof = ".sof";
		public const string MapConfigIni = "_MapConfig.ini";
		public const string StnHtml = ".stn.html";
		public const string StakeoutHtml = ".stakeout.html";
		public const string CalHtml = ".cal.html";
		public const string InfoXml = "_INFO.xml";
		public const string Png = ".png";
		public const string Rec = ".rec";
		public const string Cal = ".cal";
		public const string CalCsv = ".cal.csv";

		/// <summary>
		/// The field cannot be reassigned, but it is a shared List, so an Add or Remove by any
		/// caller changes it for all callers.
		/// </summary>
		public static readonly List<string> SurveyFileExtension = new List<string>
		{
			Pdn, Txt, Xys, DataXml, SchemaXml, Sof, MapConfigIni, StnHtml, StakeoutHtml, CalHtml
		};

		public static readonly List<string> SurveyInfoFileExtension = new List<string>
		{
			InfoXml, Png
		};
	}
}
