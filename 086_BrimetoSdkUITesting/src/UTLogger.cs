/*
 * Test logger that writes every entry to the console regardless of level; its factory hands out a
 * fresh instance for each category.
 */
using System;
using Microsoft.Extensions.Logging;
using Brimeto.Sdk.Core;

namespace Brimeto.Sdk.UI.Testing
{
    public class UTLogger : ILogger
    {
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception,
            Func<TState, Exception, string> formatter)
        {
            // DateTime.Now.Millisecond is only the 0–999 millisecond part of the clock, so the
            // prefix repeats every second; a null formatter leaves just the prefix and a space.
            Console.WriteLine(DateTime.Now.Millisecond.ToString() + " " + formatter?.Invoke(state, exception));
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            return true;
        }

        public IDisposable BeginScope<TState>(TState state)
        {
            return System.Reactive.Disposables.Disposable.Empty;

        }
    }

    public class UTLoggerFactory : ILoggerFactory
    {
        public void Dispose()
        {
            throw new NotImplementedException();
        }

        public ILogger CreateLogger(string categoryName)
        {
            return new UTLogger();
        }

        public void AddProvider(ILoggerProvider provider)
        {
            throw new NotImplementedException();
        }
    }
}
