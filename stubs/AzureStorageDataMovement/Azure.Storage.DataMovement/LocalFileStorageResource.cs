// Stands in for the Azure Storage data-movement library (not served here): one local file.
namespace Azure.Storage.DataMovement
{
    public class LocalFileStorageResource : StorageResource
    {
        public LocalFileStorageResource(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }
}
