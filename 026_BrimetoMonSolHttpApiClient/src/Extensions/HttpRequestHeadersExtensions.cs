/*
 * Formats request headers as one "Name: v1, v2" line per header.
 */
using System;
using System.Net.Http.Headers;
using System.Text;

namespace Brimeto.MonSol.HttpApiClient.Extensions
{
    public static class HttpRequestHeadersExtensions
    {
        public static string GetAsString(this HttpRequestHeaders headers)
        {
            // Starts with a newline; with no headers the result is that newline alone.
            var sb = new StringBuilder(Environment.NewLine);

            foreach (var header in headers)
                sb.AppendLine($"{header.Key}: {string.Join(", ", header.Value)}");

            return sb.ToString();
        }
    }
}
