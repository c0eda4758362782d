/*
 * Holds Basic credentials: the token type is always Basic, and the value is built from a username
 * and password or assigned directly.
 */
using System;
using System.Text;

namespace Brimeto.MonSol.HttpApiClient
{
    public class HttpCallBasicTokenProvider : IHttpCallTokenProvider
    {
        public HttpCallBasicTokenProvider()
        {
        }

        public HttpCallBasicTokenProvider(string username, string password)
        {
            // Joins the parts as "username:password" and Base64-encodes the bytes, so "a:b" gives
            // "YTpi"; Encoding.Default differs between runtimes for non-ASCII characters.
            TokenValue = Convert.ToBase64String(Encoding.Default.GetBytes($"{username}:{password}"));
        }

        public HttpCallTokenType TokenType { get => HttpCallTokenType.Basic;  }
        public string TokenValue { get; set; }
    }
}
