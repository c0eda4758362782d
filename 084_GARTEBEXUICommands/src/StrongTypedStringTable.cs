namespace GARTEBEX.UI.Commands
{
    using System.Diagnostics;
    using System.Resources;
    using System.CodeDom.Compiler;
    using d = GARTEBEX.UI.Commands.DECRYPTOR;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode()]
    public partial class StrongTypedStringTable
    {
        private static ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        internal StrongTypedStringTable()
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    resourceMan = new ResourceManager(d.daw("", 63638), typeof(StrongTypedStringTable).Assembly);
                }

                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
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

        public static string AccuracyVerificationTestReport_AddVerification
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 59869), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_ByTape
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 58028), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_byTS
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 58699), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_CenterOfTestSurface
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 60950), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_ConfirimSmallArea
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 63556), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_CornerOfTestSurface
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 59447), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_EditTolerance
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 62118), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_Input3DCoordiante
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 60836), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_InputCoordinate
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 58210), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_InputDistance
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 60783), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_InputElevation
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 60496), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_InputElevationOffset
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 61748), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_InputValidDistance
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 62946), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_InvalidBoundary
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 60196), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_InvalidBoundaryConfirm
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 63036), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_InvalidTolerance
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 60147), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_OpenView
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 59934), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_Select1216Points
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 60243), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_Select12Points
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 59254), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_Select16Points
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 63370), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_SelectBoundary
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 59728), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_SelectPCorSurface
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 59773), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_SelectPointCloud
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 58828), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_SelectValidPointCloud
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 61066), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_ShowPointCloud
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 58741), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_Tolerance_AsphaltPavementBaseOrMiddle
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 60970), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_Tolerance_AsphaltPavementLowerRoadbed
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 58362), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_Tolerance_AsphaltPavementRoadbed
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 61266), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_Tolerance_AsphaltPavementSurface
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 58027), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_Tolerance_AsphaltPavementUpperRoadbed
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 60775), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_Tolerance_BaseLayer
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 63444), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_Tolerance_BeginConstruction
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 60623), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_Tolerance_CheckInStationary
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 63183), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_Tolerance_ConcretePavementAsphaltInterlayer
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 58212), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_Tolerance_ConcretePavementAsphaltPavingSlab
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 57661), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_Tolerance_ConcretePavementCementStability
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 63320), resourceCulture);
            }
        }

        public static string AccuracyVerificationTestReport_Tolerance_ConcretePavementLowerRoadbed
        {
            get
            {
                return ResourceManager.GetString(d.daw("", 62372), resourceCulture);
            }
        }
    }
}
