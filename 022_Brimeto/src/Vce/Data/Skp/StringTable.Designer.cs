using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Brimeto.Vce.Data.Skp
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[DebuggerNonUserCode]
	internal partial class StringTable
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (StringTable.resourceMan == null)
				{
					StringTable.resourceMan = new ResourceManager("Brimeto.Vce.Data.Skp.StringTable", typeof(StringTable).Assembly);
				}
				return StringTable.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return StringTable.resourceCulture;
			}
			set
			{
				StringTable.resourceCulture = value;
			}
		}

		internal static string ExporterValidateOrigin
		{
			get
			{
				return StringTable.ResourceManager.GetString("ExporterValidateOrigin", StringTable.resourceCulture);
			}
		}

		internal static string Importer_Failed
		{
			get
			{
				return StringTable.ResourceManager.GetString("Importer_Failed", StringTable.resourceCulture);
			}
		}

		internal static string Importer_Name_Block
		{
			get
			{
				return StringTable.ResourceManager.GetString("Importer_Name_Block", StringTable.resourceCulture);
			}
		}

		internal static string Importer_Name_Group
		{
			get
			{
				return StringTable.ResourceManager.GetString("Importer_Name_Group", StringTable.resourceCulture);
			}
		}

		internal static string Importer_Name_Line
		{
			get
			{
				return StringTable.ResourceManager.GetString("Importer_Name_Line", StringTable.resourceCulture);
			}
		}

		internal static string Importer_Name_Point
		{
			get
			{
				return StringTable.ResourceManager.GetString("Importer_Name_Point", StringTable.resourceCulture);
			}
		}

		internal static string Importer_Name_Surface
		{
			get
			{
				return StringTable.ResourceManager.GetString("Importer_Name_Surface", StringTable.resourceCulture);
			}
		}

		internal static string Importer_NotImport
		{
			get
			{
				return StringTable.ResourceManager.GetString("Importer_NotImport", StringTable.resourceCulture);
			}
		}

		internal static string Importer_Success
		{
			get
			{
				return StringTable.ResourceManager.GetString("Importer_Success", StringTable.resourceCulture);
			}
		}

		internal static string IoException
		{
			get
			{
				return StringTable.ResourceManager.GetString("IoException", StringTable.resourceCulture);
			}
		}

		internal static string NoExportability
		{
			get
			{
				return StringTable.ResourceManager.GetString("NoExportability", StringTable.resourceCulture);
			}
		}

		internal static string NothingSelected
		{
			get
			{
				return StringTable.ResourceManager.GetString("NothingSelected", StringTable.resourceCulture);
			}
		}

		internal static string SkpExporterDescription
		{
			get
			{
				return StringTable.ResourceManager.GetString("SkpExporterDescription", StringTable.resourceCulture);
			}
		}

		internal static string SkpExporterTemplateNotFound
		{
			get
			{
				return StringTable.ResourceManager.GetString("SkpExporterTemplateNotFound", StringTable.resourceCulture);
			}
		}

		internal static string SkpExportLatest
		{
			get
			{
				return StringTable.ResourceManager.GetString("SkpExportLatest", StringTable.resourceCulture);
			}
		}

		internal static string SkpImport_FileNotFound
		{
			get
			{
				return StringTable.ResourceManager.GetString("SkpImport_FileNotFound", StringTable.resourceCulture);
			}
		}

		internal static string SkpImporterDescription
		{
			get
			{
				return StringTable.ResourceManager.GetString("SkpImporterDescription", StringTable.resourceCulture);
			}
		}

		internal static string Brimeto_Vce_Data_Skp_HiddenLayerName
		{
			get
			{
				return StringTable.ResourceManager.GetString("Brimeto_Vce_Data_Skp_HiddenLayerName", StringTable.resourceCulture);
			}
		}

		internal static string Brimeto_Vce_Data_Skp_SkpExporterSettings_DistanceUnits_Name
		{
			get
			{
				return StringTable.ResourceManager.GetString("Brimeto_Vce_Data_Skp_SkpExporterSettings_DistanceUnits_Name", StringTable.resourceCulture);
			}
		}

		internal static string Brimeto_Vce_Data_Skp_SkpExporterSettings_Prefix_Name
		{
			get
			{
				return StringTable.ResourceManager.GetString("Brimeto_Vce_Data_Skp_SkpExporterSettings_Prefix_Name", StringTable.resourceCulture);
			}
		}

		internal static string Brimeto_Vce_Data_Skp_SkpExporterSettings_SaveCoordinates_Name
		{
			get
			{
				return StringTable.ResourceManager.GetString("Brimeto_Vce_Data_Skp_SkpExporterSettings_SaveCoordinates_Name", StringTable.resourceCulture);
			}
		}

		internal static string Brimeto_Vce_Data_Skp_SkpExporterSettings_Version_Description
		{
			get
			{
				return StringTable.ResourceManager.GetString("Brimeto_Vce_Data_Skp_SkpExporterSettings_Version_Description", StringTable.resourceCulture);
			}
		}

		internal static string Brimeto_Vce_Data_Skp_SkpExporterSettings_Version_Name
		{
			get
			{
				return StringTable.ResourceManager.GetString("Brimeto_Vce_Data_Skp_SkpExporterSettings_Version_Name", StringTable.resourceCulture);
			}
		}

		internal static string Brimeto_Vce_Data_Skp_SkpImporterSettings_getOriginX_Name
		{
			get
			{
				return StringTable.ResourceManager.GetString("Brimeto_Vce_Data_Skp_SkpImporterSettings_getOriginX_Name", StringTable.resourceCulture);
			}
		}

		internal static string Brimeto_Vce_Data_Skp_SkpImporterSettings_getOriginY_Name
		{
			get
			{
				return StringTable.ResourceManager.GetString("Brimeto_Vce_Data_Skp_SkpImporterSettings_getOriginY_Name", StringTable.resourceCulture);
			}
		}

		internal static string Brimeto_Vce_Data_Skp_SkpImporterSettings_getOriginZ_Name
		{
			get
			{
				return StringTable.ResourceManager.GetString("Brimeto_Vce_Data_Skp_SkpImporterSettings_getOriginZ_Name", StringTable.resourceCulture);
			}
		}

		internal StringTable()
		{
		}
	}
}
