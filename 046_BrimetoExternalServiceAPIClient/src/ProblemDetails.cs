namespace Brimeto.ExternalService.API.Client
{
    /// <summary>
    /// The body of a 400 answer of the service.
    /// </summary>
    public class ProblemDetails
    {
    }
}
