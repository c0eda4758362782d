using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Brimeto.Vce.FeatureExtraction
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[DebuggerNonUserCode]
	internal class StringTable
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal StringTable()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new ResourceManager("FeatureExtraction.StringTable", typeof(StringTable).Assembly);
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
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

		internal static string PciAgCrackCondition_TypeName
		{
			get
			{
				return ResourceManager.GetString("PciAgCrackCondition_TypeName", resourceCulture);
			}
		}

		internal static string PciBase_FillTransparency
		{
			get
			{
				return ResourceManager.GetString("PciBase_FillTransparency", resourceCulture);
			}
		}

		internal static string PciBase_FillTransparencyValidRange
		{
			get
			{
				return ResourceManager.GetString("PciBase_FillTransparencyValidRange", resourceCulture);
			}
		}

		internal static string PciBase_PCIScore
		{
			get
			{
				return ResourceManager.GetString("PciBase_PCIScore", resourceCulture);
			}
		}

		internal static string PciCondition_ClassType_AlligatorCracking
		{
			get
			{
				return ResourceManager.GetString("PciCondition_ClassType_AlligatorCracking", resourceCulture);
			}
		}

		internal static string PciCondition_ClassType_Bump
		{
			get
			{
				return ResourceManager.GetString("PciCondition_ClassType_Bump", resourceCulture);
			}
		}

		internal static string PciCondition_ClassType_Corrugation
		{
			get
			{
				return ResourceManager.GetString("PciCondition_ClassType_Corrugation", resourceCulture);
			}
		}

		internal static string PciCondition_ClassType_Depression
		{
			get
			{
				return ResourceManager.GetString("PciCondition_ClassType_Depression", resourceCulture);
			}
		}

		internal static string PciCondition_ClassType_OtherCracking
		{
			get
			{
				return ResourceManager.GetString("PciCondition_ClassType_OtherCracking", resourceCulture);
			}
		}

		internal static string PciCondition_ClassType_Pothole
		{
			get
			{
				return ResourceManager.GetString("PciCondition_ClassType_Pothole", resourceCulture);
			}
		}

		internal static string PciCondition_ClassType_Rutting
		{
			get
			{
				return ResourceManager.GetString("PciCondition_ClassType_Rutting", resourceCulture);
			}
		}

		internal static string PciCondition_ClassType_TransvLongCracking
		{
			get
			{
				return ResourceManager.GetString("PciCondition_ClassType_TransvLongCracking", resourceCulture);
			}
		}

		internal static string PciCondition_ClassType_Undefined
		{
			get
			{
				return ResourceManager.GetString("PciCondition_ClassType_Undefined", resourceCulture);
			}
		}

		internal static string PciCondition_Severity_High
		{
			get
			{
				return ResourceManager.GetString("PciCondition_Severity_High", resourceCulture);
			}
		}

		internal static string PciCondition_Severity_Low
		{
			get
			{
				return ResourceManager.GetString("PciCondition_Severity_Low", resourceCulture);
			}
		}

		internal static string PciCondition_Severity_Medium
		{
			get
			{
				return ResourceManager.GetString("PciCondition_Severity_Medium", resourceCulture);
			}
		}

		internal static string PciCondition_Severity_None
		{
			get
			{
				return ResourceManager.GetString("PciCondition_Severity_None", resourceCulture);
			}
		}

		internal static string PciCondition_TypeName
		{
			get
			{
				return ResourceManager.GetString("PciCondition_TypeName", resourceCulture);
			}
		}

		internal static string PciLinearCrackCondition_TypeName
		{
			get
			{
				return ResourceManager.GetString("PciLinearCrackCondition_TypeName", resourceCulture);
			}
		}

		internal static string PciSampleUnit_TypeName
		{
			get
			{
				return ResourceManager.GetString("PciSampleUnit_TypeName", resourceCulture);
			}
		}

		internal static string PciSegment_TypeName
		{
			get
			{
				return ResourceManager.GetString("PciSegment_TypeName", resourceCulture);
			}
		}

		internal static string Stockpile_TypeName
		{
			get
			{
				return ResourceManager.GetString("Stockpile_TypeName", resourceCulture);
			}
		}
	

		internal static string ConditionTypeId
		{
			get
			{
				return ResourceManager.GetString("ConditionTypeId", resourceCulture);
			}
		}

		internal static string ClassificationType
		{
			get
			{
				return ResourceManager.GetString("ClassificationType", resourceCulture);
			}
		}

		internal static string SeverityLevel
		{
			get
			{
				return ResourceManager.GetString("SeverityLevel", resourceCulture);
			}
		}

		internal static string Length
		{
			get
			{
				return ResourceManager.GetString("Length", resourceCulture);
			}
		}

		internal static string Condition_Format_AllClassificationAndSeverityAndCondition
		{
			get
			{
				return ResourceManager.GetString("Condition_Format_AllClassificationAndSeverityAndCondition", resourceCulture);
			}
		}

		internal static string Error_WrongSiteTypeFormat
		{
			get
			{
				return ResourceManager.GetString("Error_WrongSiteTypeFormat", resourceCulture);
			}
		}

		internal static string Error_TypeIsNotValidSiteForTypeFormat
		{
			get
			{
				return ResourceManager.GetString("Error_TypeIsNotValidSiteForTypeFormat", resourceCulture);
			}
		}
	}
}
