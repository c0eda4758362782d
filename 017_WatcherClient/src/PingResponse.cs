/*
 * Success and failure codes, and the Ping reply, whose StatusCode defaults to Failed.
 */
namespace WatcherClient;

public class ResultCode
{
    public const int Succeed = 0;
    public const int Failed = -1;
}

public class PingResponse
{
    public int StatusCode { get; set; } = -1;
}
