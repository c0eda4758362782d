namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// The response statuses under the names the station-offset prompts compare with.
    /// </summary>
    public static class PlatformResponse
    {
        public const ResponseStatus Ok = ResponseStatus.Accept;
    }
}
