/*
 * Collects per-call settings through builder methods and then applies them to a request and its
 * response. The settings cover the timeout, request headers, codes counted as success, codes that
 * return null, codes that throw a typed result exception, custom status handlers, response-header
 * readers and call-log callbacks. PrepareRequest stamps the timeout and headers onto an outgoing
 * request. ValidateResponseAsync checks the response and returns true, returns false, or throws.
 * Keyed registrations replace earlier ones for the same status code or header name, while log
 * callbacks accumulate in a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

using Brimeto.MonSol.HttpApiClient.Exceptions;
using Brimeto.MonSol.HttpApiClient.Extensions;
using Newtonsoft.Json;
using System.Text;

namespace Brimeto.MonSol.HttpApiClient
{
    internal class HttpCallOptions : IHttpCallOptions, IHttpCallOptionsBuilder
    {
        /// <summary>
        /// Used until Timeout is called, and PrepareRequest applies it to each request through the
        /// SetTimeout extension.
        /// </summary>
        private TimeSpan _Timeout = TimeSpan.FromSeconds(100);
        private Dictionary<string, string> _HttpHeaders = new Dictionary<string, string>();
        private HashSet<HttpStatusCode> _StatusCodesSuccess = new HashSet<HttpStatusCode>();
        private Dictionary<HttpStatusCode, Type> _StatusCodesResultException = new Dictionary<HttpStatusCode, Type>();
        private HashSet<HttpStatusCode> _StatusCodesReturnsNull = new HashSet<HttpStatusCode>();
        /// <summary>
        /// When true, IsSuccess accepts every code from 200 to 299 in addition to the codes in
        /// _StatusCodesSuccess.
        /// </summary>
        private bool _AnySuccessStatusCode = false;
        /// <summary>
        /// A status code can have one async and one sync handler at the same time, and
        /// ExecuteHandler runs both, async first.
        /// </summary>
        private Dictionary<HttpStatusCode, Func<IHttpCallHandlerArgs, Task>> _StatusCodesHandlerAsync { get; set; } = new Dictionary<HttpStatusCode, Func<IHttpCallHandlerArgs, Task>>();
        private Dictionary<HttpStatusCode, Action<IHttpCallHandlerArgs>> _StatusCodesHandler { get; set; } = new Dictionary<HttpStatusCode, Action<IHttpCallHandlerArgs>>();
        private Dictionary<string, Action<IEnumerable<string>>> _HeaderCallbacks = new Dictionary<string, Action<IEnumerable<string>>>();
        private List<Action<IHttpCallLogEvent>> _HttpCallLogCallbacks = new List<Action<IHttpCallLogEvent>>();

        public void AcceptSuccess(HttpStatusCode statusCode)
        {
            _StatusCodesSuccess.Add(statusCode);
        }

        public void ReturnsNull(HttpStatusCode statusCode)
        {
            _StatusCodesReturnsNull.Add(statusCode);
        }

        /// <summary>
        /// Only the type is stored; ThrowResultException later deserializes the body into it and
        /// builds the matching ApiCallResultException&lt;T&gt; by reflection.
        /// </summary>
        public void ThrowResultExceptionOn<T>(HttpStatusCode statusCode)
        {
            _StatusCodesResultException[statusCode] = typeof(T);
        }

        public void ThrowResultExceptionOn(HttpStatusCode statusCode, Type type)
        {
            _StatusCodesResultException[statusCode] = type;
        }

        public void AcceptAnySuccess()
        {
            _AnySuccessStatusCode = true;
        }

        public void ReadResponseHeader(string header, Action<IEnumerable<string>> callback)
        {
            // One callback per header name, so a second registration for the same name replaces
            // the first.
            _HeaderCallbacks[header] = callback;
        }

        public void HandlerAsync(Func<IHttpCallHandlerArgs, Task> handler, params HttpStatusCode[] statusCodes)
        {
            foreach (var sc in statusCodes)
            {
                // Every listed code points to the same handler, overwriting any async handler
                // already on that code; passing no codes registers nothing.
                _StatusCodesHandlerAsync[sc] = handler;
            }
        }

        public void Handler(Action<IHttpCallHandlerArgs> handler, params HttpStatusCode[] statusCodes)
        {
            foreach (var sc in statusCodes)
            {
                _StatusCodesHandler[sc] = handler;
            }
        }

        public void CallLogHandler(Action<IHttpCallLogEvent> handler)
        {
            _HttpCallLogCallbacks.Add(handler);
        }

        public void Header(string headerName, string value)
        {
            _HttpHeaders[headerName] = value;
        }

        public void Headers(IEnumerable<KeyValuePair<string, string>> headers)
        {
            foreach (var header in headers)
            {
                _HttpHeaders[header.Key] = header.Value;
            }
        }

        public void Timeout(TimeSpan timeout)
        {
            _Timeout = timeout;
        }

        public void PrepareRequest(HttpRequestMessage request)
        {
            request.SetTimeout(_Timeout);
            if (_HttpHeaders.Any())
            {
                foreach (var header in _HttpHeaders)
                {
                    // HttpRequestHeaders.Add validates names, and content headers such as
                    // Content-Type are not accepted on request.Headers.
                    request.Headers.Add(header.Key, header.Value);
                }
            }
        }

        public async Task<bool> ValidateResponseAsync(HttpResponseMessage response, string url, string token)
        {
            var statusCode = response.StatusCode;

            // Header readers run before any status decision, so they also run for responses that
            // end in an exception; a header missing from the response skips its callback.
            foreach (var header in _HeaderCallbacks.Keys)
            {
                if (response.Headers.Contains(header))
                {
                    _HeaderCallbacks[header](response.Headers.GetValues(header));
                }
            }

            // Precedence runs as follows: a handler's Action, then a result-exception type, then
            // return-null codes, then success codes, and anything left throws. Example: with
            // AcceptAnySuccess and ReturnsNull(NotFound), a 201 returns true, a 404 returns false
            // and a 500 throws ApiCallException.
            if (HasHandler(statusCode))
            {
                var args = new HttpCallHandlerArgs(response, url, token);
                await ExecuteHandler(statusCode, args);

                // Any other Action value falls through to the rules below, as if no handler were
                // registered.
                if (args.Action == HandlerAction.ThrowApiCallException)
                {
                    var returnText = await response.Content.ReadAsStringAsync();
                    throw new ApiCallException(statusCode, BuildExceptionMessage(statusCode, returnText, url, token));
                }
                if (args.Action == HandlerAction.ReturnNull)
                {
                    return false;
                }
                if (args.Action == HandlerAction.ReturnObject)
                {
                    return true;
                }
            }

            if (IsThrowResultException(statusCode))
            {
                // This call ends in a throw, so nothing below runs for a code registered through
                // ThrowResultExceptionOn.
                await ThrowResultException(response, statusCode);
            }

            if (IsReturnsNull(statusCode))
            {
                return false;
            }

            if (IsSuccess(statusCode))
            {
                return true;
            }

            var text = await response.Content.ReadAsStringAsync();
            throw new ApiCallException(statusCode, BuildExceptionMessage(statusCode, text, url, token));
        }

        public bool IsSuccess(HttpStatusCode statusCode)
        {
            // Example: with _AnySuccessStatusCode set, 204 passes the range check, while 304
            // counts as success only if added through AcceptSuccess.
            var iStatusCode = (int)statusCode;
            if (_AnySuccessStatusCode)
            {
                //All 200's codes are success
                if (iStatusCode >= 200 && iStatusCode <= 299)
                {
                    return true;
                }
            }
            if (_StatusCodesSuccess.Contains(statusCode))
            {
                return true;
            }
            return false;
        }

        public bool IsReturnsNull(HttpStatusCode statusCode)
        {
            if (_StatusCodesReturnsNull.Contains(statusCode))
            {
                return true;
            }
            return false;
        }

        public bool IsThrowResultException(HttpStatusCode statusCode)
        {
            if (_StatusCodesResultException.ContainsKey(statusCode))
            {
                return true;
            }
            return false;
        }

        private bool HasHandler(HttpStatusCode statusCode)
        {
            return _StatusCodesHandlerAsync.ContainsKey(statusCode) || _StatusCodesHandler.ContainsKey(statusCode);
        }

        public async Task ThrowResultException(HttpResponseMessage response, HttpStatusCode statusCode)
        {
            // The indexer throws KeyNotFoundException for an unregistered code, so callers check
            // IsThrowResultException first.
            var objType = _StatusCodesResultException[statusCode];
            object obj = null;
            var returnText = await response.Content.ReadAsStringAsync();
            // An empty body leaves obj null, so the exception carries no result object.
            if (!string.IsNullOrEmpty(returnText))
            {
                obj = JsonConvert.DeserializeObject(returnText, objType);
            }

            var apiCallResultExceptionType = typeof(ApiCallResultException<>);
            var genericType = new[] { objType };
            // The registered type is known only as a Type value, so the generic exception type is
            // closed at run time and built from the status code and the result.
            throw (Exception)Activator.CreateInstance(apiCallResultExceptionType.MakeGenericType(genericType), statusCode, obj);
        }

        public async Task ExecuteHandler(HttpStatusCode statusCode, IHttpCallHandlerArgs args)
        {
            // Both lookups are independent: a code with both kinds of handler runs the async one
            // and then the sync one on the same args.
            if (_StatusCodesHandlerAsync.TryGetValue(statusCode, out var handlerAsync))
            {
                await handlerAsync(args);
            }
            if (_StatusCodesHandler.TryGetValue(statusCode, out var handler))
            {
                handler(args);
            }
        }

        public void ExecuteHttpCallLog(Func<IHttpCallLogEvent> factoryFunc)
        {
            // With no callbacks registered, the factory is never called, so building the event
            // costs nothing; otherwise one event instance goes to each callback in registration
            // order.
            if (!_HttpCallLogCallbacks.Any())
            {
                return;
            }

            var logEvent = factoryFunc();
            foreach (var callback in _HttpCallLogCallbacks)
            {
                callback(logEvent);
            }
        }

        protected virtual string BuildExceptionMessage(HttpStatusCode code, string text, string url, string token)
        {
            // Example: with AcceptSuccess(OK) and a call that has a token, a 500 gives "Unexpected
            // Http status InternalServerError received, expected any (OK), call to" plus the URL,
            // "with auth token", a newline and the body.
            StringBuilder sb = new StringBuilder(string.Format("Unexpected Http status {0} received, ", code));
            if (_AnySuccessStatusCode)
            {
                sb.Append("expected any (200-299), ");
            }
            if (_StatusCodesSuccess.Any())
            {
                sb.Append("expected any (" + string.Join(",", _StatusCodesSuccess.Select(sc => sc.ToString())) + "), ");
            }
            if (_StatusCodesReturnsNull.Any())
            {
                sb.Append("expected return default or null on any (" + string.Join(",", _StatusCodesReturnsNull.Select(sc => sc.ToString())) + "), ");
            }

            // Only the presence of a token is stated, and the token value is left out of the
            // message.
            if (token != null)
            {
                sb.Append("call to " + url + " with auth token");
            }
            else
            {
                sb.Append("call to " + url);
            }
            sb.Append(Environment.NewLine + text);

            return sb.ToString();
        }
    }
}
