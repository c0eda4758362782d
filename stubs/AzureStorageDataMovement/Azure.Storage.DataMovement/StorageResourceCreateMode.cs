// Stands in for the Azure Storage data-movement library (not served here): what to do when the destination already exists.
namespace Azure.Storage.DataMovement
{
    public enum StorageResourceCreateMode
    {
        Fail = 0,
        Overwrite = 1,
        Skip = 2,
    }
}
