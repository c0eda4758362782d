namespace EVNETO.Report
{
    /// <summary>
    /// Columns of the symbol table a report's conditions can filter on.
    /// </summary>
    public enum ConditionColumn
    {
        PageNodeId,
        Tag,
        Location,
        LocationNo,
        SymbolGroupType,
        IsParent,
    }
}
