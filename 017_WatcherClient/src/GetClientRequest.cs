/*
 * Payload for the GetClient command, carrying the server URL under the key serverUrl.
 */
using Newtonsoft.Json;

namespace WatcherClient;

public class GetClientRequest
{
    [JsonProperty("serverUrl")]
    public string ServerUrl { get; set; } = string.Empty;
}
