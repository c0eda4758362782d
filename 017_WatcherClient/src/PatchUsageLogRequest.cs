/*
 * Payload for PatchUsageLog: the server URL, the log id under the key usageLogid, and a body
 * holding only the end time as a string.
 */
using Newtonsoft.Json;

namespace WatcherClient;

public class PatchUsageLogRequest
{
    [JsonProperty("serverUrl")]
    public string ServerUrl { get; set; } = string.Empty;

    [JsonProperty("usageLogid")]
    public string UsageLogid { get; set; } = string.Empty;

    [JsonProperty("body")]
    public PatchUsageLogRequestBody Body { get; set; } = new ();
}

public class PatchUsageLogRequestBody
{
    [JsonProperty("endAt")]
    public string EndAt { get; set; } = string.Empty;
}
