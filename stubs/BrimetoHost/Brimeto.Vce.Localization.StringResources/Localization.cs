// Stand-in for Brimeto.Vce.Localization.StringResources.Localization of the host application's SDK (its string tables): the strings the parts read, in English.
namespace Brimeto.Vce.Localization.StringResources
{
    /// <summary>The host's string tables.</summary>
    public static class Localization
    {
        /// <summary>General strings.</summary>
        public static class Resources
        {
            /// <summary>Opens an entry of a list that is not a value (as "&lt;New...&gt;").</summary>
            public const string UnusedValue = "<";
            /// <summary>Closes an entry of a list that is not a value.</summary>
            public const string NewValue = ">";
        }

        /// <summary>Strings of the property editors.</summary>
        public static class OBVELIN_Strings
        {
            public const string Brimeto_Snapin_Controllers_TypeConverterComboBoxEditController_Data_Invalid_Set_Of_Data = "The value is not one of the list: ";
            public const string Brimeto_Snapin_Controllers_TypeConverterComboBoxEditController_Data_This_is_not_a_valid_value_for_this_item = "This is not a valid value for this item.";
        }
    }
}
