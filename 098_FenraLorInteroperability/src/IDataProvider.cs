namespace FenraLor.Interoperability
{
    /// <summary>
    /// A data provider loaded from a provider assembly.
    /// </summary>
    public interface IDataProvider
    {
        string ProviderType { get; }

        string DisplayName { get; }

        string Version { get; }

        bool Start(string parameters);

        void Stop();
    }
}
