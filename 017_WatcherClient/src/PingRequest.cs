/*
 * Payload for Ping, sending the message string under the key message.
 */
using Newtonsoft.Json;

namespace WatcherClient;

public class PingRequest
{
    [JsonProperty("message")]
    public string Message { get; set; } = string.Empty;
}
