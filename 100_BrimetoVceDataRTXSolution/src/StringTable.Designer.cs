namespace Brimeto.Vce.Data.RTXSolution
{
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Globalization;
	using System.Reflection;
	using System.Resources;

	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[DebuggerNonUserCode]
	internal class StringTable
	{
		private static System.Resources.ResourceManager resourceMan;

		private static System.Globalization.CultureInfo resourceCulture;
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if ((System.Object)(resourceMan) == null)
				{
					System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Brimeto.Vce.Data.RTXSolution.StringTable", typeof(StringTable).GetTypeInfo().Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
		
		internal static string ImportCoordSystemConverter_eLocal_Name
		{
			get
			{
				return ResourceManager.GetString("ImportCoordSystemConverter_eLocal_Name", resourceCulture);
			}
		}
		
		internal static string ImportCoordSystemConverter_eWGS84_Name
		{
			get
			{
				return ResourceManager.GetString("ImportCoordSystemConverter_eWGS84_Name", resourceCulture);
			}
		}
		
		internal static string Message_DataAlreadyExists
		{
			get
			{
				return ResourceManager.GetString("Message_DataAlreadyExists", resourceCulture);
			}
		}
		
		internal static string Report_Error_DataAlreadyExists
		{
			get
			{
				return ResourceManager.GetString("Report_Error_DataAlreadyExists", resourceCulture);
			}
		}
		
		internal static string Report_Error_NoPointAdded
		{
			get
			{
				return ResourceManager.GetString("Report_Error_NoPointAdded", resourceCulture);
			}
		}
		
		internal static string Report_Warning_GlobalDatumMismatch
		{
			get
			{
				return ResourceManager.GetString("Report_Warning_GlobalDatumMismatch", resourceCulture);
			}
		}
		
		internal static string Report_Warning_LocalDatumMismatch
		{
			get
			{
				return ResourceManager.GetString("Report_Warning_LocalDatumMismatch", resourceCulture);
			}
		}
		
		internal static string RTXSoftware_Format
		{
			get
			{
				return ResourceManager.GetString("RTXSoftware_Format", resourceCulture);
			}
		}
		
		internal static string RTXSolution_FileDescription
		{
			get
			{
				return ResourceManager.GetString("RTXSolution_FileDescription", resourceCulture);
			}
		}
		
		internal static string Brimeto_Vce_Data_RTXSolution_RTXSolutionImportSettings_CoordinateSystem_Category
		{
			get
			{
				return ResourceManager.GetString("Brimeto_Vce_Data_RTXSolution_RTXSolutionImportSettings_CoordinateSystem_Category", resourceCulture);
			}
		}
		
		internal static string Brimeto_Vce_Data_RTXSolution_RTXSolutionImportSettings_CoordinateSystem_Name
		{
			get
			{
				return ResourceManager.GetString("Brimeto_Vce_Data_RTXSolution_RTXSolutionImportSettings_CoordinateSystem_Name", resourceCulture);
			}
		}
		
		internal StringTable()
		{
		}
	}
}
