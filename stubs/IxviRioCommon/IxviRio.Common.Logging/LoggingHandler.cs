// Stands in for the IxviRio common library: a pipeline step that logs each request and the status it got.
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace IxviRio.Common.Logging
{
    public class LoggingHandler : DelegatingHandler
    {
        private readonly ILogger _logger;

        public LoggingHandler(ILogger logger)
        {
            _logger = logger;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            _logger?.Log($"{request.Method} {request.RequestUri}");
            var response = await base.SendAsync(request, cancellationToken);
            _logger?.Log($"{request.Method} {request.RequestUri} -> {(int)response.StatusCode}");
            return response;
        }
    }
}
