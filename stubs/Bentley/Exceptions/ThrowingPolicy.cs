// Stand-in for Bentley.Exceptions.ThrowingPolicy of the exceptions library (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.Exceptions
{
    /// <summary>Returns the exception for the caller to throw.</summary>
    public static class ThrowingPolicy
    {
        public static TException Apply<TException>(TException exception) where TException : Exception
        {
            return exception;
        }
    }
}
