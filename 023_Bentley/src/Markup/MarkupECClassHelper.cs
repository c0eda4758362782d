// The names of the markup data class's properties.
namespace Bentley.Markup
{
    internal static class MarkupECClassHelper
    {
        /// <summary>
        /// Values are the property names as stored on the instance; the New_ and Ext_ parts of the
        /// constant names do not appear in them.
        /// </summary>
        public const string Property_Name = "Name";
        public const string Property_Description = "Description";
        public const string Property_ReviewedModel = "ReviewedModel";
        /// <summary>
        /// The constant name and its value differ: it stores "FileName".
        /// </summary>
        public const string Property_New_FileName = "FileName";
        public const string Property_Status = "Status";
        public const string Property_Priority = "Priority";
        public const string Property_CreatedBy = "CreatedBy";
        public const string Property_CreatedOn = "CreatedOn";
        public const string Property_AssignedTo = "AssignedTo";
        public const string Property_ApprovedBy = "ApprovedBy";
        public const string Property_Ext_ReviewedBy = "ReviewedBy";
        public const string Property_Ext_DueDate = "DueDate";
        public const string Property_Ext_Template = "Template";
        public const string Property_Ext_PlacemarkLocation = "PlacemarkLocation";
        public const string Property_Ext_User1 = "User1";
        public const string Property_Ext_User2 = "User2";
        public const string Property_Ext_User3 = "User3";
        public const string Property_Ext_User4 = "User4";
    }
}
