namespace Brimeto.Sdk.UI
{
    using System;

    internal partial class StringTable
    {
        internal static string SetRibbonTabsUserControlViewModel_RibbonFileExtensionDescription
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("5AeeuYVX5mLzLUFe2zlVX852u32ddBeQ1RKpqm1mt3ubT", 62507), resourceCulture);
            }
        }

        internal static string SetRibbonTabsUserControlViewModel_SetMenuLayoutUserControlViewModel_No_Ribbons_Found_
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("1/Cd+6HSfmtuLrK+NJgsozyg49kqPdPpauqontCjoaWS", 63682), resourceCulture);
            }
        }

        internal static string SetRibbonTabsUserControlViewModel_User_Created_Ribbon
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("xMciY08QzisGCsZTY3OmPk/zwsG0rqyBXN2hyTD0UwLO", 61695), resourceCulture);
            }
        }

        internal static string SideSlope_Instruction
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("3EI7FCQk450ClXB7D1oMJrG+2jp3pGfF70C4ycsvilEYhi7b5XVQ/13JZD+M51oLn9xtliAcUAL0Sdwevg==", 61124), resourceCulture);
            }
        }

        internal static string StockpileCollectionNode_Text
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("yfUumwsjS69yGXdfhyFGa2kM+d6tm110LjWMDT2wrcU=", 57931), resourceCulture);
            }
        }

        internal static string StockpileNode_Text
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("qA88Ed0BWVRbMeqhcTRUWocYtsBJ/z+bspsDZzRVmCQ=", 62273), resourceCulture);
            }
        }

        internal static string String
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("+ORCczxmrZkbZCAHx+EfMyeUNVfbd1EjXNZoLyurSiv7omNI2eXh", 59832), resourceCulture);
            }
        }

        internal static string StringFormatExtensions_FormatAsTime_DaysHoursMinutesSeconds
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("aAG4uIA15YNSgDzNmyLabdOc8culRLZRUfNur+T+PzXG", 62686), resourceCulture);
            }
        }

        internal static string StringFormatExtensions_FormatAsTime_HoursMinutesSeconds
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("Km+4hzOnbXXdC47teBEJ97pw1OLjwttQDyay4ZMW0ric", 60309), resourceCulture);
            }
        }

        internal static string StringFormatExtensions_FormatAsTime_MinutesSeconds
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("TVczx+dl1mVwDhmGKS6lgVN0rmD/Ws0hrDvGh+KuWLqd", 63068), resourceCulture);
            }
        }

        internal static string StringFormatExtensions_FormatAsTime_Seconds
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("lr/pD12MwD0COoYgfd2xyh/vktEqxyU5MgOwI3I8rIdr", 57936), resourceCulture);
            }
        }

        internal static string TabTreeViewModel_Hidden
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("Y/CVCqkTsFc50HGgii4QVl7CkDIL4AZlciPjyovVJLo=", 60077), resourceCulture);
            }
        }

        internal static string TabTreeViewModel_Visible
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("fObcvTZxhWHUt4Bwhp9aU+KnkUJ2czeX6nt0K3Rvjp4=", 57517), resourceCulture);
            }
        }

        internal static string TakeoffReport_MaterialWarning
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("Vj/Gmwfp+4Kt5b2XLylt3K2mDaSmyw6Whdwy2LAuLurKLZAqFJezlvDbiq+BMUl38NQ62i75/LzdpbfLFHEcLp+aY4SerI29ftsN50nGBjjl6AvtYx+I+eKypj0cvnqJLmjxS5RnG3dyJXUWLgg==", 60157), resourceCulture);
            }
        }

        internal static string TakeoffReport_NoBoundaryOnAoi
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("0qH7QgvqdSpjZWc/A4KyO2qIpF0KBsbFk4NKdYIKJuo8tplXs49xJ8wquxVx8ig0", 61044), resourceCulture);
            }
        }

        internal static string TakeoffReport_NoDesignSurface
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("JcrY/8vuuPtM8+vnkcSk0hRCl9BSc+vCr/wIFWFZi/jmw4ILy+OK/FBiJ0H/MI0P", 58679), resourceCulture);
            }
        }

        internal static string TakeoffReport_NoOriginalSurface
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("HuSLk7PQkCJsssoPtkmccWD6n0m4cjDdSiMK/1suEaef4YUKe+kYqtx3wrw7fdEe", 62275), resourceCulture);
            }
        }

        internal static string TakeoffReport_NoSection
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("Dpw6JlmyN2bgghmYMpkH0pd0FFhj6tqyIvSzXGRcmI1w4plxCW27L0k5ivF3rZTeA7gR", 60160), resourceCulture);
            }
        }

        internal static string TakeoffReport_NoSettings
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("AJZh2t+Y6Gom/BOvH/4esEK0ckvYEv4C74CgVH/4LAcK", 57485), resourceCulture);
            }
        }

        internal static string Tool_Category_CloudComputing
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("YMm5EkzRymIvNu1nCgYfqIb2ywb1mESyo4fDJCHpRKjbWaQO+TyOqu52av04cOpg", 59767), resourceCulture);
            }
        }

        internal static string Tool_Category_Corridor
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("LPvcj5DgXpVSlAi6mSTC/4mRqQ2pzUegyRyUBB2DZlJhCshaVEcZavFc/+vdgcIc", 59199), resourceCulture);
            }
        }

        internal static string Tool_Category_DataPrep
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("K2G2LWa5ngrJvQr7HZ6fz8XplXotM3fFqxvKMCkD1Nfh8YW2/EBszjC3wa/AJQuc", 60629), resourceCulture);
            }
        }

        internal static string Tool_Category_Drafting
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("aw9eaKO/RQXnnwDS2oumZ+2ADBzAgP8HB+FN3OH8FVPC", 58194), resourceCulture);
            }
        }

        internal static string Tool_Category_DrillPlan
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("eILVUsNU3dcFTiPg/sx1/1aMrKHknzi38Bb/iM9e9ZAg", 61726), resourceCulture);
            }
        }

        internal static string Tool_Category_DynamicCompaction
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("rEhYopctnZXZmw+68a3DtIMNhPwMj6uj+XzRwtP/xT9OoRuT1wtAmkdQ2wDU+zQw", 59715), resourceCulture);
            }
        }

        internal static string Tool_Category_Edit
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("vitcIxUSSz4vs039lg9l8AeiN4nWjh7dfke8E8jluno=", 63604), resourceCulture);
            }
        }

        internal static string Tool_Category_FeatureCoding
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("wsBGdj/hHjDNnLivxF1hnS4xBRCMP7/FtaLHJJPQsNdMtiO/LwA+JEGp3xweSBX8", 61463), resourceCulture);
            }
        }

        internal static string Tool_Category_FieldData
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("agJoB7xziL+EwsCJJOJss1ya1/vQvUSYTAk+u9F+VPQ2TBYsDs8dZhJXTSzgTwtS", 60434), resourceCulture);
            }
        }

        internal static string Tool_Category_File
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("ZRcqMH16N3MI0tfECnUbe1fKSgvPN/anLm6/bTMklks=", 62406), resourceCulture);
            }
        }

        internal static string Tool_Category_Gis
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("ib/bUTGcNtGPg4CGEnAnuGZZ3Pqku9cSียaX/0mQLFw=", 59665), resourceCulture);
            }
        }

        internal static string Tool_Category_Help
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("/EAgjURwvJGa2P56hUZu0Ffcb6tgsGJlRBaHzo/bpeA=", 58354), resourceCulture);
            }
        }

        internal static string Tool_Category_Hidden
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("Pnjlmm/NkIb8PW1i/G3wmbgiCsLodYQFp92tTLQa/j4=", 57354), resourceCulture);
            }
        }

        internal static string Tool_Category_Line
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("nLCL5xYhkgcG15gyAOFoWwo3yniXBTjCFQG/pLnZKVo=", 62034), resourceCulture);
            }
        }

        internal static string Tool_Category_MacroLanguage
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("acJFCKxgH/QIlfYFnblT/7xhnELsqZn9q0knFd08uCFaTa1hDHvs+mVj7fPNI+Lm", 58378), resourceCulture);
            }
        }

        internal static string Tool_Category_MassHaul
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("hnvDggucUsvgZ0Sjcf+G54Tm5Odv7smQhHlheEExLz/g=", 60851), resourceCulture);
            }
        }

        internal static string Tool_Category_Monitoring
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("p1PGzfLxnzwUgMwDnzyGu2K5gVCF9z6lVYopOrFg/Bk=", 60911), resourceCulture);
            }
        }

        internal static string Tool_Category_Piling
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("zpLbhAGeca80l3otFDMW8mfyYr81Jjs7HSkcetJwVpaA", 63202), resourceCulture);
            }
        }

        internal static string Tool_Category_Plotting
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("99LrWmLNyi90zXkve1xpGI4VaglWol2S02ymR3KuFBc=", 61241), resourceCulture);
            }
        }

        internal static string Tool_Category_Point
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("jV3yEtdMN99bwjrrMcSWVWO6XMLBSMsqUgqN7ifTniY=", 59500), resourceCulture);
            }
        }

        internal static string Tool_Category_Project
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("hgUu16S4YCEeM/l5GlAf4hQaWqX0ACYvdTENySMoynb4", 57647), resourceCulture);
            }
        }

        internal static string Tool_Category_Reports
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("A8VtUw7knJZVaLD2nG7SLHsP8wr4UXOCi5mHEkJOm6MulQHRVk5CWBLy6wQfev4X", 62194), resourceCulture);
            }
        }

        internal static string Tool_Category_RoughnessIndex
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("LeNyXBl6m8VXYrcAtAEh4588Iiz5v2ahjDMe4E+q8YBQ4mgziErs7JPxVPt5JeWD", 59384), resourceCulture);
            }
        }

        internal static string Tool_Category_Select
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("ubwrfJDKCHOsgngP0hpRazl9BOfUXO7WiYW3VF7zmQI=", 60450), resourceCulture);
            }
        }

        internal static string Tool_Category_SiteCalibration
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("LDoclsQOkBHwo7hCHl5hUpgRo0CNAt+19VOPOeNHFxI0B82U1KBxoE5ATCbbvp/V", 60975), resourceCulture);
            }
        }

        internal static string Tool_Category_Surface
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("OO8hbcev8Df5Lwx8Ij84pjnvXW0oK6fmo5a0xZO1g0g=", 60956), resourceCulture);
            }
        }

        internal static string Tool_Category_Survey
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("Nvjx8SX7SCc5v9za7KcqLoc++Eh4Tlrao2aH76BUFZo=", 57939), resourceCulture);
            }
        }

        internal static string Tool_Category_Takeoff
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("nOg521OBW3YKs/9l66gV9sj0vtlFv9H4M0tMOVbutYe8", 62254), resourceCulture);
            }
        }

        internal static string Tool_Category_Tools
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("qW6BTv8px34lgeb/jOSBcQVsqTrYltPKyBBgdkSFHrY=", 57717), resourceCulture);
            }
        }

        internal static string Tool_Category_Tunnel
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("VHRIgaJEiTusGeLgM4hsGg7IiPmPQ/QSEIgUO1CO4e0u", 57380), resourceCulture);
            }
        }

        internal static string Tool_Category_View
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("5DOldkvpX6TJ2cczZMxGI9p4VdP0Jnk1lTgLyudP1Ig=", 57345), resourceCulture);
            }
        }

        internal static string Tool_Category_Window
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("KmeewZCREKKJky6Mu/U69okBTraXQoKCxps3EbQ9s34=", 61045), resourceCulture);
            }
        }

        internal static string Tooltip_More
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("OSaag+7N5ZXtvwzrDaSe+Fhtb8/j+6L7ZcBruN5Rihzq+XD55y/Q5HIOXnhPu7aT", 59410), resourceCulture);
            }
        }

        internal static string Tooltip_NoDescription
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("UQ0jyFY0XauygqzF4Aufi8G4l8O2QFPg/b+TDrlBNeI=", 61896), resourceCulture);
            }
        }

        internal static string Tooltip_NoDescription_Component
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("UTYsI7FPVh3OqInVcBUD+ITxF1hCExIarR8IX6sPq/c3x2Z70Hw7dGQayfCk/VgKEt67htbCuBrGqvh6E+Ument9/M=", 60557), resourceCulture);
            }
        }

        internal static string TopoDOT_TypeCount_Other_Singular
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("pkEIHV4Datl8pNf8ItI+OlAtx+g9w2EIXTPRwghKjud2", 61557), resourceCulture);
            }
        }

        internal static string TopoDOT_TypeCount_SummaryStart
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("7+g3rddp8pi+E5xyNPVOGpepq3n7GlLtMnNn8er9+cpC", 60570), resourceCulture);
            }
        }

        internal static string TrenchBackfill_BackfillLayer
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("PHPguiFxunvnVeYOsyRO/9mj7gXclvdevgv52iDrDXM=", 62148), resourceCulture);
            }
        }

        internal static string TrenchBackfill_BottomOfTrench
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("/DWgB8Fqn6HJk0WxPTqIxX/VzJk88Uv96kpzrptNwQg84kh2", 57528), resourceCulture);
            }
        }

        internal static string TrenchBackfill_ErrorsExistInCurrentLayerYesToDiscardChanges
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("ROJ18j0Y6992measmex7vp4Pmq2Uoba5A5P4TrNTiHWWUh4u8YRE3O4Puf+NibtpAfZcY2uOYbd21U1MzW9ogCu7s/W++HN5CuIQyoh2yLOO5pIIG4GMHp4BQWkQ5NvC+tQ8FEosRt5CMf08l+mmMQ4Mw59TUUJD0UqI", 59420), resourceCulture);
            }
        }

        internal static string TrenchBackfill_LayerProperties
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("xwQdBrx6N6qIa3CKF/TQfce7JHUoibM+icibbkgfQvU0pA==", 63532), resourceCulture);
            }
        }

        internal static string TrenchBackfill_LayerStart
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("5H458WZisFvzu3+LPJRR3fngNlTcMN/akHvDhRg6XdmX", 62998), resourceCulture);
            }
        }

        internal static string TrenchBackfill_NewLayer
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("LHZ6HgAQSj0Oh280V844q0zpXh9kQYDBJ1AfdaCjdvuCZBl7pRUXwJ9khNlcfMLV", 59574), resourceCulture);
            }
        }

        internal static string TrenchBackfill_TopOfLayer
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("4XVvzgBxfaXP0aH/vZJFcZwPzKnlGYTphkgumFY2f32F", 60187), resourceCulture);
            }
        }

        internal static string TrenchLayerThicknessType_Fill
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("mCvqNaav8I8GQhgByRTf9IlSjBq7UuwKGfnVvzKpYWJA", 57587), resourceCulture);
            }
        }

        internal static string TrenchLayerThicknessType_RelativeHeight
        {
            get
            {
                return ResourceManager.GetString(StringResolver.DecodeString("rrXMPiigqQLJiEfUyX9MHYAy/wan16Jg8opS2yHN5pSLdOf1jMK5YbcHMvEsqwwK", 63057), resourceCulture);
            }
        }
    }
}
