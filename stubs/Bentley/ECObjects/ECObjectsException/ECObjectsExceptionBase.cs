// Stand-in for Bentley.ECObjects.ECObjectsException.ECObjectsExceptionBase of the EC object library (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.ECObjects.ECObjectsException
{
    /// <summary>Base of the library's exceptions.</summary>
    public class ECObjectsExceptionBase : Exception
    {
        public ECObjectsExceptionBase(string message) : base(message) { }
        public ECObjectsExceptionBase(string message, Exception inner) : base(message, inner) { }
    }
}
