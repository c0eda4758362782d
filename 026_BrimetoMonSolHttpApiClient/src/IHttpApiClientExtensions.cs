/*
 * Gives blocking versions of the asynchronous IHttpApiClient calls for callers that cannot await.
 * Each wrapper starts the async call through Task.Run on a thread-pool thread. It then blocks the
 * caller on Result when the call returns a value, or on Wait when it does not. The overloads form
 * five groups that differ in how authentication and call settings are supplied: a token string
 * with an expected status code, an expected status code alone, a token string with options,
 * options alone, and a token provider with options. The class has no fields, so calls share no
 * state and can run in any order.
 */
using System;
using System.Net;
using System.Threading.Tasks;

namespace Brimeto.MonSol.HttpApiClient
{
    /// <summary>
    /// Every member has the shape Task.Run(() =&gt; asyncCall).Result or .Wait(). Task.Run takes
    /// the lambda that returns a Task&lt;T&gt; and unwraps it, so Result gives the T itself rather
    /// than a nested task. Because the call starts on the thread pool, it does not capture the
    /// caller's synchronization context. Blocking directly from a UI thread or a classic ASP.NET
    /// request thread could otherwise deadlock if the call's continuations needed that thread.
    /// Failures surface as an AggregateException from Result or Wait, so callers must read
    /// InnerException to find the original error.
    /// </summary>
    public static class IHttpApiClientExtensions
    {
        /// <summary>
        /// This group takes a token string and an expected status code. Each wrapper forwards both
        /// unchanged to the async overload of the same shape and inspects neither, so a null or
        /// empty token gets no special handling here.
        /// </summary>
        public static ContentByteArray HttpGetContentByteArray(this IHttpApiClient client, string url, string token, HttpStatusCode expectedCode) => Task.Run(() => client.HttpGetContentByteArrayAsync(url, token, expectedCode)).Result;
        /// <summary>
        /// Returns nothing itself; the body reaches the caller only through streamReaderCallback,
        /// which is passed on to the async call. Wait returns once that call's task has completed
        /// or faulted.
        /// </summary>
        public static void HttpGetContentStream(this IHttpApiClient client, string url, Action<ContentStream> streamReaderCallback, string token, HttpStatusCode expectedCode) => Task.Run(() => client.HttpGetContentStreamAsync(url, streamReaderCallback, token, expectedCode)).Wait();
        public static string HttpGetContent(this IHttpApiClient client, string url, string token, HttpStatusCode expectedCode) => Task.Run(() => client.HttpGetContentAsync(url, token, expectedCode)).Result;
        /// <summary>
        /// Result hands back the T from HttpGetAsync&lt;T&gt; as is; this wrapper adds no
        /// conversion or null check.
        /// </summary>
        public static T HttpGet<T>(this IHttpApiClient client, string url, string token, HttpStatusCode expectedCode) => Task.Run(() => client.HttpGetAsync<T>(url, token, expectedCode)).Result;
        /// <summary>
        /// This object-body form returns T and is chosen when the body does not convert to T. For
        /// example, HttpPut&lt;Result&gt;(url, request, token, code) with a Request body returns a
        /// Result. When T is object, the C# tie-break still picks this form, because a type
        /// parameter counts as less specific than object.
        /// </summary>
        public static T HttpPut<T>(this IHttpApiClient client, string url, object obj, string token, HttpStatusCode expectedCode) => Task.Run(() => client.HttpPutAsync<T>(url, obj, token, expectedCode)).Result;
        /// <summary>
        /// This form is chosen when the body implicitly converts to T and T is not object, so
        /// HttpPut&lt;Order&gt;(url, order, token, code) returns nothing. The cast to Task makes
        /// the lambda a Func&lt;Task&gt;, so Wait only waits for completion and any value in the
        /// task is dropped.
        /// </summary>
        public static void HttpPut<T>(this IHttpApiClient client, string url, T obj, string token, HttpStatusCode expectedCode) => Task.Run(() => (Task)client.HttpPutAsync<T>(url, obj, token, expectedCode)).Wait();
        /// <summary>
        /// HttpPatch and HttpPost below bind the same way as the HttpPut pair: a body typed as T
        /// selects the void form.
        /// </summary>
        public static T HttpPatch<T>(this IHttpApiClient client, string url, object obj, string token, HttpStatusCode expectedCode) => Task.Run(() => client.HttpPatchAsync<T>(url, obj, token, expectedCode)).Result;
        public static void HttpPatch<T>(this IHttpApiClient client, string url, T obj, string token, HttpStatusCode expectedCode) => Task.Run(() => (Task)client.HttpPatchAsync<T>(url, obj, token, expectedCode)).Wait();
        public static T HttpPost<T>(this IHttpApiClient client, string url, object obj, string token, HttpStatusCode expectedCode) => Task.Run(() => client.HttpPostAsync<T>(url, obj, token, expectedCode)).Result;
        public static void HttpPost<T>(this IHttpApiClient client, string url, T obj, string token, HttpStatusCode expectedCode) => Task.Run(() => (Task)client.HttpPostAsync<T>(url, obj, token, expectedCode)).Wait();
        /// <summary>
        /// Returns the response as a string rather than a deserialized T; HttpPostContentByteArray
        /// returns raw bytes with their MIME type instead.
        /// </summary>
        public static string HttpPostContent<T>(this IHttpApiClient client, string url, T obj, string token, HttpStatusCode expectedCode) => Task.Run(() => client.HttpPostContentAsync<T>(url, obj, token, expectedCode)).Result;
        public static ContentByteArray HttpPostContentByteArray<T>(this IHttpApiClient client, string url, T obj, string token, HttpStatusCode expectedCode) => Task.Run(() => client.HttpPostContentByteArrayAsync<T>(url, obj, token, expectedCode)).Result;
        /// <summary>
        /// As with HttpGetContentStream, output goes only through the callback, and Wait yields no
        /// value.
        /// </summary>
        public static void HttpPostContentStream<T>(this IHttpApiClient client, string url, T obj, Action<ContentStream> streamReaderCallback, string token, HttpStatusCode expectedCode) => Task.Run(() => client.HttpPostContentStreamAsync<T>(url, obj, streamReaderCallback, token, expectedCode)).Wait();
        /// <summary>
        /// Deletes with no body and returns nothing; of the generic forms below, one sends a T body
        /// and the others return a T.
        /// </summary>
        public static void HttpDelete(this IHttpApiClient client, string url, string token, HttpStatusCode expectedCode) => Task.Run(() => client.HttpDeleteAsync(url, token, expectedCode)).Wait();
        /// <summary>
        /// Binds like the void HttpPut: a body that converts to T selects this form. The
        /// object-body form below is used when the body's type differs from T, or when T is object.
        /// </summary>
        public static void HttpDelete<T>(this IHttpApiClient client, string url, T obj, string token, HttpStatusCode expectedCode) => Task.Run(() => (Task)client.HttpDeleteAsync<T>(url, obj, token, expectedCode)).Wait();
        public static T HttpDelete<T>(this IHttpApiClient client, string url, string token, HttpStatusCode expectedCode) => Task.Run(() => client.HttpDeleteAsync<T>(url, token, expectedCode)).Result;
        public static T HttpDelete<T>(this IHttpApiClient client, string url, object obj, string token, HttpStatusCode expectedCode) => Task.Run(() => client.HttpDeleteAsync<T>(url, obj, token, expectedCode)).Result;

        /// <summary>
        /// This group takes no token; only expectedCode is forwarded, to async overloads that have
        /// no token parameter.
        /// </summary>
        public static ContentByteArray HttpGetContentByteArray(this IHttpApiClient client, string url, HttpStatusCode expectedCode) => Task.Run(() => client.HttpGetContentByteArrayAsync(url, expectedCode)).Result;
        public static void HttpGetContentStream(this IHttpApiClient client, string url, Action<ContentStream> streamReaderCallback, HttpStatusCode expectedCode) => Task.Run(() => client.HttpGetContentStreamAsync(url, streamReaderCallback, expectedCode)).Wait();
        public static string HttpGetContent(this IHttpApiClient client, string url, HttpStatusCode expectedCode) => Task.Run(() => client.HttpGetContentAsync(url, expectedCode)).Result;
        public static T HttpGet<T>(this IHttpApiClient client, string url, HttpStatusCode expectedCode) => Task.Run(() => client.HttpGetAsync<T>(url, expectedCode)).Result;
        public static T HttpPut<T>(this IHttpApiClient client, string url, object obj, HttpStatusCode expectedCode) => Task.Run(() => client.HttpPutAsync<T>(url, obj, expectedCode)).Result;
        public static void HttpPut<T>(this IHttpApiClient client, string url, T obj, HttpStatusCode expectedCode) => Task.Run(() => (Task)client.HttpPutAsync<T>(url, obj, expectedCode)).Wait();
        public static T HttpPatch<T>(this IHttpApiClient client, string url, object obj, HttpStatusCode expectedCode) => Task.Run(() => client.HttpPatchAsync<T>(url, obj, expectedCode)).Result;
        public static void HttpPatch<T>(this IHttpApiClient client, string url, T obj, HttpStatusCode expectedCode) => Task.Run(() => (Task)client.HttpPatchAsync<T>(url, obj, expectedCode)).Wait();
        public static T HttpPost<T>(this IHttpApiClient client, string url, object obj, HttpStatusCode expectedCode) => Task.Run(() => client.HttpPostAsync<T>(url, obj, expectedCode)).Result;
        public static void HttpPost<T>(this IHttpApiClient client, string url, T obj, HttpStatusCode expectedCode) => Task.Run(() => (Task)client.HttpPostAsync<T>(url, obj, expectedCode)).Wait();
        public static string HttpPostContent<T>(this IHttpApiClient client, string url, T obj, HttpStatusCode expectedCode) => Task.Run(() => client.HttpPostContentAsync<T>(url, obj, expectedCode)).Result;
        public static ContentByteArray HttpPostContentByteArray<T>(this IHttpApiClient client, string url, T obj, HttpStatusCode expectedCode) => Task.Run(() => client.HttpPostContentByteArrayAsync<T>(url, obj, expectedCode)).Result;
        public static void HttpPostContentStream<T>(this IHttpApiClient client, string url, T obj, Action<ContentStream> streamReaderCallback, HttpStatusCode expectedCode) => Task.Run(() => client.HttpPostContentStreamAsync<T>(url, obj, streamReaderCallback, expectedCode)).Wait();
        public static void HttpDelete(this IHttpApiClient client, string url, HttpStatusCode expectedCode) => Task.Run(() => client.HttpDeleteAsync(url, expectedCode)).Wait();
        public static void HttpDelete<T>(this IHttpApiClient client, string url, T obj, HttpStatusCode expectedCode) => Task.Run(() => (Task)client.HttpDeleteAsync<T>(url, obj, expectedCode)).Wait();
        public static T HttpDelete<T>(this IHttpApiClient client, string url, HttpStatusCode expectedCode) => Task.Run(() => client.HttpDeleteAsync<T>(url, expectedCode)).Result;
        /// <summary>
        /// A string argument does not reach this overload. HttpDelete&lt;R&gt;(url, "payload",
        /// HttpStatusCode.OK) binds to the token-string HttpDelete&lt;T&gt;(url, token,
        /// expectedCode) of the first group, because string to string is a better conversion than
        /// string to object, so "payload" is passed as the token. Casting the argument to object
        /// selects this body form.
        /// </summary>
        public static T HttpDelete<T>(this IHttpApiClient client, string url, object obj, HttpStatusCode expectedCode) => Task.Run(() => client.HttpDeleteAsync<T>(url, obj, expectedCode)).Result;

        /// <summary>
        /// This group takes a token string plus an IHttpCallOptions object in place of a bare
        /// expected status code. The options object is forwarded unchanged, and the wrapper reads
        /// none of its settings.
        /// </summary>
        public static ContentByteArray HttpGetContentByteArray(this IHttpApiClient client, string url, string token, IHttpCallOptions options) => Task.Run(() => client.HttpGetContentByteArrayAsync(url, token, options)).Result;
        public static void HttpGetContentStream(this IHttpApiClient client, string url, Action<ContentStream> streamReaderCallback, string token, IHttpCallOptions options) => Task.Run(() => client.HttpGetContentStreamAsync(url, streamReaderCallback, token, options)).Wait();
        public static string HttpGetContent(this IHttpApiClient client, string url, string token, IHttpCallOptions options) => Task.Run(() => client.HttpGetContentAsync(url, token, options)).Result;
        public static T HttpGet<T>(this IHttpApiClient client, string url, string token, IHttpCallOptions options) => Task.Run(() => client.HttpGetAsync<T>(url, token, options)).Result;
        public static T HttpPut<T>(this IHttpApiClient client, string url, object obj, string token, IHttpCallOptions options) => Task.Run(() => client.HttpPutAsync<T>(url, obj, token, options)).Result;
        /// <summary>
        /// Void-versus-result binding works as in the first group; the trailing options argument
        /// plays no part in choosing between the object-body and T-body forms.
        /// </summary>
        public static void HttpPut<T>(this IHttpApiClient client, string url, T obj, string token, IHttpCallOptions options) => Task.Run(() => (Task)client.HttpPutAsync<T>(url, obj, token, options)).Wait();
        public static T HttpPatch<T>(this IHttpApiClient client, string url, object obj, string token, IHttpCallOptions options) => Task.Run(() => client.HttpPatchAsync<T>(url, obj, token, options)).Result;
        public static void HttpPatch<T>(this IHttpApiClient client, string url, T obj, string token, IHttpCallOptions options) => Task.Run(() => (Task)client.HttpPatchAsync<T>(url, obj, token, options)).Wait();
        public static T HttpPost<T>(this IHttpApiClient client, string url, object obj, string token, IHttpCallOptions options) => Task.Run(() => client.HttpPostAsync<T>(url, obj, token, options)).Result;
        public static void HttpPost<T>(this IHttpApiClient client, string url, T obj, string token, IHttpCallOptions options) => Task.Run(() => (Task)client.HttpPostAsync<T>(url, obj, token, options)).Wait();
        public static string HttpPostContent<T>(this IHttpApiClient client, string url, T obj, string token, IHttpCallOptions options) => Task.Run(() => client.HttpPostContentAsync<T>(url, obj, token, options)).Result;
        public static ContentByteArray HttpPostContentByteArray<T>(this IHttpApiClient client, string url, T obj, string token, IHttpCallOptions options) => Task.Run(() => client.HttpPostContentByteArrayAsync<T>(url, obj, token, options)).Result;
        public static void HttpPostContentStream<T>(this IHttpApiClient client, string url, T obj, Action<ContentStream> streamReaderCallback, string token, IHttpCallOptions options) => Task.Run(() => client.HttpPostContentStreamAsync<T>(url, obj, streamReaderCallback, token, options)).Wait();
        public static void HttpDelete(this IHttpApiClient client, string url, string token, IHttpCallOptions options) => Task.Run(() => client.HttpDeleteAsync(url, token, options)).Wait();
        public static void HttpDelete<T>(this IHttpApiClient client, string url, T obj, string token, IHttpCallOptions options) => Task.Run(() => (Task)client.HttpDeleteAsync<T>(url, obj, token, options)).Wait();
        public static T HttpDelete<T>(this IHttpApiClient client, string url, string token, IHttpCallOptions options) => Task.Run(() => client.HttpDeleteAsync<T>(url, token, options)).Result;
        /// <summary>
        /// As in the first group, a string in the obj position binds to the token-string
        /// HttpDelete&lt;T&gt;(url, token, options) instead of this overload.
        /// </summary>
        public static T HttpDelete<T>(this IHttpApiClient client, string url, object obj, string token, IHttpCallOptions options) => Task.Run(() => client.HttpDeleteAsync<T>(url, obj, token, options)).Result;

        /// <summary>
        /// This group takes options only and no token; each wrapper forwards the url, any body or
        /// callback, and the options to the async overload of the same shape.
        /// </summary>
        public static ContentByteArray HttpGetContentByteArray(this IHttpApiClient client, string url, IHttpCallOptions options) => Task.Run(() => client.HttpGetContentByteArrayAsync(url, options)).Result;
        public static void HttpGetContentStream(this IHttpApiClient client, string url, Action<ContentStream> streamReaderCallback, IHttpCallOptions options) => Task.Run(() => client.HttpGetContentStreamAsync(url, streamReaderCallback, options)).Wait();
        public static string HttpGetContent(this IHttpApiClient client, string url, IHttpCallOptions options) => Task.Run(() => client.HttpGetContentAsync(url, options)).Result;
        public static T HttpGet<T>(this IHttpApiClient client, string url, IHttpCallOptions options) => Task.Run(() => client.HttpGetAsync<T>(url, options)).Result;
        public static T HttpPut<T>(this IHttpApiClient client, string url, object obj, IHttpCallOptions options) => Task.Run(() => client.HttpPutAsync<T>(url, obj, options)).Result;
        public static void HttpPut<T>(this IHttpApiClient client, string url, T obj, IHttpCallOptions options) => Task.Run(() => (Task)client.HttpPutAsync<T>(url, obj, options)).Wait();
        public static T HttpPatch<T>(this IHttpApiClient client, string url, object obj, IHttpCallOptions options) => Task.Run(() => client.HttpPatchAsync<T>(url, obj, options)).Result;
        public static void HttpPatch<T>(this IHttpApiClient client, string url, T obj, IHttpCallOptions options) => Task.Run(() => (Task)client.HttpPatchAsync<T>(url, obj, options)).Wait();
        public static T HttpPost<T>(this IHttpApiClient client, string url, object obj, IHttpCallOptions options) => Task.Run(() => client.HttpPostAsync<T>(url, obj, options)).Result;
        public static void HttpPost<T>(this IHttpApiClient client, string url, T obj, IHttpCallOptions options) => Task.Run(() => (Task)client.HttpPostAsync<T>(url, obj, options)).Wait();
        public static string HttpPostContent<T>(this IHttpApiClient client, string url, T obj, IHttpCallOptions options) => Task.Run(() => client.HttpPostContentAsync<T>(url, obj, options)).Result;
        public static ContentByteArray HttpPostContentByteArray<T>(this IHttpApiClient client, string url, T obj, IHttpCallOptions options) => Task.Run(() => client.HttpPostContentByteArrayAsync<T>(url, obj, options)).Result;
        public static void HttpPostContentStream<T>(this IHttpApiClient client, string url, T obj, Action<ContentStream> streamReaderCallback, IHttpCallOptions options) => Task.Run(() => client.HttpPostContentStreamAsync<T>(url, obj, streamReaderCallback, options)).Wait();
        public static void HttpDelete(this IHttpApiClient client, string url, IHttpCallOptions options) => Task.Run(() => client.HttpDeleteAsync(url, options)).Wait();
        public static void HttpDelete<T>(this IHttpApiClient client, string url, T obj, IHttpCallOptions options) => Task.Run(() => (Task)client.HttpDeleteAsync<T>(url, obj, options)).Wait();
        public static T HttpDelete<T>(this IHttpApiClient client, string url, IHttpCallOptions options) => Task.Run(() => client.HttpDeleteAsync<T>(url, options)).Result;
        public static T HttpDelete<T>(this IHttpApiClient client, string url, object obj, IHttpCallOptions options) => Task.Run(() => client.HttpDeleteAsync<T>(url, obj, options)).Result;

        /// <summary>
        /// This group takes authentication from an IHttpCallTokenProvider, such as
        /// HttpCallBasicTokenProvider or HttpCallBearerTokenProvider, which pair a token type with
        /// its value. A null literal converts to both string and IHttpCallTokenProvider, so
        /// HttpGet&lt;T&gt;(url, null, options) is ambiguous between this group and the
        /// token-string group. It does not compile without a cast.
        /// </summary>
        public static ContentByteArray HttpGetContentByteArray(this IHttpApiClient client, string url, IHttpCallTokenProvider token, IHttpCallOptions options) => Task.Run(() => client.HttpGetContentByteArrayAsync(url, token, options)).Result;
        public static void HttpGetContentStream(this IHttpApiClient client, string url, Action<ContentStream> streamReaderCallback, IHttpCallTokenProvider token, IHttpCallOptions options) => Task.Run(() => client.HttpGetContentStreamAsync(url, streamReaderCallback, token, options)).Wait();
        public static string HttpGetContent(this IHttpApiClient client, string url, IHttpCallTokenProvider token, IHttpCallOptions options) => Task.Run(() => client.HttpGetContentAsync(url, token, options)).Result;
        public static T HttpGet<T>(this IHttpApiClient client, string url, IHttpCallTokenProvider token, IHttpCallOptions options) => Task.Run(() => client.HttpGetAsync<T>(url, token, options)).Result;
        public static T HttpPut<T>(this IHttpApiClient client, string url, object obj, IHttpCallTokenProvider token, IHttpCallOptions options) => Task.Run(() => client.HttpPutAsync<T>(url, obj, token, options)).Result;
        /// <summary>
        /// A body typed as T picks this void form over the object-body HttpPut&lt;T&gt; above it,
        /// just as in the string-token groups.
        /// </summary>
        public static void HttpPut<T>(this IHttpApiClient client, string url, T obj, IHttpCallTokenProvider token, IHttpCallOptions options) => Task.Run(() => (Task)client.HttpPutAsync<T>(url, obj, token, options)).Wait();
        public static T HttpPatch<T>(this IHttpApiClient client, string url, object obj, IHttpCallTokenProvider token, IHttpCallOptions options) => Task.Run(() => client.HttpPatchAsync<T>(url, obj, token, options)).Result;
        public static void HttpPatch<T>(this IHttpApiClient client, string url, T obj, IHttpCallTokenProvider token, IHttpCallOptions options) => Task.Run(() => (Task)client.HttpPatchAsync<T>(url, obj, token, options)).Wait();
        public static T HttpPost<T>(this IHttpApiClient client, string url, object obj, IHttpCallTokenProvider token, IHttpCallOptions options) => Task.Run(() => client.HttpPostAsync<T>(url, obj, token, options)).Result;
        public static void HttpPost<T>(this IHttpApiClient client, string url, T obj, IHttpCallTokenProvider token, IHttpCallOptions options) => Task.Run(() => (Task)client.HttpPostAsync<T>(url, obj, token, options)).Wait();
        public static void HttpDelete(this IHttpApiClient client, string url, IHttpCallTokenProvider token, IHttpCallOptions options) => Task.Run(() => client.HttpDeleteAsync(url, token, options)).Wait();
        public static void HttpDelete<T>(this IHttpApiClient client, string url, T obj, IHttpCallTokenProvider token, IHttpCallOptions options) => Task.Run(() => (Task)client.HttpDeleteAsync<T>(url, obj, token, options)).Wait();
        public static T HttpDelete<T>(this IHttpApiClient client, string url, IHttpCallTokenProvider token, IHttpCallOptions options) => Task.Run(() => client.HttpDeleteAsync<T>(url, token, options)).Result;
        /// <summary>
        /// A string body cannot be taken for a token here, because no HttpDelete&lt;T&gt; in this
        /// group takes a string token. HttpDelete&lt;R&gt;(url, "payload", provider, options) binds
        /// to this object-body form, or to the void T-body form when R is string.
        /// </summary>
        public static T HttpDelete<T>(this IHttpApiClient client, string url, object obj, IHttpCallTokenProvider token, IHttpCallOptions options) => Task.Run(() => client.HttpDeleteAsync<T>(url, obj, token, options)).Result;
    }
}
