// Stand-in for Bentley.ECObjects.ECObjectsException.Validation of the EC object library (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.ECObjects.ECObjectsException
{
    public class Validation : ECObjectsExceptionBase
    {
        public Validation(string message) : base(message) { }
        public Validation(string message, Exception inner) : base(message, inner) { }
    }
}
