/*
 * Four response-kind names held as strings, so comparisons depend on exact, case-sensitive text.
 */
namespace Brimeto.MonSol.HttpApiClient.Constants
{
    public class ResponseType
    {
        public const string Empty = "Empty";

        public const string Text = "Text";

        public const string Bytes = "Bytes";

        public const string Stream = "Stream";
    }
}
