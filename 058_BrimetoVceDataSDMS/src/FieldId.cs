namespace Brimeto.Vce.Data.SDMS
{
    /// <summary>
    /// Tags of the feature-code fields.
    /// </summary>
    internal static class FieldId
    {
        public const string Code = "Code";
        public const string Attributes = "Attribute";
    }
}
