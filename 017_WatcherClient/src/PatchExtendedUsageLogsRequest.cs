/*
 * Payload for PatchExtendedUsageLogs. The server URL and the usage-log id sit at the top level,
 * and the values to write sit under body. The body holds the watcher id, a name, the actor, start
 * and end times, and a list of command logs, each with its own name, options and times. All times
 * are strings, so ToLogString or DateTimeToStr can produce them. The id uses the key usageLogid,
 * the same key PostExtendedUsageLogsResponse reads.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WatcherClient;

public class PatchExtendedUsageLogsRequest
{
    [JsonProperty("serverUrl")]
    public string ServerUrl { get; set; } = string.Empty;

    [JsonProperty("usageLogid")]
    public string UsageLogid { get; set; } = string.Empty;

    [JsonProperty("body")]
    public PatchExtendedUsageLogsRequestBody Body { get; set; } = new ();
}

public class PatchExtendedUsageLogsRequestBody
{
    [JsonProperty("watcherId")]
    public int WatcherId { get; set; } = 0;

    [JsonProperty("name")]
    public string Name { get; set; } = string.Empty;

    [JsonProperty("actorKey")]
    public string ActorKey { get; set; } = string.Empty;

    [JsonProperty("actorName")]
    public string ActorName { get; set; } = string.Empty;

    [JsonProperty("startAt")]
    public string StartAt { get; set; } = string.Empty;

    [JsonProperty("endAt")]
    public string EndAt { get; set; } = string.Empty;

    [JsonProperty("commandLogs")]
    public List<RequestCommandLog> CommandLogs { get; set; } = new ();
}

public class RequestCommandLog
{
    [JsonProperty("commandName")]
    public string CommandName { get; set; } = string.Empty;

    [JsonProperty("options")]
    public string Options { get; set; } = string.Empty;

    [JsonProperty("startAt")]
    public string StartAt { get; set; } = string.Empty;

    [JsonProperty("endAt")]
    public string EndAt { get; set; } = string.Empty;
}
