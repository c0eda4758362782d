namespace EVNETO.PageObject
{
    /// <summary>
    /// 記号種別. Normal, Primary, Group and Device are the kinds stored in the drawing (see
    /// SymbolGroupTypeExt); Secondary, what the code makes of a symbol that is not primary, is
    /// stored as Normal; the others only classify catalogue and cabinet records.
    /// </summary>
    public enum SymbolGroupType
    {
        Normal,
        Primary,
        Group,
        Device,
        CatalogShape,
        BOARD_TOP,
        NULL,
        Secondary = Normal,
    }
}
