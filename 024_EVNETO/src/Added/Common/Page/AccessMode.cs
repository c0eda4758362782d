namespace EVNETO.Common.Page
{
    /// <summary>
    /// How a pass over the pages opens drawings that are not open in the editor: Open reads and
    /// writes back, ReadOnly only reads.
    /// </summary>
    public enum AccessMode
    {
        Open,
        ReadOnly,
    }
}
