// Stands in for the Azure Storage data-movement library (not served here): the settings of a transfer manager.
namespace Azure.Storage.DataMovement
{
    public class TransferManagerOptions
    {
        public int? MaximumConcurrency { get; set; }

        public TransferCheckpointerOptions CheckpointerOptions { get; set; }
    }
}
