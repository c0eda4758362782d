// Stands in for the host SDK's configuration interfaces: options that name one file.
namespace Brimeto.Sdk.ConfigurationInterfaces
{
    public interface IConfigureAFile
    {
        string FilePath { get; }
    }
}
