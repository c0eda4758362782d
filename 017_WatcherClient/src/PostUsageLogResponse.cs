/*
 * Reply to PostUsageLog. UsageLogid stays empty and StatusCode stays -1 when the call fails.
 */
using Newtonsoft.Json;

namespace WatcherClient;

public class PostUsageLogResponse
{
    [JsonProperty("statusCode")]
    public int StatusCode { get; set; } = -1;

    [JsonProperty("usageLogid")]
    public string UsageLogid { get; set; } = string.Empty;
}
