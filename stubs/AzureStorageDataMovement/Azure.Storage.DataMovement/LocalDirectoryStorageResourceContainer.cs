// Stands in for the Azure Storage data-movement library (not served here): a local folder, with the files below it.
namespace Azure.Storage.DataMovement
{
    public class LocalDirectoryStorageResourceContainer : StorageResourceContainer
    {
        public LocalDirectoryStorageResourceContainer(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }
}
