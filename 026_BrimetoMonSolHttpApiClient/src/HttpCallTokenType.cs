/*
 * The two token schemes a token provider can declare for a request.
 */
namespace Brimeto.MonSol.HttpApiClient
{
    public enum HttpCallTokenType { Bearer, Basic }
}
