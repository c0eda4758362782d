// Stand-in for Bentley.Exceptions.ExceptionPolicyConfiguration of the exceptions library (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.Exceptions
{
    /// <summary>Switches exception reporting off for a scope; Dispose restores it.</summary>
    public static class ExceptionPolicyConfiguration
    {
        [ThreadStatic] static bool s_ignore;

        public static IDisposable IgnoreExceptions(bool ignore)
        {
            return new Scope(ignore);
        }

        sealed class Scope : IDisposable
        {
            readonly bool _previous;
            public Scope(bool ignore) { _previous = s_ignore; s_ignore = ignore; }
            public void Dispose() { s_ignore = _previous; }
        }
    }
}
