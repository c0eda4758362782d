/*
 * Reply to GetClient, read from camelCase JSON keys. StatusCode starts at -1 and the strings start
 * empty, so a failed call returns those defaults.
 */
using Newtonsoft.Json;

namespace WatcherClient;

public class GetClientResponse
{
    [JsonProperty("statusCode")]
    public int StatusCode { get; set; } = -1;

    [JsonProperty("userId")]
    public string UserId { get; set; } = string.Empty;

    [JsonProperty("firebaseUserId")]
    public string FirebaseUserId { get; set; } = string.Empty;

    [JsonProperty("userName")]
    public string UserName { get; set; } = string.Empty;

    [JsonProperty("email")]
    public string Email { get; set; } = string.Empty;
}
