/*
 * Collects timing, metrics and properties for one request and turns them into a
 * TelemetryRequestDto. Start() records the start time and starts a stopwatch under a reserved
 * name. Start(name)/Stop(name) time sub-steps into metrics named name + ".ms". StopSuccess or
 * StopError ends the request, sets Duration from the reserved stopwatch and turns any stopwatch
 * still running into a ".Busy.ms" metric. Create then copies the state out. Metrics and properties
 * share one lock and the stopwatches use a second, so timing and metric writes don't block each
 * other.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Brimeto.MonSol.ClientLib.DTO;

namespace Brimeto.MonSol.ClientLib.Helpers
{
    public class TelemetryRequestBuilder
    {
        private object _PropertiesLock = new object();
        private const string TelemetryRequest_MetricName = "TelemetryRequestBuilder.Metric";
        private string _OperationName;
        private string _RoleName;
        private string _Version;
        private string _Source;
        private string _Url;
        private bool _IsSuccess;
        private string _ErrorCode;
        private string _TraceMessage;
        /// <summary>
        /// Keyed by name, so setting the same name again replaces the earlier entry and the last
        /// value wins.
        /// </summary>
        private Dictionary<string, MetricDto> _Metrics = new Dictionary<string, MetricDto>();
        private Dictionary<string, PropertyDto> _Properties = new Dictionary<string, PropertyDto>();
        private Dictionary<string, PropertyDto> _GlobalProperties = new Dictionary<string, PropertyDto>();
        private DateTime _StartDateTimeUtc;
        private TimeSpan _Duration;

        private object _StopwatchLock = new object();
        private Dictionary<string, Stopwatch> _Stopwatches = new Dictionary<string, Stopwatch>();

        public TelemetryRequestBuilder(string operationName, string roleName) : this(operationName, roleName, null, null, null)
        {
        }
        public TelemetryRequestBuilder(string operationName, string roleName, string version) : this(operationName, roleName, version, null, null)
        {
        }
        public TelemetryRequestBuilder(string operationName, string roleName, string version, string source) : this(operationName, roleName, version, source, null)
        {
        }
        /// <summary>
        /// A null or empty source falls back to the machine name. operationName and roleName are
        /// required and throw ArgumentException when null or empty.
        /// </summary>
        public TelemetryRequestBuilder(string operationName, string roleName, string version, string source, string url)
        {
            if (String.IsNullOrEmpty(source))
            {
                source = System.Environment.MachineName;
            }

            if (String.IsNullOrEmpty(operationName))
            {
                throw new ArgumentException($"{nameof(operationName)} must not be null or empty!");
            }
            if (String.IsNullOrEmpty(roleName))
            {
                throw new ArgumentException($"{nameof(roleName)} must not be null or empty!");
            }

            _OperationName = operationName;
            _RoleName = roleName;
            _Version = version;
            _Source = source;
            _Url = url;
        }

        /// <summary>
        /// Starts (or restarts) a stopwatch for a given metric name.
        /// Metric is automatically set from the elapsed time on each Stop() call.
        /// </summary>
        /// <param name="name"></param>
        public void Start(string name)
        {
            StopWatchStart(name ?? "");
        }

        /// <summary>
        /// Resets the stopwatch for given metric and sets the metric
        /// To the specified name. Metric value is the elapsed time
        /// </summary>
        /// <param name="name"></param>
        public void Stop(string name)
        {
            long elapsed = StopWatchStopReset(name ?? "");
            // For a null name the stopwatch lookup uses the empty key, while the metric name
            // becomes ".ms" because null concatenates as empty. A name that was never started
            // records 0.
            SetMetric(name + ".ms", elapsed);
        }

        /// <summary>
        /// Starts the telemetry request stopwatch.
        /// Always call this before anything else.
        /// </summary>
        public void Start()
        {
            // The wall-clock start goes into the DTO. Duration comes from the reserved stopwatch,
            // so without this call it ends up 0.
            _StartDateTimeUtc = DateTime.UtcNow;
            StopWatchStart(TelemetryRequest_MetricName);
        }

        /// <summary>
        /// Stops everything and marks the TelemetryRequest
        /// As success=true
        /// </summary>
        public void StopSuccess()
        {
            // A successful request carries error code "OK" and no trace message.
            Stop(isSuccess: true, errorCode: "OK", traceMessage: null);
        }

        /// <summary>
        /// Stops everything and marks the TelemetryRequest
        /// As success=false. It also adds TraceMessage
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="traceMessage">Error message, exception full detail or anything else!</param>
        public void StopError(string errorCode, string traceMessage)
        {
            Stop(isSuccess: false, errorCode: errorCode, traceMessage: traceMessage);
        }

        private void Stop(bool isSuccess, string errorCode, string traceMessage)
        {
            _IsSuccess = isSuccess;
            _ErrorCode = errorCode;
            _TraceMessage = traceMessage;
            // The request stopwatch is stopped and reset before the scan below, so it is never
            // reported as a busy span.
            long elapsed = StopWatchStopReset(TelemetryRequest_MetricName);
            _Duration = TimeSpan.FromMilliseconds(elapsed);

            // Named stopwatches left running are stopped here and recorded as Busy metrics:
            // Start("db") left running for 120 ms yields "db.Busy.ms" = 120.
            var busySpans = StopwatchesRunningStop();
            foreach (var s in busySpans)
            {
                SetMetric(s.Name + ".Busy.ms", s.Elapsed);
            }
        }

        public void SetMetric(string name, double value)
        {
            lock (_PropertiesLock)
            {
                _Metrics[name] = new MetricDto()
                {
                    Name = name,
                    Value = value,
                };
            }
        }

        public void SetProperty(string name, string value)
        {
            lock (_PropertiesLock)
            {
                _Properties[name] = new PropertyDto()
                {
                    Name = name,
                    Value = value
                };
            }
        }

        public void SetGlobalProperty(string name, string value)
        {
            lock (_PropertiesLock)
            {
                _GlobalProperties[name] = new PropertyDto()
                {
                    Name = name,
                    Value = value
                };
            }
        }

        /// <summary>
        /// Empty collections become null rather than empty lists, and entries are sorted by name so
        /// the output order is the same each time. The dictionaries are read here while holding
        /// the lock.
        /// </summary>
        public TelemetryRequestDto Create()
        {
            // Create does not clear any state, so calling it again returns the same data plus
            // anything set since.
            lock (_PropertiesLock)
            return new TelemetryRequestDto()
            {
                OperationName = _OperationName,
                RoleName = _RoleName,
                Version = _Version,
                Source = _Source,

                Url = _Url,
                IsSuccess = _IsSuccess,
                ErrorCode = _ErrorCode,
                TraceMessage = _TraceMessage,
                StartDateTimeUtc = _StartDateTimeUtc,
                Duration = _Duration,

                Metrics = _Metrics.Any() ? _Metrics.Values.OrderBy(s => s.Name).ToList() : null,
                Properties = _Properties.Any() ? _Properties.Values.OrderBy(s => s.Name).ToList() : null,
                GlobalProperties = _GlobalProperties.Any() ? _GlobalProperties.Values.OrderBy(s => s.Name).ToList() : null
            };
        }

        /// <summary>
        /// Name and elapsed milliseconds of a stopwatch that was still running when the request
        /// stopped.
        /// </summary>
        private class StopwatchInfo
        {
            public string Name { get; set; }
            public long Elapsed { get; set; }
        }

        private void StopWatchStart(string name)
        {
            lock (_StopwatchLock)
            {
                // Stopwatches are created lazily and then reused. Start on a running stopwatch is
                // a no-op, so a repeated Start keeps timing from the first call.
                if (!_Stopwatches.ContainsKey(name))
                {
                    _Stopwatches[name] = new Stopwatch();
                }
                _Stopwatches[name].Start();
            }
        }

        private long StopWatchStopReset(string name)
        {
            lock (_StopwatchLock)
            {
                // Stopping a name that was never started yields 0 instead of throwing.
                if (!_Stopwatches.ContainsKey(name))
                {
                    return 0;
                }
                var sw = _Stopwatches[name];
                sw.Stop();
                long elapsed = sw.ElapsedMilliseconds;
                // Resetting after the read makes the next Start for this name time from zero
                // instead of adding to the old total.
                sw.Reset();
                return elapsed;
            }
        }

        private IEnumerable<StopwatchInfo> StopwatchesRunningStop()
        {
            lock (_StopwatchLock)
            {
                // The list is built and returned inside the lock, so the caller iterates a
                // snapshot and never the live dictionary.
                var resultsWithBusyTimes = new List<StopwatchInfo>();
                foreach (var kvp in _Stopwatches)
                {
                    string name = kvp.Key;
                    var sw = kvp.Value;
                    if (sw.IsRunning)
                    {
                        sw.Stop();
                        long elapsed = sw.ElapsedMilliseconds;
                        sw.Reset();

                        resultsWithBusyTimes.Add(new StopwatchInfo()
                        {
                            Name = name,
                            Elapsed = elapsed
                        });
                    }
                }
                return resultsWithBusyTimes;
            }
        }
    }
}
