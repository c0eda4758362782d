namespace Brimeto.ExternalService.API.Client
{
    /// <summary>
    /// The type of an <see cref="Event"/>, sent as its number.
    /// </summary>
    public enum EventTypes
    {
        Status = 1,
        Progress = 2,
        Output = 3
    }
}
