/*
 * Payload for PostExtendedUsageLogs: the server URL plus a body with the watcher id and start
 * time. When unset, WatcherId is sent as 0 and StartAt as an empty string.
 */
using Newtonsoft.Json;

namespace WatcherClient;

public class PostExtendedUsageLogsRequest 
{
    [JsonProperty("serverUrl")]
    public string ServerUrl { get; set; } = string.Empty;

    [JsonProperty("body")]
    public PostExtendedUsageLogsRequestBody Body { get; set; } = new ();
}

public class PostExtendedUsageLogsRequestBody
{
    [JsonProperty("watcherId")]
    public int WatcherId { get; set; } = 0;

    [JsonProperty("startAt")]
    public string StartAt { get; set; } = string.Empty;
}
