namespace FenraLor.Interoperability
{
    /// <summary>
    /// The data type of attribute values.
    /// </summary>
    public enum AttributeType
    {
        Unknown = 0,
        Bool = 100,
        Int16 = 201,
        Int32 = 202,
        Int64 = 203,
        Float = 204,
        Double = 205,
        Decimal = 206,
        String = 300,
        DateTime = 400,
        Date = 401,
        Binary = 500,
        Guid = 600
    }
}
