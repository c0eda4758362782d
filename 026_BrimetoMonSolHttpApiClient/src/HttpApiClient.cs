/*
 * Sends GET, PUT, PATCH, POST and DELETE calls through one HttpClient. It returns the reply as a
 * JSON-parsed object, raw text, a byte array, a stream handed to a callback, or nothing. Calls
 * pass through up to three layers: expected-status overloads turn the code into options via
 * AcceptSuccess, token-string and no-token overloads supply an HttpCallBearerTokenProvider or a
 * typed null, and the Core methods do the work. Each core method builds the request, sets auth,
 * lets the options and the OnPrepareRequest hook adjust it, sends it, validates through the
 * options and logs in a finally block. Failures get the url attached, reach OnException and are
 * rethrown.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Brimeto.MonSol.HttpApiClient.Extensions;

namespace Brimeto.MonSol.HttpApiClient
{
    /// <summary>
    /// Subclasses can override OnException and OnPrepareRequest to observe failures and adjust
    /// outgoing requests; the rest of the behaviour is fixed here. The instance holds no per-call
    /// state, so concurrent calls share nothing but the HttpClient field.
    /// </summary>
    public class HttpApiClient : IHttpApiClient
    {
        /// <summary>
        /// Created once by the constructor and used by every core method for SendAsync. Its default
        /// Accept list is emptied in CreateHttpClient, so a request's Accept header comes only from
        /// the calling method, the options or the hook.
        /// </summary>
        private readonly HttpClient _HttpClient;

        /// <summary>
        /// Chains to the handler constructor with a new HttpClientHandler left at its default
        /// settings. Callers who need a configured handler must use the other constructor.
        /// </summary>
        public HttpApiClient()
            : this(new HttpClientHandler())
        { }

        /// <summary>
        /// The handler goes straight into the HttpClient, so whatever was configured on it before
        /// this call shapes every request this instance sends.
        /// </summary>
        public HttpApiClient(HttpClientHandler httpClientHandler)
        {
            _HttpClient = CreateHttpClient(httpClientHandler);
        }

        /// <summary>
        /// Creates a fresh HttpCallOptions and runs the caller's builder on it once, synchronously,
        /// through the builder interface. It then returns the same object through the interface the
        /// core methods read. An exception from the builder propagates, and no options are
        /// returned. Each call yields a separate object, so options are shared between calls only
        /// if the caller reuses the returned instance.
        /// </summary>
        public IHttpCallOptions Options(Action<IHttpCallOptionsBuilder> builder)
        {
            var options = new HttpCallOptions();
            builder(options);
            return options;
        }

        /// <summary>
        /// Shortcut used by the expected-status overloads: the options are configured only by
        /// calling AcceptSuccess with the given code. How that rule judges a response is up to the
        /// options' ValidateResponseAsync.
        /// </summary>
        public IHttpCallOptions AcceptSuccess(System.Net.HttpStatusCode successStatusCode)
        {
            return Options(o => o.AcceptSuccess(successStatusCode));
        }

        /// <summary>
        /// Same shape as AcceptSuccess, but the builder calls AcceptAnySuccess, leaving the choice
        /// of which codes count to the options.
        /// </summary>
        public IHttpCallOptions AcceptAnySuccess()
        {
            return Options(o => o.AcceptAnySuccess());
        }

        /// <summary>
        /// Called from every core method's catch block after the url has been added to ex.Data and
        /// just before the rethrow; the base version does nothing. An override cannot stop the
        /// exception, because the rethrow follows regardless, but an exception thrown from the
        /// override propagates instead of the original.
        /// </summary>
        public virtual void OnException(Exception ex)
        { }

        /// <summary>
        /// Called by PrepareRequest after options.PrepareRequest, so an override sees the
        /// Authorization header and whatever the options set, and its own changes win. The request
        /// has no Content yet for PUT, PATCH, POST and DELETE-with-body calls, because the core
        /// methods attach the body afterwards.
        /// </summary>
        public virtual void OnPrepareRequest(HttpRequestMessage request, IHttpCallOptions options)
        { }


        #region via user token

        #region simple

        /// <summary>
        /// Expected-status GET with a user token that parses the body as JSON. It relies on
        /// HttpGetContentAsync returning null both for a rejected response and for an empty body,
        /// and maps that null to default(T) without calling the deserializer.
        /// </summary>
        public async Task<T> HttpGetAsync<T>(string url, string token, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var json = await HttpGetContentAsync(url, token, expectedCode, cancellationToken); ;
            // Example: with T as int, a rejected response and a body of 0 both come back as 0, so
            // the value alone does not tell a caller which happened.
            return json == null ? default(T) : JsonConvert.DeserializeObject<T>(json);
        }
        /// <summary>
        /// Reaches the core in two hops: here the expected code becomes options, the options
        /// overload then wraps the token string in a bearer provider, and the core method sends the
        /// request.
        /// </summary>
        public async Task<string> HttpGetContentAsync(string url, string token, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            return await HttpGetContentAsync(url, token, options, cancellationToken);
        }

        /// <summary>
        /// Same two-hop delegation. The result is null when validation rejects the response,
        /// otherwise the buffered body bytes with their media type.
        /// </summary>
        public async Task<ContentByteArray> HttpGetContentByteArrayAsync(string url, string token, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            return await HttpGetContentByteArrayAsync(url, token, options, cancellationToken);
        }

        /// <summary>
        /// The callback runs only when validation passes. The core method governs how long the
        /// stream stays usable.
        /// </summary>
        public async Task HttpGetContentStreamAsync(string url, Action<ContentStream> streamReaderCallback, string token, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            await HttpGetContentStreamAsync(url, streamReaderCallback, token, options, cancellationToken);
        }

        /// <summary>
        /// Sends obj as the body and returns the parsed JSON reply; because obj is typed object, T
        /// names only the response type. A call such as HttpPutAsync&lt;Foo&gt;(url, fooValue,
        /// token, code) binds to the next overload instead, since a Foo argument matches T exactly.
        /// A caller who wants the reply parsed must therefore pass the body typed as object.
        /// </summary>
        public async Task<T> HttpPutAsync<T>(string url, object obj, string token, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            return await HttpPutAsync<T>(url, obj, token, options, cancellationToken);
        }

        /// <summary>
        /// Here T is the body's type and nothing comes back. The core method never reads the
        /// response body.
        /// </summary>
        public async Task HttpPutAsync<T>(string url, T obj, string token, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            await HttpPutAsync(url, obj, token, options, cancellationToken);
        }

        /// <summary>
        /// PATCH counterpart of the result-returning PUT, with the same object-typed body and the
        /// same overload choice between the two forms.
        /// </summary>
        public async Task<T> HttpPatchAsync<T>(string url, object obj, string token, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            return await HttpPatchAsync<T>(url, obj, token, options, cancellationToken);
        }

        /// <summary>
        /// Body-only PATCH: T is inferred from obj, and any response body is ignored by the core
        /// method.
        /// </summary>
        public async Task HttpPatchAsync<T>(string url, T obj, string token, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            await HttpPatchAsync(url, obj, token, options, cancellationToken);
        }

        /// <summary>
        /// POST that parses the JSON reply into T. The body passes through GetContent, so an
        /// IHttpCallContentProvider supplies its own content and anything else is serialized to
        /// JSON.
        /// </summary>
        public async Task<T> HttpPostAsync<T>(string url, object obj, string token, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            return await HttpPostAsync<T>(url, obj, token, options, cancellationToken);
        }

        /// <summary>
        /// POST whose reply is only checked by the options; no value is returned and the reply body
        /// is not read.
        /// </summary>
        public async Task HttpPostAsync<T>(string url, T obj, string token, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            await HttpPostAsync(url, obj, token, options, cancellationToken);
        }

        /// <summary>
        /// POST that returns the reply text unparsed. null stands for either a rejected response or
        /// an empty body.
        /// </summary>
        public async Task<string> HttpPostContentAsync<T>(string url, T obj, string token, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            return await HttpPostContentAsync(url, obj, token, options, cancellationToken);
        }

        /// <summary>
        /// POST that returns the reply bytes and media type, or null when the response is rejected.
        /// </summary>
        public async Task<ContentByteArray> HttpPostContentByteArrayAsync<T>(string url, T obj, string token, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            return await HttpPostContentByteArrayAsync(url, obj, token, options, cancellationToken);
        }

        /// <summary>
        /// POST whose reply stream is handed to the callback; T is the body type, not a response
        /// type.
        /// </summary>
        public async Task HttpPostContentStreamAsync<T>(string url, T obj, Action<ContentStream> streamReaderCallback, string token, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            await HttpPostContentStreamAsync<T>(url, obj, streamReaderCallback, token, options, cancellationToken);
        }

        /// <summary>
        /// DELETE without a body; the reply body is not read.
        /// </summary>
        public async Task HttpDeleteAsync(string url, string token, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            await HttpDeleteAsync(url, token, options, cancellationToken);
        }

        /// <summary>
        /// DELETE that sends obj as the request body; the reply body is ignored.
        /// </summary>
        public async Task HttpDeleteAsync<T>(string url, T obj, string token, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            await HttpDeleteAsync(url, obj, token, options, cancellationToken);
        }

        /// <summary>
        /// Bodyless DELETE that parses the JSON reply. The inner call has T given explicitly and a
        /// string second argument, and an exact string match beats both T and object. It therefore
        /// binds to the token-string options overload, not to one that would send the token as a
        /// body.
        /// </summary>
        public async Task<T> HttpDeleteAsync<T>(string url, string token, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            return await HttpDeleteAsync<T>(url, token, options, cancellationToken);
        }

        /// <summary>
        /// DELETE with a body that parses the JSON reply. obj is typed object, so T remains the
        /// response type.
        /// </summary>
        public async Task<T> HttpDeleteAsync<T>(string url, object obj, string token, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            return await HttpDeleteAsync<T>(url, obj, token, options, cancellationToken);
        }

        #endregion simple

        #region no token

        #region simple

        /// <summary>
        /// Token-free twin of the expected-status GET, with the same mapping of a null text result
        /// to default(T).
        /// </summary>
        public async Task<T> HttpGetAsync<T>(string url, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var json = await HttpGetContentAsync(url, expectedCode, cancellationToken); ;
            // Both a rejected response and an empty body arrive here as null, so the deserializer
            // only ever sees non-empty text.
            return json == null ? default(T) : JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// No Authorization header is set on this path: the no-token options overload passes a null
        /// provider, which SetAuthHeader skips.
        /// </summary>
        public async Task<string> HttpGetContentAsync(string url, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            return await HttpGetContentAsync(url, options, cancellationToken);
        }

        /// <summary>
        /// Token-free byte GET; rejection yields null.
        /// </summary>
        public async Task<ContentByteArray> HttpGetContentByteArrayAsync(string url, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            return await HttpGetContentByteArrayAsync(url, options, cancellationToken);
        }

        /// <summary>
        /// Token-free streaming GET; the callback is skipped when the response is rejected.
        /// </summary>
        public async Task HttpGetContentStreamAsync(string url, Action<ContentStream> streamReaderCallback, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            await HttpGetContentStreamAsync(url, streamReaderCallback, options, cancellationToken);
        }

        /// <summary>
        /// Token-free PUT with a parsed reply. As with the token version, a body typed as T would
        /// bind to the no-result overload below.
        /// </summary>
        public async Task<T> HttpPutAsync<T>(string url, object obj, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            return await HttpPutAsync<T>(url, obj, options, cancellationToken);
        }

        /// <summary>
        /// Token-free PUT that sends a T-typed body and returns nothing.
        /// </summary>
        public async Task HttpPutAsync<T>(string url, T obj, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            await HttpPutAsync<T>(url, obj, options, cancellationToken);
        }

        /// <summary>
        /// Token-free PATCH with a parsed reply; obj typed object keeps T as the response type.
        /// </summary>
        public async Task<T> HttpPatchAsync<T>(string url, object obj, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            return await HttpPatchAsync<T>(url, obj, options, cancellationToken);
        }

        /// <summary>
        /// Token-free PATCH that sends a T-typed body and returns nothing.
        /// </summary>
        public async Task HttpPatchAsync<T>(string url, T obj, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            await HttpPatchAsync<T>(url, obj, options, cancellationToken);
        }

        /// <summary>
        /// Token-free POST with a parsed reply.
        /// </summary>
        public async Task<T> HttpPostAsync<T>(string url, object obj, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            return await HttpPostAsync<T>(url, obj, options, cancellationToken);
        }

        /// <summary>
        /// Token-free POST that returns nothing.
        /// </summary>
        public async Task HttpPostAsync<T>(string url, T obj, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            await HttpPostAsync<T>(url, obj, options, cancellationToken);
        }

        /// <summary>
        /// Token-free POST returning raw text, or null for a rejected response or an empty body.
        /// </summary>
        public async Task<string> HttpPostContentAsync<T>(string url, T obj, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            return await HttpPostContentAsync<T>(url, obj, options, cancellationToken);
        }

        /// <summary>
        /// Token-free POST returning bytes and media type, or null on rejection.
        /// </summary>
        public async Task<ContentByteArray> HttpPostContentByteArrayAsync<T>(string url, T obj, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            return await HttpPostContentByteArrayAsync<T>(url, obj, options, cancellationToken);
        }

        /// <summary>
        /// Not async: it returns the inner task directly. The awaited outcome is the same, but an
        /// exception from AcceptSuccess is thrown at the call itself rather than from the task.
        /// </summary>
        public Task HttpPostContentStreamAsync<T>(string url, T obj, Action<ContentStream> streamReaderCallback, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            return HttpPostContentStreamAsync<T>(url, obj, streamReaderCallback, options, cancellationToken);
        }

        /// <summary>
        /// Token-free bodyless DELETE with no result.
        /// </summary>
        public async Task HttpDeleteAsync(string url, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            await HttpDeleteAsync(url, options, cancellationToken);
        }

        /// <summary>
        /// Token-free DELETE sending a T-typed body.
        /// </summary>
        public async Task HttpDeleteAsync<T>(string url, T obj, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            await HttpDeleteAsync(url, obj, options, cancellationToken);
        }

        /// <summary>
        /// Token-free bodyless DELETE that parses the JSON reply.
        /// </summary>
        public async Task<T> HttpDeleteAsync<T>(string url, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            return await HttpDeleteAsync<T>(url, options, cancellationToken);
        }

        /// <summary>
        /// Token-free DELETE with an object-typed body and a parsed reply.
        /// </summary>
        public async Task<T> HttpDeleteAsync<T>(string url, object obj, System.Net.HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken))
        {
            var options = AcceptSuccess(expectedCode);
            return await HttpDeleteAsync<T>(url, obj, options, cancellationToken);
        }
        #endregion simple
        #endregion no token

        #endregion via user token

        #region via user options

        #region with token

        /// <summary>
        /// Wraps the raw token string in a new HttpCallBearerTokenProvider on every call.
        /// SetAuthHeader later builds the Authorization header from its TokenType and TokenValue,
        /// and TokenValue is also handed to ValidateResponseAsync.
        /// </summary>
        public Task<T> HttpGetAsync<T>(string url, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpGetAsync<T>(url, new HttpCallBearerTokenProvider(token), options, cancellationToken);
        }
        /// <summary>
        /// Same wrapping for the text GET.
        /// </summary>
        public Task<string> HttpGetContentAsync(string url, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpGetContentAsync(url, new HttpCallBearerTokenProvider(token), options, cancellationToken);
        }
        /// <summary>
        /// Same wrapping for the byte GET.
        /// </summary>
        public Task<ContentByteArray> HttpGetContentByteArrayAsync(string url, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpGetContentByteArrayAsync(url, new HttpCallBearerTokenProvider(token), options, cancellationToken);
        }
        /// <summary>
        /// Same wrapping for the streaming GET; the callback passes through untouched.
        /// </summary>
        public Task HttpGetContentStreamAsync(string url, Action<ContentStream> streamReaderCallback, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpGetContentStreamAsync(url, streamReaderCallback, new HttpCallBearerTokenProvider(token), options, cancellationToken);
        }
        /// <summary>
        /// Token-string PUT with a parsed reply, forwarded to the provider-based core.
        /// </summary>
        public Task<T> HttpPutAsync<T>(string url, object obj, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpPutAsync<T>(url, obj, new HttpCallBearerTokenProvider(token), options, cancellationToken);
        }
        /// <summary>
        /// Token-string PUT without a result.
        /// </summary>
        public Task HttpPutAsync<T>(string url, T obj, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpPutAsync<T>(url, obj, new HttpCallBearerTokenProvider(token), options, cancellationToken);
        }
        /// <summary>
        /// Token-string PATCH with a parsed reply.
        /// </summary>
        public Task<T> HttpPatchAsync<T>(string url, object obj, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpPatchAsync<T>(url, obj, new HttpCallBearerTokenProvider(token), options, cancellationToken);
        }
        /// <summary>
        /// Token-string PATCH without a result.
        /// </summary>
        public Task HttpPatchAsync<T>(string url, T obj, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpPatchAsync<T>(url, obj, new HttpCallBearerTokenProvider(token), options, cancellationToken);
        }
        /// <summary>
        /// Token-string POST with a parsed reply.
        /// </summary>
        public Task<T> HttpPostAsync<T>(string url, object obj, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpPostAsync<T>(url, obj, new HttpCallBearerTokenProvider(token), options, cancellationToken);
        }
        /// <summary>
        /// Token-string POST without a result.
        /// </summary>
        public Task HttpPostAsync<T>(string url, T obj, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpPostAsync<T>(url, obj, new HttpCallBearerTokenProvider(token), options, cancellationToken);
        }
        /// <summary>
        /// Token-string POST returning raw text.
        /// </summary>
        public Task<string> HttpPostContentAsync<T>(string url, T obj, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpPostContentAsync<T>(url, obj, new HttpCallBearerTokenProvider(token), options, cancellationToken);
        }
        /// <summary>
        /// Token-string POST returning bytes.
        /// </summary>
        public Task<ContentByteArray> HttpPostContentByteArrayAsync<T>(string url, T obj, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpPostContentByteArrayAsync<T>(url, obj, new HttpCallBearerTokenProvider(token), options, cancellationToken);
        }
        /// <summary>
        /// Token-string POST streaming the reply to the callback.
        /// </summary>
        public Task HttpPostContentStreamAsync<T>(string url, T obj, Action<ContentStream> streamReaderCallback, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpPostContentStreamAsync<T>(url, obj, streamReaderCallback, new HttpCallBearerTokenProvider(token), options, cancellationToken);
        }
        /// <summary>
        /// Token-string bodyless DELETE with no result.
        /// </summary>
        public Task HttpDeleteAsync(string url, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The cast is needed for overload resolution. Without it, the generic
            // HttpDeleteAsync<T>(url, T obj, options, token) would match exactly with T inferred
            // as the provider class and win, sending the provider as a request body. With the
            // interface type both candidates tie, and the non-generic core is preferred.
            return HttpDeleteAsync(url, (IHttpCallTokenProvider)new HttpCallBearerTokenProvider(token), options, cancellationToken);
        }
        /// <summary>
        /// Token-string DELETE sending obj as a body.
        /// </summary>
        public Task HttpDeleteAsync<T>(string url, T obj, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpDeleteAsync<T>(url, obj, new HttpCallBearerTokenProvider(token), options, cancellationToken);
        }
        /// <summary>
        /// Token-string bodyless DELETE with a parsed reply.
        /// </summary>
        public Task<T> HttpDeleteAsync<T>(string url, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpDeleteAsync<T>(url, new HttpCallBearerTokenProvider(token), options, cancellationToken);
        }
        /// <summary>
        /// Token-string DELETE with a body and a parsed reply.
        /// </summary>
        public Task<T> HttpDeleteAsync<T>(string url, object obj, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpDeleteAsync<T>(url, obj, new HttpCallBearerTokenProvider(token), options, cancellationToken);
        }

        #endregion with token


        #region with no token

        /// <summary>
        /// The null is cast to IHttpCallTokenProvider so the compiler picks the provider-based core
        /// over the token-string overload; a bare null would fit both. A null provider means no
        /// Authorization header and a null token passed to validation.
        /// </summary>
        public Task<T> HttpGetAsync<T>(string url, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpGetAsync<T>(url, (IHttpCallTokenProvider)null, options, cancellationToken);
        }
        /// <summary>
        /// Same typed null, selecting the provider-based text GET.
        /// </summary>
        public Task<string> HttpGetContentAsync(string url, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpGetContentAsync(url, (IHttpCallTokenProvider)null, options, cancellationToken);
        }
        /// <summary>
        /// Same typed null for the byte GET.
        /// </summary>
        public Task<ContentByteArray> HttpGetContentByteArrayAsync(string url, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpGetContentByteArrayAsync(url, (IHttpCallTokenProvider)null, options, cancellationToken);
        }
        /// <summary>
        /// Same typed null for the streaming GET.
        /// </summary>
        public Task HttpGetContentStreamAsync(string url, Action<ContentStream> streamReaderCallback, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpGetContentStreamAsync(url, streamReaderCallback, (IHttpCallTokenProvider)null, options, cancellationToken);
        }
        /// <summary>
        /// Provider-less PUT with a parsed reply.
        /// </summary>
        public Task<T> HttpPutAsync<T>(string url, object obj, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpPutAsync<T>(url, obj, (IHttpCallTokenProvider)null, options, cancellationToken);
        }
        /// <summary>
        /// Provider-less PUT without a result.
        /// </summary>
        public Task HttpPutAsync<T>(string url, T obj, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpPutAsync<T>(url, obj, (IHttpCallTokenProvider)null, options, cancellationToken);
        }
        /// <summary>
        /// Provider-less PATCH with a parsed reply.
        /// </summary>
        public Task<T> HttpPatchAsync<T>(string url, object obj, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpPatchAsync<T>(url, obj, (IHttpCallTokenProvider)null, options, cancellationToken);
        }
        /// <summary>
        /// Provider-less PATCH without a result.
        /// </summary>
        public Task HttpPatchAsync<T>(string url, T obj, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpPatchAsync<T>(url, obj, (IHttpCallTokenProvider)null, options, cancellationToken);
        }
        /// <summary>
        /// Provider-less POST with a parsed reply.
        /// </summary>
        public Task<T> HttpPostAsync<T>(string url, object obj, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpPostAsync<T>(url, obj, (IHttpCallTokenProvider)null, options, cancellationToken);
        }
        /// <summary>
        /// Provider-less POST without a result.
        /// </summary>
        public Task HttpPostAsync<T>(string url, T obj, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpPostAsync<T>(url, obj, (IHttpCallTokenProvider)null, options, cancellationToken);
        }
        /// <summary>
        /// Provider-less POST returning text.
        /// </summary>
        public Task<string> HttpPostContentAsync<T>(string url, T obj, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpPostContentAsync<T>(url, obj, (IHttpCallTokenProvider)null, options, cancellationToken);
        }
        /// <summary>
        /// Provider-less POST returning bytes.
        /// </summary>
        public Task<ContentByteArray> HttpPostContentByteArrayAsync<T>(string url, T obj, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpPostContentByteArrayAsync<T>(url, obj, (IHttpCallTokenProvider)null, options, cancellationToken);
        }
        /// <summary>
        /// Provider-less POST streaming the reply.
        /// </summary>
        public Task HttpPostContentStreamAsync<T>(string url, T obj, Action<ContentStream> streamReaderCallback, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpPostContentStreamAsync<T>(url, obj, streamReaderCallback, (IHttpCallTokenProvider)null, options, cancellationToken);
        }
        /// <summary>
        /// Typed null again: with T inferred as IHttpCallTokenProvider the generic body-sending
        /// DELETE would tie with this non-generic one, and the non-generic overload is preferred,
        /// so no body is sent.
        /// </summary>
        public Task HttpDeleteAsync(string url, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpDeleteAsync(url, (IHttpCallTokenProvider)null, options, cancellationToken);
        }
        /// <summary>
        /// Provider-less DELETE sending obj as a body.
        /// </summary>
        public Task HttpDeleteAsync<T>(string url, T obj, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpDeleteAsync<T>(url, obj, (IHttpCallTokenProvider)null, options, cancellationToken);
        }
        /// <summary>
        /// Provider-less bodyless DELETE with a parsed reply.
        /// </summary>
        public Task<T> HttpDeleteAsync<T>(string url, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpDeleteAsync<T>(url, (IHttpCallTokenProvider)null, options, cancellationToken);
        }
        /// <summary>
        /// Provider-less DELETE with a body and a parsed reply.
        /// </summary>
        public Task<T> HttpDeleteAsync<T>(string url, object obj, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            return HttpDeleteAsync<T>(url, obj, (IHttpCallTokenProvider)null, options, cancellationToken);
        }
        #endregion with no token

        #endregion via user options

        #region Core

        #region get

        /// <summary>
        /// Core typed GET. Steps in order: build the request, ask for JSON, set auth, let the
        /// options and hook adjust it, send, read the whole body as text, validate, then parse. The
        /// body is read before validation, so the log receives it even for a rejected response.
        /// Results are default(T) on rejection or an empty body, otherwise the deserialized JSON.
        /// </summary>
        public async Task<T> HttpGetAsync<T>(string url, IHttpCallTokenProvider tokenProvider, IHttpCallOptions options, CancellationToken cancellationToken)
        {
            // Declared outside the try blocks because the log lambda in the finally captures it.
            string responseContent;
            try
            {
                // The request stays undisposed until this using block ends, which is after the
                // finally below has handed the log lambda to the options.
                using (var request = new HttpRequestMessage(HttpMethod.Get, url))
                {
                    // Advertises JSON. No other Accept value is present unless the options or hook
                    // add one, because CreateHttpClient cleared the client's defaults.
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    // Auth is set before PrepareRequest, so the options or an OnPrepareRequest
                    // override can still replace or remove the Authorization header.
                    SetAuthHeader(request, tokenProvider);
                    PrepareRequest(request, options);

                    // The cancellation token reaches only SendAsync; the body read and validation
                    // below are not given it. If the send throws, for example on a network failure
                    // or cancellation, the inner try is never entered, so no log event is made and
                    // only the catch block runs.
                    using (var response = await _HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                    {
                        // Gives the captured variable a definite value before the lambda is
                        // created. If the read below throws, the log shows a null body and size 0.
                        responseContent = null;
                        try
                        {
                            responseContent = await response.Content.ReadAsStringAsync();
                            // Passes the token value, or null when there is no provider, so the
                            // options can use it when judging the response. A false result ends
                            // the call with default(T) rather than an exception from this method.
                            if (!await options.ValidateResponseAsync(response, url, tokenProvider?.TokenValue))
                            {
                                return default(T);
                            }

                            // An empty body, such as from a reply with no content, is not handed
                            // to the deserializer.
                            if (String.IsNullOrEmpty(responseContent))
                            {
                                return default(T);
                            }

                            // A deserialization exception leaves through the finally, so the call
                            // is still logged, and then reaches the catch below.
                            return JsonConvert.DeserializeObject<T>(responseContent);
                        }
                        finally
                        {
                            // Runs on every exit once a response exists: rejection, empty body,
                            // success or parse failure. The event is built inside a lambda, so its
                            // cost, including describing the request, is paid only if
                            // ExecuteHttpCallLog invokes it. The size is the string's character
                            // count, not bytes: a UTF-8 body of é is 2 bytes but logs as 1. The
                            // media type is always recorded as application/json, whatever the
                            // server sent.
                            options.ExecuteHttpCallLog(() =>
                                CreateHttpCallLogEvent(response, (responseContent?.Length ?? 0), "Text", responseBody: responseContent, responseMediaType: "application/json"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Records which url failed in the exception's Data under the key url. For failures
                // after the response arrived, the finally above has already run by this point.
                ex.Data.Add("url", url);
                // The hook sees the exception with the url already attached.
                OnException(ex);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }


        /// <summary>
        /// Core text GET. The flow matches the typed GET, but no JSON Accept header is added, so
        /// the request carries Accept only if the options or hook set it. Returns null for a
        /// rejected response or an empty body, otherwise the body text as read; the log still
        /// labels it application/json.
        /// </summary>
        public async Task<string> HttpGetContentAsync(string url, IHttpCallTokenProvider tokenProvider, IHttpCallOptions options, CancellationToken cancellationToken)
        {
            string responseContent;
            try
            {
                using (var request = new HttpRequestMessage(HttpMethod.Get, url))
                {
                    SetAuthHeader(request, tokenProvider);
                    PrepareRequest(request, options);

                    // Assigned before the send rather than after it, with the same effect: the
                    // captured variable is definitely assigned and null if reading fails.
                    responseContent = null;
                    using (var response = await _HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                    {
                        try
                        {
                            responseContent = await response.Content.ReadAsStringAsync();
                            if (!await options.ValidateResponseAsync(response, url, tokenProvider?.TokenValue))
                            {
                                // null, not an empty string, signals rejection. The
                                // expected-status HttpGetAsync methods depend on this to return
                                // default(T).
                                return null;
                            }

                            if (String.IsNullOrEmpty(responseContent))
                            {
                                // An empty body is also turned into null, so callers never receive
                                // an empty string from this method.
                                return null;
                            }

                            return responseContent;
                        }
                        finally
                        {
                            options.ExecuteHttpCallLog(() =>
                                CreateHttpCallLogEvent(response, (responseContent?.Length ?? 0), "Text", responseBody: responseContent, responseMediaType: "application/json"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Data.Add("url", url);
                OnException(ex);
                throw;
            }
        }


        /// <summary>
        /// Core byte GET. Validation runs before the body is read, so a rejected response yields
        /// null, and its body is never read by this method; the log then shows size 0 and no media
        /// type. On success the whole body is read into one array together with its media type.
        /// </summary>
        public async Task<ContentByteArray> HttpGetContentByteArrayAsync(string url, IHttpCallTokenProvider tokenProvider, IHttpCallOptions options, CancellationToken cancellationToken)
        {
            long responseContentLength;
            string mediaType;

            try
            {
                using (var request = new HttpRequestMessage(HttpMethod.Get, url))
                {
                    SetAuthHeader(request, tokenProvider);
                    PrepareRequest(request, options);

                    // Start at their nothing-read values so that a rejection or a failed read logs
                    // size 0 and a null media type.
                    mediaType = null;
                    responseContentLength = 0;
                    using (var response = await _HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                    {
                        try
                        {
                            // No Accept header is added by this method, so any Accept value comes
                            // from the options or the hook.
                            if (!await options.ValidateResponseAsync(response, url, tokenProvider?.TokenValue))
                            {
                                return null;
                            }

                            // If this read throws, the finally still logs, with size 0 and no
                            // media type.
                            var bytes = await response.Content.ReadAsByteArrayAsync();

                            // Taken only after a successful read, so the media type is logged only
                            // for accepted responses.
                            mediaType = response.Content.Headers.GetContentTypeMediaType("application/octet-stream");
                            // The logged size is the exact byte count, e.g. 1024 for a 1 KiB body.
                            responseContentLength = bytes.Length;

                            // ContentByteArray names the media type MimeType, while ContentStream
                            // names the same kind of value MediaType.
                            return new ContentByteArray
                            {
                                DataBytes = bytes,
                                MimeType = mediaType
                            };
                        }
                        finally
                        {
                            options.ExecuteHttpCallLog(() =>
                                CreateHttpCallLogEvent(response, responseContentLength, "Bytes", responseMediaType: mediaType));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Data.Add("url", url);
                OnException(ex);
                throw;
            }
        }


        /// <summary>
        /// Core streaming GET. Unlike the byte version, it obtains the stream and media type before
        /// validation, so the log reports them even for a rejected response; the callback runs only
        /// for an accepted one. The callback is a synchronous Action invoked inside the response's
        /// using block. The response is disposed once this method leaves that block, so the
        /// callback must be done with the stream before it returns and must not keep it.
        /// </summary>
        public async Task HttpGetContentStreamAsync(string url, Action<ContentStream> streamReaderCallback, IHttpCallTokenProvider tokenProvider, IHttpCallOptions options, CancellationToken cancellationToken)
        {
            long responseContentLength;
            string mediaType;

            try
            {
                using (var request = new HttpRequestMessage(HttpMethod.Get, url))
                {
                    SetAuthHeader(request, tokenProvider);
                    PrepareRequest(request, options);

                    mediaType = null;
                    responseContentLength = 0;
                    using (var response = await _HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                    {
                        try
                        {
                            System.IO.Stream contentStream = null;
                            contentStream = await response.Content.ReadAsStreamAsync();
                            mediaType = response.Content.Headers.GetContentTypeMediaType("application/octet-stream");
                            // The length is read from the stream itself, or 0 when
                            // ReadAsStreamAsync gave no stream.
                            responseContentLength = contentStream?.Length ?? 0;

                            // A rejection returns without calling the callback, and the returned
                            // task completes normally, so the caller learns of it only through the
                            // options or because the callback never ran.
                            if (!await options.ValidateResponseAsync(response, url, tokenProvider?.TokenValue))
                            {
                                return;
                            }

                            var content = new ContentStream
                            {
                                MediaType = mediaType,
                                Stream = contentStream
                            };
                            // An exception from the callback goes through the finally, gets the
                            // url attached in the catch and reaches OnException, just like a
                            // transport error.
                            streamReaderCallback(content);
                            return;
                        }
                        finally
                        {
                            options.ExecuteHttpCallLog(() =>
                                CreateHttpCallLogEvent(response, responseContentLength, "Stream", responseMediaType: mediaType));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Data.Add("url", url);
                OnException(ex);
                throw;
            }
        }
        #endregion get

        #region put

        /// <summary>
        /// Core PUT with a parsed reply. The flow matches the typed GET, with two additions: the
        /// body is attached after PrepareRequest, and the log receives obj so the request body can
        /// be described. The reply text is read before validation, so it is logged even for a
        /// rejected response.
        /// </summary>
        public async Task<T> HttpPutAsync<T>(string url, object obj, IHttpCallTokenProvider tokenProvider, IHttpCallOptions options, CancellationToken cancellationToken)
        {
            string responseContent;
            try
            {
                using (var request = new HttpRequestMessage(HttpMethod.Put, url))
                {
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    SetAuthHeader(request, tokenProvider);
                    PrepareRequest(request, options);
                    // Set after PrepareRequest, so any Content assigned by the options or by
                    // OnPrepareRequest is replaced here.
                    request.Content = GetContent(obj);

                    responseContent = null;
                    using (var response = await _HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                    {
                        try
                        {
                            responseContent = await response.Content.ReadAsStringAsync();
                            if (!await options.ValidateResponseAsync(response, url, tokenProvider?.TokenValue))
                            {
                                return default(T);
                            }

                            if (String.IsNullOrEmpty(responseContent))
                            {
                                return default(T);
                            }

                            return JsonConvert.DeserializeObject<T>(responseContent);
                        }
                        finally
                        {
                            // obj is passed positionally as requestObject, followed by the reply
                            // text and a fixed application/json media type.
                            options.ExecuteHttpCallLog(() =>
                                CreateHttpCallLogEvent(response, responseContent?.Length ?? 0, "Text", obj, responseContent, "application/json"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Data.Add("url", url);
                OnException(ex);
                throw;
            }
        }

        /// <summary>
        /// Core PUT without a result: it sends obj as the body, never reads the reply body, and
        /// returns once validation finishes, whatever the outcome. Both branches of the try just
        /// return, so the validation result changes nothing here beyond what ValidateResponseAsync
        /// itself does with the response.
        /// </summary>
        public async Task HttpPutAsync<T>(string url, T obj, IHttpCallTokenProvider tokenProvider, IHttpCallOptions options, CancellationToken cancellationToken)
        {
            try
            {
                using (var request = new HttpRequestMessage(HttpMethod.Put, url))
                {
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    SetAuthHeader(request, tokenProvider);
                    PrepareRequest(request, options);
                    // The body format is chosen by GetContent, as for every method that sends a
                    // body.
                    request.Content = GetContent(obj);

                    using (var response = await _HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                    {
                        try
                        {
                            if (!await options.ValidateResponseAsync(response, url, tokenProvider?.TokenValue))
                            {
                                return;
                            }

                            return;
                        }
                        finally
                        {
                            // Logged as type Empty with size 0 because no reply body is read; the
                            // request object is still described.
                            options.ExecuteHttpCallLog(() =>
                                CreateHttpCallLogEvent(response, 0, "Empty", obj));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Data.Add("url", url);
                OnException(ex);
                throw;
            }
        }
        #endregion put

        #region patch

        /// <summary>
        /// Core PATCH with a parsed reply. The steps are the same as in the result-returning PUT,
        /// with the method built from its name.
        /// </summary>
        public async Task<T> HttpPatchAsync<T>(string url, object obj, IHttpCallTokenProvider tokenProvider, IHttpCallOptions options, CancellationToken cancellationToken)
        {
            string responseContent;
            try
            {
                // The method is built from the string PATCH on each call. HttpMethod compares by
                // name, so this instance equals any other PATCH method object.
                var method = new HttpMethod("PATCH");
                using (var request = new HttpRequestMessage(method, url))
                {
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    SetAuthHeader(request, tokenProvider);
                    PrepareRequest(request, options);
                    // The body is attached after the options and hook have run, as in PUT.
                    request.Content = GetContent(obj);

                    responseContent = null;
                    using (var response = await _HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                    {
                        try
                        {
                            responseContent = await response.Content.ReadAsStringAsync();
                            if (!await options.ValidateResponseAsync(response, url, tokenProvider?.TokenValue))
                            {
                                return default(T);
                            }

                            if (String.IsNullOrEmpty(responseContent))
                            {
                                return default(T);
                            }

                            return JsonConvert.DeserializeObject<T>(responseContent);
                        }
                        finally
                        {
                            // The same log shape as the PUT: request object, reply text and a
                            // fixed application/json media type.
                            options.ExecuteHttpCallLog(() =>
                                CreateHttpCallLogEvent(response, responseContent?.Length ?? 0, "Text", obj, responseContent, "application/json"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Data.Add("url", url);
                OnException(ex);
                throw;
            }
        }

        /// <summary>
        /// Core PATCH without a result; as with the PUT version, the reply body is never read and
        /// validation decides nothing further here.
        /// </summary>
        public async Task HttpPatchAsync<T>(string url, T obj, IHttpCallTokenProvider tokenProvider, IHttpCallOptions options, CancellationToken cancellationToken)
        {
            try
            {
                // Built from the method name, as in the result-returning PATCH.
                var method = new HttpMethod("PATCH");
                using (var request = new HttpRequestMessage(method, url))
                {
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    SetAuthHeader(request, tokenProvider);
                    PrepareRequest(request, options);
                    request.Content = GetContent(obj);

                    using (var response = await _HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                    {
                        try
                        {
                            if (!await options.ValidateResponseAsync(response, url, tokenProvider?.TokenValue))
                            {
                                return;
                            }

                            return;
                        }
                        finally
                        {
                            // Logged as Empty with size 0, with the request body described.
                            options.ExecuteHttpCallLog(() =>
                                CreateHttpCallLogEvent(response, 0, "Empty", obj));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Data.Add("url", url);
                OnException(ex);
                throw;
            }
        }
        #endregion patch

        #region post
        /// <summary>
        /// Core POST with a parsed reply; the steps match the PUT and PATCH versions, including
        /// reading the reply text before validation.
        /// </summary>
        public async Task<T> HttpPostAsync<T>(string url, object obj, IHttpCallTokenProvider tokenProvider, IHttpCallOptions options, CancellationToken cancellationToken)
        {
            string responseContent;
            try
            {
                using (var request = new HttpRequestMessage(HttpMethod.Post, url))
                {
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    SetAuthHeader(request, tokenProvider);
                    PrepareRequest(request, options);
                    // GetContent decides the body format: an IHttpCallContentProvider builds its
                    // own HttpContent, and any other value is JSON-serialized into an
                    // HttpCallStringContent.
                    request.Content = GetContent(obj);

                    responseContent = null;
                    using (var response = await _HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                    {
                        try
                        {
                            responseContent = await response.Content.ReadAsStringAsync();
                            if (!await options.ValidateResponseAsync(response, url, tokenProvider?.TokenValue))
                            {
                                return default(T);
                            }

                            if (String.IsNullOrEmpty(responseContent))
                            {
                                return default(T);
                            }

                            return JsonConvert.DeserializeObject<T>(responseContent);
                        }
                        finally
                        {
                            options.ExecuteHttpCallLog(() =>
                                CreateHttpCallLogEvent(response, responseContent?.Length ?? 0, "Text", obj, responseContent, "application/json"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Data.Add("url", url);
                OnException(ex);
                throw;
            }
        }

        /// <summary>
        /// Core POST without a result; the reply body is not read.
        /// </summary>
        public async Task HttpPostAsync<T>(string url, T obj, IHttpCallTokenProvider tokenProvider, IHttpCallOptions options, CancellationToken cancellationToken)
        {
            try
            {
                using (var request = new HttpRequestMessage(HttpMethod.Post, url))
                {
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    SetAuthHeader(request, tokenProvider);
                    PrepareRequest(request, options);
                    request.Content = GetContent(obj);

                    using (var response = await _HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                    {
                        try
                        {
                            if (!await options.ValidateResponseAsync(response, url, tokenProvider?.TokenValue))
                            {
                                return;
                            }

                            return;
                        }
                        finally
                        {
                            // Logged as Empty with size 0; the request body is still described
                            // through GetContentDescription.
                            options.ExecuteHttpCallLog(() =>
                                CreateHttpCallLogEvent(response, 0, "Empty", obj));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Data.Add("url", url);
                OnException(ex);
                throw;
            }
        }

        /// <summary>
        /// Core POST returning text. Like the text GET it returns null for a rejection or an empty
        /// body. Unlike the text GET, it sends Accept: application/json and includes the request
        /// body in the log.
        /// </summary>
        public async Task<string> HttpPostContentAsync<T>(string url, T obj, IHttpCallTokenProvider tokenProvider, IHttpCallOptions options, CancellationToken cancellationToken)
        {
            string responseContent;
            try
            {
                using (var request = new HttpRequestMessage(HttpMethod.Post, url))
                {
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    SetAuthHeader(request, tokenProvider);
                    PrepareRequest(request, options);
                    request.Content = GetContent(obj);

                    responseContent = null;
                    using (var response = await _HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                    {
                        try
                        {
                            responseContent = await response.Content.ReadAsStringAsync();
                            if (!await options.ValidateResponseAsync(response, url, tokenProvider?.TokenValue))
                            {
                                // The null here lets callers treat a rejected POST like an empty
                                // one.
                                return null;
                            }

                            if (String.IsNullOrEmpty(responseContent))
                            {
                                return null;
                            }

                            return responseContent;
                        }
                        finally
                        {
                            options.ExecuteHttpCallLog(() =>
                                CreateHttpCallLogEvent(response, responseContent?.Length ?? 0, "Text", obj, responseContent, "application/json"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Data.Add("url", url);
                OnException(ex);
                throw;
            }
        }

        /// <summary>
        /// Core POST returning bytes. It still advertises JSON through Accept even though the reply
        /// is handled as binary. As in the byte GET, validation comes before the read, so a
        /// rejection returns null and logs size 0.
        /// </summary>
        public async Task<ContentByteArray> HttpPostContentByteArrayAsync<T>(string url, T obj, IHttpCallTokenProvider tokenProvider, IHttpCallOptions options, CancellationToken cancellationToken)
        {
            long responseContentLength;
            string mediaType;

            try
            {
                using (var request = new HttpRequestMessage(HttpMethod.Post, url))
                {
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    SetAuthHeader(request, tokenProvider);
                    PrepareRequest(request, options);
                    request.Content = GetContent(obj);

                    mediaType = null;
                    responseContentLength = 0;
                    using (var response = await _HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                    {
                        try
                        {
                            if (!await options.ValidateResponseAsync(response, url, tokenProvider?.TokenValue))
                            {
                                return null;
                            }

                            // Read into memory in full; the array length becomes the logged size.
                            var bytes = await response.Content.ReadAsByteArrayAsync();
                            mediaType = response.Content.Headers.GetContentTypeMediaType("application/octet-stream");
                            responseContentLength = bytes.Length;

                            return new ContentByteArray
                            {
                                DataBytes = bytes,
                                MimeType = mediaType
                            };
                        }
                        finally
                        {
                            // The request object is described alongside the byte size and media
                            // type.
                            options.ExecuteHttpCallLog(() =>
                                CreateHttpCallLogEvent(response, responseContentLength, "Bytes", obj, responseMediaType: mediaType));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Data.Add("url", url);
                OnException(ex);
                throw;
            }
        }


        /// <summary>
        /// Core POST streaming the reply to a callback. Unlike the streaming GET, validation comes
        /// first, and the stream is obtained only for an accepted response, so a rejected call logs
        /// size 0 and no media type. The same lifetime rule applies: the callback must be finished
        /// with the stream when it returns, since the response is disposed right after.
        /// </summary>
        public async Task HttpPostContentStreamAsync<T>(string url, T obj, Action<ContentStream> streamReaderCallback, IHttpCallTokenProvider tokenProvider, IHttpCallOptions options, CancellationToken cancellationToken)
        {
            long responseContentLength;
            string mediaType;

            try
            {
                using (var request = new HttpRequestMessage(HttpMethod.Post, url))
                {
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    SetAuthHeader(request, tokenProvider);
                    PrepareRequest(request, options);
                    request.Content = GetContent(obj);

                    // Declared outside the response block but assigned and used only inside it.
                    System.IO.Stream contentStream = null;
                    mediaType = null;
                    responseContentLength = 0;
                    using (var response = await _HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                    {
                        try
                        {
                            if (!await options.ValidateResponseAsync(response, url, tokenProvider?.TokenValue))
                            {
                                return;
                            }

                            contentStream = await response.Content.ReadAsStreamAsync();

                            mediaType = response.Content.Headers.GetContentTypeMediaType("application/octet-stream");
                            // Uses the same length rule as the streaming GET, written as an
                            // explicit null test.
                            responseContentLength = contentStream != null ? contentStream.Length : 0;

                            var content = new ContentStream
                            {
                                MediaType = mediaType,
                                Stream = contentStream
                            };
                            // An exception thrown here follows the same route as in the streaming
                            // GET: the finally logs, the url is attached, then OnException runs
                            // and the exception is rethrown.
                            streamReaderCallback(content);
                            return;
                        }
                        finally
                        {
                            options.ExecuteHttpCallLog(() =>
                                CreateHttpCallLogEvent(response, responseContentLength, "Stream", obj, responseMediaType: mediaType));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Data.Add("url", url);
                OnException(ex);
                throw;
            }
        }
        #endregion post

        #region delete

        /// <summary>
        /// Core DELETE with no body and no result. After the send, only validation and the log run.
        /// </summary>
        public async Task HttpDeleteAsync(string url, IHttpCallTokenProvider tokenProvider, IHttpCallOptions options, CancellationToken cancellationToken)
        {
            try
            {
                using (var request = new HttpRequestMessage(HttpMethod.Delete, url))
                {
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    SetAuthHeader(request, tokenProvider);
                    PrepareRequest(request, options);

                    using (var response = await _HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                    {
                        try
                        {
                            if (!await options.ValidateResponseAsync(response, url, tokenProvider?.TokenValue))
                            {
                                return;
                            }

                            return;
                        }
                        finally
                        {
                            // No request object is given, so requestObject defaults to null, and
                            // CreateHttpCallLogEvent still runs it through GetContentDescription.
                            options.ExecuteHttpCallLog(() =>
                                CreateHttpCallLogEvent(response, 0, "Empty"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Data.Add("url", url);
                OnException(ex);
                throw;
            }
        }

        /// <summary>
        /// Core DELETE that sends obj as a body and reads no result.
        /// </summary>
        public async Task HttpDeleteAsync<T>(string url, T obj, IHttpCallTokenProvider tokenProvider, IHttpCallOptions options, CancellationToken cancellationToken)
        {
            try
            {
                using (var request = new HttpRequestMessage(HttpMethod.Delete, url))
                {
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    SetAuthHeader(request, tokenProvider);
                    PrepareRequest(request, options);
                    // The body is attached after PrepareRequest, as in the other body-sending
                    // methods.
                    request.Content = GetContent(obj);

                    using (var response = await _HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                    {
                        try
                        {
                            if (!await options.ValidateResponseAsync(response, url, tokenProvider?.TokenValue))
                            {
                                return;
                            }

                            return;
                        }
                        finally
                        {
                            // Logged as Empty with size 0, with the request body described.
                            options.ExecuteHttpCallLog(() =>
                                CreateHttpCallLogEvent(response, 0, "Empty", obj));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Data.Add("url", url);
                OnException(ex);
                throw;
            }
        }

        /// <summary>
        /// Core bodyless DELETE that parses the JSON reply. It reads the text before validation, as
        /// the GET does, so the log has the body even on rejection.
        /// </summary>
        public async Task<T> HttpDeleteAsync<T>(string url, IHttpCallTokenProvider tokenProvider, IHttpCallOptions options, CancellationToken cancellationToken)
        {
            string responseContent;
            try
            {
                using (var request = new HttpRequestMessage(HttpMethod.Delete, url))
                {
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    SetAuthHeader(request, tokenProvider);
                    PrepareRequest(request, options);

                    responseContent = null;
                    using (var response = await _HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                    {
                        try
                        {
                            responseContent = await response.Content.ReadAsStringAsync();
                            if (!await options.ValidateResponseAsync(response, url, tokenProvider?.TokenValue))
                            {
                                return default(T);
                            }

                            if (String.IsNullOrEmpty(responseContent))
                            {
                                return default(T);
                            }

                            return JsonConvert.DeserializeObject<T>(responseContent);
                        }
                        finally
                        {
                            // No request object is passed, matching the bodyless request.
                            options.ExecuteHttpCallLog(() =>
                                CreateHttpCallLogEvent(response, responseContent?.Length ?? 0, "Text", responseBody: responseContent, responseMediaType: "application/json"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Data.Add("url", url);
                OnException(ex);
                throw;
            }
        }

        /// <summary>
        /// Core DELETE with a body and a parsed reply. Unlike the other text-reading methods, it
        /// validates before reading the body, so a rejected response logs a null body and size 0,
        /// and the body is read only for accepted responses.
        /// </summary>
        public async Task<T> HttpDeleteAsync<T>(string url, object obj, IHttpCallTokenProvider tokenProvider, IHttpCallOptions options, CancellationToken cancellationToken)
        {
            string responseContent;
            try
            {
                using (var request = new HttpRequestMessage(HttpMethod.Delete, url))
                {
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    SetAuthHeader(request, tokenProvider);
                    PrepareRequest(request, options);
                    request.Content = GetContent(obj);

                    responseContent = null;
                    using (var response = await _HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                    {
                        try
                        {
                            if (!await options.ValidateResponseAsync(response, url, tokenProvider?.TokenValue))
                            {
                                return default(T);
                            }

                            // Read only after acceptance, the reverse of the order in the bodyless
                            // DELETE above.
                            responseContent = await response.Content.ReadAsStringAsync();
                            if (String.IsNullOrEmpty(responseContent))
                            {
                                return default(T);
                            }

                            return JsonConvert.DeserializeObject<T>(responseContent);
                        }
                        finally
                        {
                            // The size and body reflect only accepted responses, because the read
                            // happens after validation.
                            options.ExecuteHttpCallLog(() =>
                                CreateHttpCallLogEvent(response, responseContent?.Length ?? 0, "Text", obj, responseContent, "application/json"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Data.Add("url", url);
                OnException(ex);
                throw;
            }
        }
        #endregion delete
        #endregion Core

        #region Private methods

        /// <summary>
        /// Builds the log record from the response plus the values the caller supplies. Method, URI
        /// and headers come from responseMessage.RequestMessage, the request HttpClient attached to
        /// the response. They therefore show the request as it stood after SetAuthHeader and
        /// PrepareRequest, including any Authorization header. requestObject is described through
        /// GetContentDescription, so a plain body object is serialized to JSON a second time,
        /// separately from the content that was sent.
        /// </summary>
        private IHttpCallLogEvent CreateHttpCallLogEvent(HttpResponseMessage responseMessage, long responseSize,
            string responseType, object requestObject = null, string responseBody = null,
            string responseMediaType = null)
        {
            var reqBody = GetContentDescription(requestObject);
            var reqMsg = responseMessage.RequestMessage;
            var logEvent = new HttpCallLogEvent
            {
                StatusCode = responseMessage.StatusCode,
                HttpMethod = reqMsg.Method.ToString(),
                Url = reqMsg.RequestUri.ToString(),
                RequestBody = reqBody,
                RequestHeaders = reqMsg.Headers.GetAsString(),
                ResponseBody = responseBody,
                ResponseMediaType = responseMediaType,
                ResponseSize = responseSize,
                ResponseType = responseType
            };
            return logEvent;
        }
        private HttpContent GetContent(object obj)
        {
            // Content providers build their own HttpContent. Every other value, including a null
            // obj, is serialized by Newtonsoft and wrapped in HttpCallStringContent, which then
            // produces the HttpContent.
            var httpContentProvider = obj as IHttpCallContentProvider ??
                                      new HttpCallStringContent(JsonConvert.SerializeObject(obj));
            return httpContentProvider.GetContent();
        }
        private string GetContentDescription(object obj)
        {
            // Makes the same choice as GetContent, so the log describes the body through the same
            // provider type that built it; for a plain object this means a second serialization.
            var httpContentProvider = obj as IHttpCallContentProvider ??
                                      new HttpCallStringContent(JsonConvert.SerializeObject(obj));
            return httpContentProvider.GetContentDescription();
        }
        /// <summary>
        /// A null provider leaves the request without an Authorization header, which is how the
        /// no-token overloads make calls without credentials. Otherwise the scheme is the text of
        /// TokenType and the parameter is TokenValue. For example, a TokenType whose text is Bearer
        /// with the value abc gives Authorization: Bearer abc. Assigning the property replaces any
        /// earlier value.
        /// </summary>
        private void SetAuthHeader(
            HttpRequestMessage request,
            IHttpCallTokenProvider tokenProvider)
        {
            if (tokenProvider == null)
            {
                return;
            }

            request.Headers.Authorization = new AuthenticationHeaderValue(tokenProvider.TokenType.ToString(), tokenProvider.TokenValue);
        }

        /// <summary>
        /// The options are checked for null before use, but the hook always runs and receives the
        /// options as given. The order matters: options first, hook second, so a subclass override
        /// has the final say over headers.
        /// </summary>
        private void PrepareRequest(HttpRequestMessage request, IHttpCallOptions options = null)
        {
            if (options != null)
            {
                options.PrepareRequest(request);
            }

            OnPrepareRequest(request, options);
        }

        /// <summary>
        /// Wraps the handler in the single HttpClient used for the instance's lifetime. It empties
        /// the default Accept list, so each request's Accept header comes only from the core
        /// method, the options or the hook.
        /// </summary>
        private HttpClient CreateHttpClient(HttpClientHandler httpClientHandler)
        {
            var httpCli = new HttpClient(httpClientHandler);
            httpCli.DefaultRequestHeaders.Accept.Clear();
            return httpCli;
        }

        #endregion Private methods

    }
}
