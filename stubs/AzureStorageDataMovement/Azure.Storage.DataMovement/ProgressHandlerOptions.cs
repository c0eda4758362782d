// Stands in for the Azure Storage data-movement library (not served here): what the progress reports carry.
namespace Azure.Storage.DataMovement
{
    public class ProgressHandlerOptions
    {
        public bool TrackBytesTransferred { get; set; }
    }
}
