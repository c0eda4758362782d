/*
 * Holds the application's branding and publishes it in two places: the shared
 * Dec_Lang.StringMacroTags table for display names and private static fields for registry names,
 * help file, support address, data folder and edition flags. The static constructor blanks the
 * fields, forces the System, Dec_Lang and Forms units to initialize, then calls InitializeBranding
 * to fill both stores and check them. The accessors only read one slot or field, so any of them
 * triggers this setup on first use. BrandMainApplication and BrandRoadLinkApplication copy a tag
 * into the Forms application title and need the Forms unit to be initialized.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Vcl.Units;
using Dec_Lang.Units;
using Borland.Delphi.Units;

namespace branding.Units
{
    public sealed class branding
    {
        /// <summary>
        /// These fields are set once during type initialization and then only read;
        /// InitializeBranding overwrites every blank the static constructor gives them.
        /// </summary>
        internal static string ProductRegistryName;
        internal static string WirelessOptionRegistryName;
        internal static string IntCompactorRegistryName;
        internal static string HelpFileName;
        internal static string SupportEmailAddress;
        internal static string DefaultSiteDataLocation;
        internal static bool IsSiteVisionOffice;
        internal static bool IsAccuGradeOffice;
        internal static bool IsCaesOffice;
        internal static bool IsTellaniaCatFileConverter;
        /// <summary>
        /// The Dec_Lang unit has to be initialized before InitializeBranding runs, because
        /// InitializeBranding writes into its StringMacroTags array, so this ordering must be kept.
        /// </summary>
        static branding()
        {
            RuntimeHelpers.RunClassConstructor(typeof(branding).TypeHandle);
            ProductRegistryName = "";
            WirelessOptionRegistryName = "";
            IntCompactorRegistryName = "";
            HelpFileName = "";
            SupportEmailAddress = "";
            DefaultSiteDataLocation = "";
            IsSiteVisionOffice = false;
            IsAccuGradeOffice = false;
            IsCaesOffice = false;
            IsTellaniaCatFileConverter = false;
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Dec_Lang.Units.Dec_Lang).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            InitializeBranding();
        }
        /// <summary>
        /// Uses tag slot 0, the same slot Application_ProductName reads, so the window title and
        /// product name stay the same.
        /// </summary>
        public static void BrandMainApplication()
        {
            Forms.Application.Title = Dec_Lang.Units.Dec_Lang.StringMacroTags[0].Value;
        }
        public static void BrandRoadLinkApplication()
        {
            Forms.Application.Title = Dec_Lang.Units.Dec_Lang.StringMacroTags[3].Value;
        }
        /// <summary>
        /// Reads tag slot 2, which InitializeBranding sets to the vendor name.
        /// </summary>
        public static string Application_VendorName()
        {
            string result = Dec_Lang.Units.Dec_Lang.StringMacroTags[2].Value;
            return result;
        }
        /// <summary>
        /// Unlike the other RegKey accessors, this one has no separate field and returns the
        /// display vendor name unchanged.
        /// </summary>
        public static string Application_VendorNameRegKey()
        {
            string result = Application_VendorName();
            return result;
        }
        public static string Application_ProductName()
        {
            string result = Dec_Lang.Units.Dec_Lang.StringMacroTags[0].Value;
            return result;
        }
        /// <summary>
        /// Returns the dedicated registry field rather than tag slot 0, so the registry key can
        /// differ from the display name.
        /// </summary>
        public static string Application_ProductNameRegKey()
        {
            string result = ProductRegistryName;
            return result;
        }
        public static string Application_ProductWirelessOptionName()
        {
            string result = Dec_Lang.Units.Dec_Lang.StringMacroTags[4].Value;
            return result;
        }
        public static string Application_ProductWirelessOptionNameRegKey()
        {
            string result = WirelessOptionRegistryName;
            return result;
        }
        public static string Application_ProductIntCompactorName()
        {
            string result = Dec_Lang.Units.Dec_Lang.StringMacroTags[5].Value;
            return result;
        }
        public static string Application_ProductIntCompactorNameRegKey()
        {
            string result = IntCompactorRegistryName;
            return result;
        }
        public static string Application_MCProductName()
        {
            string result = Dec_Lang.Units.Dec_Lang.StringMacroTags[1].Value;
            return result;
        }
        public static string Application_RoadLinkProductName()
        {
            string result = Dec_Lang.Units.Dec_Lang.StringMacroTags[3].Value;
            return result;
        }
        public static string Application_HelpFileName()
        {
            string result = HelpFileName;
            return result;
        }
        /// <summary>
        /// Only one of the four edition flags is set to true in InitializeBranding; the other three
        /// keep the false value given in the static constructor.
        /// </summary>
        public static bool Application_IsSiteVisionOffice()
        {
            bool result = IsSiteVisionOffice;
            return result;
        }
        public static bool Application_IsAccuGradeOffice()
        {
            bool result = IsAccuGradeOffice;
            return result;
        }
        public static bool Application_IsCAESOffice()
        {
            bool result = IsCaesOffice;
            return result;
        }
        public static bool Application_IsTELLANIACatFileConverter()
        {
            bool result = IsTellaniaCatFileConverter;
            return result;
        }
        public static string Application_SupportEmailAddress()
        {
            string result = SupportEmailAddress;
            return result;
        }
        public static string Application_DefaultSiteDataLocationName()
        {
            string result = DefaultSiteDataLocation;
            return result;
        }
        /// <summary>
        /// Fills tag slots 0 to 7 and the registry, help, support and data-folder fields, then
        /// validates them. Slots 6 and 7 are written here but are not read by any accessor in this
        /// class.
        /// </summary>
        public static void InitializeBranding()
        {
            Dec_Lang.Units.Dec_Lang.StringMacroTags[0].Value = "SiteVision Office";
            Dec_Lang.Units.Dec_Lang.StringMacroTags[4].Value = "SiteVision Office Wireless Option";
            Dec_Lang.Units.Dec_Lang.StringMacroTags[5].Value = "SiteVision Office Compaction Reporting";
            Dec_Lang.Units.Dec_Lang.StringMacroTags[1].Value = "SiteVision";
            Dec_Lang.Units.Dec_Lang.StringMacroTags[2].Value = "Contoso";
            Dec_Lang.Units.Dec_Lang.StringMacroTags[3].Value = "SiteVision Office RoadLink";
            Dec_Lang.Units.Dec_Lang.StringMacroTags[6].Value = "PCS900";
            Dec_Lang.Units.Dec_Lang.StringMacroTags[7].Value = "GCS900";
            ProductRegistryName = "SiteVision Office";
            WirelessOptionRegistryName = "SiteVision Office Wireless Option";
            IntCompactorRegistryName = "SiteVision Office Intelligent Compaction";
            HelpFileName = "SVO.CHM";
            IsSiteVisionOffice = true;
            SupportEmailAddress = "SVO_Support@contoso.example";
            DefaultSiteDataLocation = "SVO Data";
            // Runs eight iterations, counting index from 8 down to 1, and each one compares entry
            // 0's tag with its value ordinally; an exact match throws InvalidOperationException.
            int index = 8;
            do
            {
                if (String.CompareOrdinal(Dec_Lang.Units.Dec_Lang.StringMacroTags[0].tag, Dec_Lang.Units.Dec_Lang.StringMacroTags[0].Value) == 0)
                {
                    throw new InvalidOperationException("String macro tag uninitialised. (C:\\Dev v7.6-CYRAREX\\svo\\branding.pas, line 245)");
                }
                index--;
            } while (index != 0);
            // An empty product registry name throws rather than letting registry lookups run with
            // a blank key.
            if (String.CompareOrdinal(ProductRegistryName, "") == 0)
            {
                throw new InvalidOperationException("Application registry product name is not defined. (C:\\Dev v7.6-CYRAREX\\svo\\branding.pas, line 248)");
            }
        }
    }
}
