// Stands in for the host SDK's configuration interfaces: options that name one folder.
namespace Brimeto.Sdk.ConfigurationInterfaces
{
    public interface IConfigureADirectory
    {
        string DirectoryPath { get; }
    }
}
