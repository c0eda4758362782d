namespace Brimeto.MonSol.HttpApiClient
{
    using System;
    using System.Net;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// A simplified HTTP client for calling an HTTP-based API that 
    /// exchanges JSON data.
    /// </summary>
    public interface IHttpApiClient
    {
        /// <summary>
        /// Store the options to use prior to calling the API.  Use <see cref="AcceptSuccess(HttpStatusCode)"/> or
        /// <see cref="AcceptAnySuccess"/> to with these options.
        /// </summary>
        /// <param name="builder">Options builder</param>
        /// <returns>The options that will be used upon return</returns>
        IHttpCallOptions Options(Action<IHttpCallOptionsBuilder> builder);

        /// <summary>
        /// Store the options to use for acceptable success values prior to calling the API.
        /// </summary>
        /// <param name="successStatusCode">Status code that means success</param>
        /// <returns>The options that will be used upon return</returns>
        IHttpCallOptions AcceptSuccess(HttpStatusCode successStatusCode);

        /// <summary>
        /// Store the options indicating any success to use prior to calling the API.
        /// </summary>
        /// <returns>The options that will be used upon return</returns>
        IHttpCallOptions AcceptAnySuccess();

        /// <summary>
        /// Execute an HTTP GET and return the response content bytes.
        /// </summary>
        /// <param name="url">URL to call</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The response</returns>
        Task<ContentByteArray> HttpGetContentByteArrayAsync(string url, string token, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP request and return the response content.
        /// </summary>
        /// <param name="url">URL to call</param>
        /// <param name="streamReaderCallback">The stream reader action</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpGetContentStreamAsync(string url, Action<ContentStream> streamReaderCallback, string token, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP GET and return the response content
        /// as a string.
        /// </summary>
        /// <param name="url">URL to call</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The response</returns>
        Task<string> HttpGetContentAsync(string url, string token, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP GET and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpGetAsync<T>(string url, string token, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP PUT and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpPutAsync<T>(string url, object obj, string token, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP PUT and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to serialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpPutAsync<T>(string url, T obj, string token, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP PATCH and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpPatchAsync<T>(string url, object obj, string token, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP PATCH and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to serialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpPatchAsync<T>(string url, T obj, string token, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpPostAsync<T>(string url, object obj, string token, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to serialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpPostAsync<T>(string url, T obj, string token, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and return the response content.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The response</returns>
        Task<string> HttpPostContentAsync<T>(string url, T obj, string token, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and return the response content.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The response</returns>
        Task<ContentByteArray> HttpPostContentByteArrayAsync<T>(string url, T obj, string token, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and return the response content stream.
        /// </summary>
        /// <typeparam name="T">Type to which to serialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="streamReaderCallback">The stream reader action</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpPostContentStreamAsync<T>(string url, T obj, Action<ContentStream> streamReaderCallback, string token, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP DELETE and don't wait for
        /// response content.
        /// </summary>
        /// <param name="url">URL to call</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpDeleteAsync(string url, string token, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP DELETE including request content, and
        /// don't wait for response content.
        /// </summary>
        /// <typeparam name="T">Type of the request object</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpDeleteAsync<T>(string url, T obj, string token, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP DELETE and deserialize the response content into
        /// an object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type of the response object</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpDeleteAsync<T>(string url, string token, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP DELETE including request content, and deserialize
        /// the response content into an object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type of the response object</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpDeleteAsync<T>(string url, object obj, string token, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP GET and return the response content bytes.
        /// </summary>
        /// <param name="url">URL to call</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The response</returns>
        Task<ContentByteArray> HttpGetContentByteArrayAsync(string url, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP GET and return the response content stream.
        /// </summary>
        /// <param name="url">URL to call</param>
        /// <param name="streamReaderCallback">The stream reader action</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpGetContentStreamAsync(string url, Action<ContentStream> streamReaderCallback, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP GET and return the response content
        /// as a string.
        /// </summary>
        /// <param name="url">URL to call</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The response</returns>
        Task<string> HttpGetContentAsync(string url, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP GET and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpGetAsync<T>(string url, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP PUT and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpPutAsync<T>(string url, object obj, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP PUT and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to serialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpPutAsync<T>(string url, T obj, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP PATCH and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpPatchAsync<T>(string url, object obj, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP PATCH and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to serialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpPatchAsync<T>(string url, T obj, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpPostAsync<T>(string url, object obj, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to serialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpPostAsync<T>(string url, T obj, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and return the response content.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<string> HttpPostContentAsync<T>(string url, T obj, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and return the response content.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<ContentByteArray> HttpPostContentByteArrayAsync<T>(string url, T obj, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and read the response content stream.
        /// </summary>
        /// <typeparam name="T">Type to which to serialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="streamReaderCallback">The stream reader action</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpPostContentStreamAsync<T>(string url, T obj, Action<ContentStream> streamReaderCallback, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP DELETE and don't wait for
        /// response content.
        /// </summary>
        /// <param name="url">URL to call</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpDeleteAsync(string url, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP DELETE including request content, and
        /// don't wait for response content.
        /// </summary>
        /// <typeparam name="T">Type of the request object</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpDeleteAsync<T>(string url, T obj, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP DELETE and deserialize the response content into
        /// an object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type of the response object</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpDeleteAsync<T>(string url, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP DELETE including request content, and deserialize
        /// the response content into an object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type of the response object</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="expectedCode">The expected response</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpDeleteAsync<T>(string url, object obj, HttpStatusCode expectedCode, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP GET and return the response content bytes.
        /// </summary>
        /// <param name="url">URL to call</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The response</returns>
        Task<ContentByteArray> HttpGetContentByteArrayAsync(string url, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP GET and return the response content stream.
        /// </summary>
        /// <param name="url">URL to call</param>
        /// <param name="streamReaderCallback">The stream reader action</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpGetContentStreamAsync(string url, Action<ContentStream> streamReaderCallback, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP GET and return the response content
        /// as a string.
        /// </summary>
        /// <param name="url">URL to call</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The response</returns>
        Task<string> HttpGetContentAsync(string url, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP GET and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpGetAsync<T>(string url, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP PUT and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpPutAsync<T>(string url, object obj, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP PUT and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to serialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpPutAsync<T>(string url, T obj, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP PATCH and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpPatchAsync<T>(string url, object obj, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP PATCH and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to serialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpPatchAsync<T>(string url, T obj, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpPostAsync<T>(string url, object obj, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to serialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpPostAsync<T>(string url, T obj, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and return the response content.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<string> HttpPostContentAsync<T>(string url, T obj, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and return the response content.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<ContentByteArray> HttpPostContentByteArrayAsync<T>(string url, T obj, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and read the response content stream.
        /// </summary>
        /// <typeparam name="T">Type to which to serialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="streamReaderCallback">The stream reader action</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpPostContentStreamAsync<T>(string url, T obj, Action<ContentStream> streamReaderCallback, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP DELETE and don't wait for
        /// response content.
        /// </summary>
        /// <param name="url">URL to call</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpDeleteAsync(string url, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP DELETE including request content, and
        /// don't wait for response content.
        /// </summary>
        /// <typeparam name="T">Type of the request object</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpDeleteAsync<T>(string url, T obj, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP DELETE and deserialize the response content into
        /// an object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type of the response object</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpDeleteAsync<T>(string url, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP DELETE including request content, and deserialize
        /// the response content into an object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type of the response object</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpDeleteAsync<T>(string url, object obj, string token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP GET and return the response content bytes.
        /// </summary>
        /// <param name="url">URL to call</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The response</returns>
        Task<ContentByteArray> HttpGetContentByteArrayAsync(string url, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP GET and return the response content stream.
        /// </summary>
        /// <param name="url">URL to call</param>
        /// <param name="streamReaderCallback">The stream reader action</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpGetContentStreamAsync(string url, Action<ContentStream> streamReaderCallback, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP GET and return the response content
        /// as a string.
        /// </summary>
        /// <param name="url">URL to call</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The response</returns>
        Task<string> HttpGetContentAsync(string url, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP GET and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpGetAsync<T>(string url, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP PUT and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpPutAsync<T>(string url, object obj, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP PUT and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to serialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpPutAsync<T>(string url, T obj, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP PATCH and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpPatchAsync<T>(string url, object obj, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP PATCH and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to serialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpPatchAsync<T>(string url, T obj, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpPostAsync<T>(string url, object obj, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to serialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpPostAsync<T>(string url, T obj, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and return the response content.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<string> HttpPostContentAsync<T>(string url, T obj, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and return the response content.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<ContentByteArray> HttpPostContentByteArrayAsync<T>(string url, T obj, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and read the response content stream.
        /// </summary>
        /// <typeparam name="T">Type to which to serialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="streamReaderCallback">The action that reads the stream</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpPostContentStreamAsync<T>(string url, T obj, Action<ContentStream> streamReaderCallback, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP DELETE and don't wait for
        /// response content.
        /// </summary>
        /// <param name="url">URL to call</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpDeleteAsync(string url, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP DELETE including request content, and
        /// don't wait for response content.
        /// </summary>
        /// <typeparam name="T">Type of the request object</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpDeleteAsync<T>(string url, T obj, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP DELETE and deserialize the response content into
        /// an object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type of the response object</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpDeleteAsync<T>(string url, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP DELETE including request content, and deserialize
        /// the response content into an object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type of the response object</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpDeleteAsync<T>(string url, object obj, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP GET and return the response content bytes.
        /// </summary>
        /// <param name="url">URL to call</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The response</returns>
        Task<ContentByteArray> HttpGetContentByteArrayAsync(string url, IHttpCallTokenProvider token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP GET and return the response content stream.
        /// </summary>
        /// <param name="url">URL to call</param>
        /// <param name="streamReaderCallback">The stream reader action</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpGetContentStreamAsync(string url, Action<ContentStream> streamReaderCallback, IHttpCallTokenProvider token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP GET and return the response content
        /// as a string.
        /// </summary>
        /// <param name="url">URL to call</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The response</returns>
        Task<string> HttpGetContentAsync(string url, IHttpCallTokenProvider token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP GET and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpGetAsync<T>(string url, IHttpCallTokenProvider token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP PUT and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set in request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpPutAsync<T>(string url, object obj, IHttpCallTokenProvider token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP PUT and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to serialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpPutAsync<T>(string url, T obj, IHttpCallTokenProvider token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP PATCH and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpPatchAsync<T>(string url, object obj, IHttpCallTokenProvider token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP PATCH and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to serialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpPatchAsync<T>(string url, T obj, IHttpCallTokenProvider token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to deserialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpPostAsync<T>(string url, object obj, IHttpCallTokenProvider token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP POST and deserialize the response content into an 
        /// object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type to which to serialize</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpPostAsync<T>(string url, T obj, IHttpCallTokenProvider token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP DELETE and don't wait for
        /// response content.
        /// </summary>
        /// <param name="url">URL to call</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpDeleteAsync(string url, IHttpCallTokenProvider token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP DELETE including request content, and
        /// don't wait for response content.
        /// </summary>
        /// <typeparam name="T">Type of the request object</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task HttpDeleteAsync<T>(string url, T obj, IHttpCallTokenProvider token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP DELETE and deserialize the response content into
        /// an object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type of the response object</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpDeleteAsync<T>(string url, IHttpCallTokenProvider token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Execute an HTTP DELETE including request content, and deserialize
        /// the response content into an object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type of the response object</typeparam>
        /// <param name="url">URL to call</param>
        /// <param name="obj">Object to be serialized and sent</param>
        /// <param name="token">Token to set on request</param>
        /// <param name="options">Override the default options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The deserialized object</returns>
        Task<T> HttpDeleteAsync<T>(string url, object obj, IHttpCallTokenProvider token, IHttpCallOptions options, CancellationToken cancellationToken = default(CancellationToken));
    }
}
