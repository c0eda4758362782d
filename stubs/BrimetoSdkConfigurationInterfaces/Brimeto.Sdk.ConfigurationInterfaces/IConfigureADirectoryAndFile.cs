// Stands in for the host SDK's configuration interfaces: options that name a folder and a file.
namespace Brimeto.Sdk.ConfigurationInterfaces
{
    public interface IConfigureADirectoryAndFile : IConfigureAFile, IConfigureADirectory
    {
    }
}
