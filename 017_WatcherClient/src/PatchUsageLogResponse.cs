/*
 * Reply to PatchUsageLog. StatusCode stays -1 unless the server supplies one.
 */
using Newtonsoft.Json;

namespace WatcherClient;

public class PatchUsageLogResponse
{
    [JsonProperty("statusCode")]
    public int StatusCode { get; set; } = -1;
}
