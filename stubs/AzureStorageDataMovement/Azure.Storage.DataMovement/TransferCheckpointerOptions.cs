// Stands in for the Azure Storage data-movement library (not served here): where a transfer keeps its checkpoints.
namespace Azure.Storage.DataMovement
{
    public class TransferCheckpointerOptions
    {
        public TransferCheckpointerOptions(string checkpointerPath)
        {
            CheckpointerPath = checkpointerPath;
        }

        public string CheckpointerPath { get; }
    }
}
