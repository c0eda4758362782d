/*
 * Payload for PostUsageLog. The server URL sits at the top level; under body are the action and
 * watcher types, the actor's key, name and email, the subject's key and name, and the start time.
 * Every field defaults to an empty string, so unset fields are still sent as "". The subjectKey
 * property is lower-case in C#, and its JSON key comes from the attribute.
 */
using Newtonsoft.Json;

namespace WatcherClient;

public class PostUsageLogRequest
{
    [JsonProperty("serverUrl")]
    public string ServerUrl { get; set; } = string.Empty;

    [JsonProperty("body")]
    public PostUsageLogRequestBody Body { get; set; } = new ();
}

public class PostUsageLogRequestBody
{
    [JsonProperty("actionType")]
    public string ActionType { get; set; } = string.Empty;

    [JsonProperty("watcherType")]
    public string WatcherType { get; set; } = string.Empty;

    [JsonProperty("actorKey")]
    public string ActorKey { get; set; } = string.Empty;

    [JsonProperty("actorName")]
    public string ActorName { get; set; } = string.Empty;

    [JsonProperty("actorEmail")]
    public string ActorEmail { get; set; } = string.Empty;

    [JsonProperty("subjectKey")]
    public string subjectKey { get; set; } = string.Empty;

    [JsonProperty("subjectName")]
    public string SubjectName { get; set; } = string.Empty;

    [JsonProperty("startAt")]
    public string StartAt { get; set; } = string.Empty;
}
