/*
 * Request body posted to create an ingestion: scan and station string arrays.
 */
namespace FenraLor.ScandataServices.Sdk
{
    public class IngestionCreationRequest
    {
        public string[] Scans { get; set; }
        public string[] Stations { get; set; }
    }
}
