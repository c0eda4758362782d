using System;
using System.Collections.Generic;
using System.Net.Http;

namespace Brimeto.ExternalService.API.Client
{
    /// <summary>
    /// Thrown when the service answers other than expected; <c>detail</c> is the <see cref="ProblemDetails"/>
    /// the service sent or the exception behind the error.
    /// </summary>
    public class ValidationError : Exception
    {
        public ValidationError(string message, HttpResponseMessage response, string responseText,
            IReadOnlyDictionary<string, IEnumerable<string>> headers, object detail)
            : base(message, detail as Exception)
        {
        }
    }
}
