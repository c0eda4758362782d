namespace FenraLor.Interoperability
{
    /// <summary>
    /// Marks a provider that can update data.
    /// </summary>
    public interface IDataUpdate
    {
    }
}
