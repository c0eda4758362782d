global using Brimeto.Oblerex.Data.IModel;
using System;
using System.Runtime.InteropServices;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Core;
using Brimeto.Sdk.Construction;
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Data.IModel
{
	/// <summary>
	/// iModel importer.
	/// </summary>
	[Brimeto.Vce.Data.Interfaces.Import]
	[Guid("68DF3F1E-AA6E-44C1-A932-81A779BAA5FC")]
	public partial class IModelImporter : IImporter
	{
		/// <summary>
		/// Describes this importer.
		/// </summary>
		public string Description
		{
			get { return AssemblyContext.GetResourceString("IModelImporterDescription", false); }
		}

		private const double ProgressScale = 10.0;

		private string ResourceText;

		private Project project;
		private Brimeto.Sdk.UserInterfaces.IImportInformation importInformation;
		private RawDataBlock RawDataBlock;


		/// <summary>
		/// Allows to advise user that the import is still going on (useful if it has a failure)
		/// </summary>
		/// <param name="Progress">Total progress to indicate to user</param>
		/// <param name="Max">Maximum total progress</param>
		/// <param name="CurrentParsingProgress">Progress to 'advise'</param>
		/// <param name="CurrentParsingMax">Maximum progress</param>
		/// <param name="strOptionalParsingType">label to alert (optional)</param>
		private void ReportProgress(
			int Progress, int Max, int CurrentParsingProgress, int CurrentParsingMax, string strOptionalParsingType)
		{
			if (ProgressHandler == null)
				return;

			if (0 == Max)
				ProgressArgs.ProgressDescription = strOptionalParsingType;
			else
				ProgressArgs.ProgressDescription = string.Format(
					"{0} ({1} of {2})", strOptionalParsingType, Progress, Max);
				
			ProgressArgs.ProgressPercentage = (int)((CurrentParsingProgress / (double)CurrentParsingMax) * 100 + 0);
			ProgressHandler(this, ProgressArgs);
		}


		/// <summary>
		/// Can import?
		/// </summary>
		/// <param name="FileName">File to potentially import</param>
		/// <param name="iProject">Project</param>
		/// <returns></returns>
		public bool CanImport(string FileName, Brimeto.Vce.Interfaces.Client.IProject iProject)
		{
			try
			{
				if (FileName.Substring(FileName.Length - 5) == ".gpkg")
				{
					ResourceText = AssemblyContext.GetResourceString("GpkgImportNotSupportedError", false);
					return false;
				}
				return true;
			}
			catch
			{
				return true;
			}
		}

		private ProgressEventHandler ProgressHandler;
	}
}
