namespace EVNETO.PageObject
{
    /// <summary>
    /// 記号種別. Normal, Primary, Group and Device are the kinds stored in the drawing (see
    /// SymbolGroupTypeExt); the others only classify catalogue and cabinet records.
    /// </summary>
    public enum SymbolGroupType
    {
        Normal,
        Primary,
        Group,
        Device,
        Secondary,
        CatalogShape,
        BOARD_TOP,
        NULL,
    }
}
