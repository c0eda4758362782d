/*
 * Media type constants; OctetStream is the default returned when content headers lack a media
 * type.
 */
namespace Brimeto.MonSol.HttpApiClient.Constants
{
    public class MediaTypes
    {
        // known media types
        public const string ApplicationJson = "application/json";
        public const string OctetStream = "application/octet-stream";
    }
}
