namespace Brimeto.Sdk.UI.Commands
{
    internal partial class StringTable
    {
        internal static string CommandLine_DivideLine_KeywordCaption_TargetType_Segment
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 63403), resourceCulture);
            }
        }

        internal static string CommandLine_DivideLine_KeywordGroupCaption_DivideMode
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 58617), resourceCulture);
            }
        }

        internal static string CommandLine_DivideLine_KeywordGroupCaption_LengthType
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 61550), resourceCulture);
            }
        }

        internal static string CommandLine_DivideLine_KeywordGroupCaption_TargetType
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 63627), resourceCulture);
            }
        }

        internal static string CommandLine_DivideLine_Prompt_InputLength
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 59233), resourceCulture);
            }
        }

        internal static string CommandLine_DivideLine_Prompt_InputNumber
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 61696), resourceCulture);
            }
        }

        internal static string CommandLine_DivideLine_Prompt_SelectLine
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 61436), resourceCulture);
            }
        }

        internal static string CommandLine_DivideLine_Prompt_SelectSegment
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 60432), resourceCulture);
            }
        }

        internal static string CommandLine_Explode_Caption
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 57665), resourceCulture);
            }
        }

        internal static string CommandLine_Explode_CommandName
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 58270), resourceCulture);
            }
        }

        internal static string CommandLine_Explode_KeywordCaption_DeleteBlock
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 57535), resourceCulture);
            }
        }

        internal static string CommandLine_Explode_KeywordCaption_RetainBlock
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 59725), resourceCulture);
            }
        }

        internal static string CommandLine_Explode_Prompt_SelectToExplode
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 63285), resourceCulture);
            }
        }

        internal static string CommandLine_ExtendLines_Caption
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 61882), resourceCulture);
            }
        }

        internal static string CommandLine_ExtendLines_CommandName
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 60138), resourceCulture);
            }
        }

        internal static string CommandLine_ExtendLines_Prompt_SelectLines
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 58376), resourceCulture);
            }
        }

        internal static string CommandLine_Fillet_Caption
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 60956), resourceCulture);
            }
        }

        internal static string CommandLine_Fillet_CommandName
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 57646), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_Error_AngleCanNotBe0or180
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 61923), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_Error_ComputationFailed
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 57442), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_Error_DistanceIsTooSmall
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 58803), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_Error_InvalidAngle
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 63391), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_Error_RadiusIsTooSmall
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 60747), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_Error_TargetLinesAreParallel
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 61342), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_Error_TooLargeRadius
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 58225), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_Error_TooLongDistance
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 57408), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_Error_TooWideAngle
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 60820), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_KeywordCaption_DistanceWithAngle
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 60345), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_KeywordCaption_EntireLine
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 59192), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_KeywordCaption_OneDistance
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 60291), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_KeywordCaption_Segment
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 60756), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_KeywordCaption_Trim
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 58245), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_KeywordCaption_TwoDistances
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 61460), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_KeywordGroup_MethodMode
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 58847), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_KeywordGroup_TargetType
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 58080), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_KeywordGroup_TrimMode
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 60594), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_Prompt_EnterAngle
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 61963), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_Prompt_EnterDistance
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 60505), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_Prompt_EnterDistance1
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 59453), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_Prompt_EnterDistance2
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 62878), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_Prompt_EnterRadius
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 61055), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_Prompt_SelectTrimMode
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 63418), resourceCulture);
            }
        }

        internal static string CommandLine_FilletChamfer_Prompt_SpecifyEntireLine1
        {
            get
            {
                return ResourceManager.GetString(global::b.k("", 62669), resourceCulture);
            }
        }
    }
}
