/*
 * Builds the shared table of eight string macro tags that Pas_lang.ReplaceMacroTags walks to
 * substitute text, once, when the type initializes. Each entry starts with its Value equal to its
 * own tag text, so replacing tags leaves a string unchanged until some code overwrites a Value.
 * The static constructor fills the slots in tag-number order and publishes the array. It then
 * forces the runtime and DOS unit initializers and only after that calls the empty InitDecLang
 * hook.
 */
using Borland.Vcl;
using SeeThruRegistry.Units;
using LanguageDLL.Units;
using SeeThruRegistry;
using Pas_DECL.Units;
using DOS.Units;
using Version.Units;
using LanguageDLL;


namespace Dec_Lang.Units
{
    public sealed class Dec_Lang
    {
        private sealed class LanguageState
        {
            private Lang_Details Details;
            private Lang_Information Information;

            private DVMstr_function StringFunction;

            private TStringMacroTag MacroTag;

            private TStringMacroTag[] MacroTags;
        }

        /// <summary>
        /// Tag numbers are 1-based while StringMacroTags is 0-based, so a tag's slot is its number
        /// minus one; for example kVendorNameStringTag 3 is tags[2]. kNumStringMacroTags matches
        /// both the array length of 8 and the 1..8 loop in ReplaceMacroTags.
        /// </summary>
        public const byte kNumStringMacroTags = 8, kProductNameStringTag = 1, kMachineControlProductNameStringTag = 2, kVendorNameStringTag = 3, kRoadLinkProductNameStringTag = 4, kWirelessModuleProductNameStringTag = 5, kIntCompactorModuleProductNameStringTag = 6, kPavingManualsPrefixStringTag = 7, kMCManualsPrefixStringTag = 8;

        /// <summary>
        /// Each default is used twice, as the text searched for and as the initial replacement
        /// value.
        /// </summary>
        public const string kProductNameStringDefault = "%PRODUCT_NAME%", kWirelessModuleProductNameStringDefault = "%PRODUCT_WIRELESS_OPTION_NAME%", kIntCompactorModuleProductNameStringDefault = "%PRODUCT_INT_COMPACTOR_NAME%", kRoadLinkProductNameStringDefault = "%ROADLINK_PRODUCT_NAME%", kMachineControlProductNameStringDefault = "%MC_PRODUCT_NAME%", kVendorNameStringDefault = "%VENDOR_NAME%", kPavingManualsPrefixDefault = "%PAVING_MANUALS_PREFIX%", kMCManualsPrefixDefault = "%MC_MANUALS_PREFIX%";

        /// <summary>
        /// Public and writable, so any code can change a Value; ReplaceMacroTags reads indexes 0
        /// through 7 and needs at least eight entries.
        /// </summary>
        public static TStringMacroTag[] StringMacroTags;

        static Dec_Lang()
        {
            // Asking for this type's own initializer while it is already running on the same
            // thread returns at once, so this call does not recurse.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Dec_Lang).TypeHandle);
            TStringMacroTag productNameTag;
            TStringMacroTag machineControlProductNameTag;
            TStringMacroTag vendorNameTag;
            TStringMacroTag roadLinkProductNameTag;
            TStringMacroTag wirelessModuleProductNameTag;
            TStringMacroTag intCompactorModuleProductNameTag;
            TStringMacroTag pavingManualsPrefixTag;
            TStringMacroTag mcManualsPrefixTag;
            // The length must stay equal to kNumStringMacroTags.
            TStringMacroTag[] tags = new TStringMacroTag[8];
            // TStringMacroTag is a value type, since its locals are filled field by field without
            // construction, so assigning the finished local through the ref copies it into the
            // array slot.
            ref TStringMacroTag productNameSlot = ref tags[0];
            productNameTag.tag = kProductNameStringDefault;
            productNameTag.Value = kProductNameStringDefault;
            productNameSlot = productNameTag;
            ref TStringMacroTag machineControlProductNameSlot = ref tags[1];
            machineControlProductNameTag.tag = kMachineControlProductNameStringDefault;
            machineControlProductNameTag.Value = kMachineControlProductNameStringDefault;
            machineControlProductNameSlot = machineControlProductNameTag;
            ref TStringMacroTag vendorNameSlot = ref tags[2];
            vendorNameTag.tag = kVendorNameStringDefault;
            vendorNameTag.Value = kVendorNameStringDefault;
            vendorNameSlot = vendorNameTag;
            ref TStringMacroTag roadLinkProductNameSlot = ref tags[3];
            roadLinkProductNameTag.tag = kRoadLinkProductNameStringDefault;
            roadLinkProductNameTag.Value = kRoadLinkProductNameStringDefault;
            roadLinkProductNameSlot = roadLinkProductNameTag;
            ref TStringMacroTag wirelessModuleProductNameSlot = ref tags[4];
            wirelessModuleProductNameTag.tag = kWirelessModuleProductNameStringDefault;
            wirelessModuleProductNameTag.Value = kWirelessModuleProductNameStringDefault;
            wirelessModuleProductNameSlot = wirelessModuleProductNameTag;
            ref TStringMacroTag intCompactorModuleProductNameSlot = ref tags[5];
            intCompactorModuleProductNameTag.tag = kIntCompactorModuleProductNameStringDefault;
            intCompactorModuleProductNameTag.Value = kIntCompactorModuleProductNameStringDefault;
            intCompactorModuleProductNameSlot = intCompactorModuleProductNameTag;
            ref TStringMacroTag pavingManualsPrefixSlot = ref tags[6];
            pavingManualsPrefixTag.tag = kPavingManualsPrefixDefault;
            pavingManualsPrefixTag.Value = kPavingManualsPrefixDefault;
            pavingManualsPrefixSlot = pavingManualsPrefixTag;
            ref TStringMacroTag mcManualsPrefixSlot = ref tags[7];
            mcManualsPrefixTag.tag = kMCManualsPrefixDefault;
            mcManualsPrefixTag.Value = kMCManualsPrefixDefault;
            mcManualsPrefixSlot = mcManualsPrefixTag;
            // The array is published only after all eight slots are filled.
            StringMacroTags = tags;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DOS.Units.DOS).TypeHandle);
            // Runs last, after the table and the runtime and DOS initializers are ready.
            InitDecLang();
        }

        public static void InitDecLang()
        {
        }

    }

}
