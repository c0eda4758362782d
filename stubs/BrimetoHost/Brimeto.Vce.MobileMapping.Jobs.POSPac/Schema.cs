// Stand-in for Brimeto.Vce.MobileMapping.Jobs.POSPac.Schema of the host application's SDK: the kinds of the POSPac batch
// settings. Members only where a caller names them; the others are chosen by their position in the panel's lists.
namespace Brimeto.Vce.MobileMapping.Jobs.POSPac
{
    public static class Schema
    {
        /// <summary>Processing with one base station or with several.</summary>
        public enum PostProcessorType
        {
            Single,
            Multi
        }

        /// <summary>Where the initial attitude comes from.</summary>
        public enum InitialAttitudeSourceType
        {
            EML_STD,
            IN_PRIMARY,
            MON_STD,
            IN_STD
        }

        /// <summary>The multipath setting (by position).</summary>
        public enum MultipathType
        {
        }

        /// <summary>The standard deviation of the GAMS lever arm (by position).</summary>
        public enum GAMSLeverArmSDType
        {
        }

        /// <summary>The standard deviation of the DMI lever arm (by position).</summary>
        public enum DMILeverArmSDType
        {
        }
    }
}
