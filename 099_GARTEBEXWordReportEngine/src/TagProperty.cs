namespace GARTEBEX.WordReportEngine
{
    /// <summary>
    /// Bits of a content control's Opt tag value (see PropertyData).
    /// </summary>
    static class TagProperty
    {
        public enum Option : uint
        {
            Repeat = PropertyData.OptionGetNewRecord,
            IncreaseRow = PropertyData.OptionIncreaseRow,
            RepeatableTable = PropertyData.OptionRepeatTable,
            RemoveTableWhenMappedDataDoesntExist = PropertyData.OptionRemoveTable,
            RemoveRowWhenMappedDataDoesntExist = PropertyData.OptionRemoveRow,
        }
    }
}
