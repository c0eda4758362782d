namespace Brimeto.Sdk.Dto.Persistence
{
    /// <summary>
    /// The stored type of a member value.
    /// </summary>
    public enum DataType
    {
        Bool,
        ComponentReference,
        Double,
        Int,
        String,
        UInt,
        Char,
        Float,
        Long,
        Short,
        SubBuffer,
        ULong
    }
}
