/*
 * Wraps one HTTP response together with the call's URL and token so that a status-code handler can
 * inspect it and choose an outcome. HttpCallOptions.ValidateResponseAsync builds it, runs the
 * handlers registered for the status code, then reads back the Action they set.
 */
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.IO;
using System;

using Brimeto.MonSol.HttpApiClient.Exceptions;

namespace Brimeto.MonSol.HttpApiClient
{
    internal class HttpCallHandlerArgs : IHttpCallHandlerArgs
    {
        /// <summary>
        /// Leaves the response unset, so StatusCode and every read or getter method need the
        /// three-argument constructor.
        /// </summary>
        public HttpCallHandlerArgs()
        {

        }

        public HttpCallHandlerArgs(HttpResponseMessage responseMessage, string url, string token)
        {
            _ResponseMessage = responseMessage;
            Url = url;
            Token = token;
        }

        private HttpResponseMessage _ResponseMessage { get; set; }
        public string Url { get; set; }
        public string Token { get; set; }

        /// <summary>
        /// Set by a handler; ValidateResponseAsync turns ThrowApiCallException, ReturnNull and
        /// ReturnObject into a throw, false and true.
        /// </summary>
        public HandlerAction Action { get; set; }

        public HttpStatusCode StatusCode => _ResponseMessage.StatusCode;

        public async Task<byte[]> ReadAsByteArrayAsync()
        {
            return await _ResponseMessage.Content.ReadAsByteArrayAsync();
        }

        public async Task<Stream> ReadAsStreamAsync()
        {
            return await _ResponseMessage.Content.ReadAsStreamAsync();
        }

        public async Task<string> ReadAsStringAsync()
        {
            return await _ResponseMessage.Content.ReadAsStringAsync();
        }

        public async Task<T> ReadAsObject<T>()
        {
            var returnText = await ReadAsStringAsync();
            // A null or empty body gives default(T), for example null for a class or 0 for int.
            if (string.IsNullOrEmpty(returnText))
            {
                return default(T);
            }

            return JsonConvert.DeserializeObject<T>(returnText);
        }

        public string GetReasonPhrase()
        {
            return _ResponseMessage.ReasonPhrase;
        }

        public HttpStatusCode GetHttpStatusCode()
        {
            return _ResponseMessage.StatusCode;
        }

        public async Task ThrowResultException<T>()
        {
            var returnText = await ReadAsStringAsync();
            // This has no empty-body check, and the method completes only by throwing
            // ApiCallResultException<T> carrying the status code and the deserialized value.
            var oResult = JsonConvert.DeserializeObject<T>(returnText);
            throw new ApiCallResultException<T>(StatusCode, oResult);
        }
    }
}
