namespace FenraLor.Interoperability
{
    /// <summary>
    /// Marks a provider that can export data.
    /// </summary>
    public interface IDataExport
    {
    }
}
