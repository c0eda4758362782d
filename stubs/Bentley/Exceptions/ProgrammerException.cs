// Stand-in for Bentley.Exceptions.ProgrammerException of the exceptions library (not available here): written from what the Bentley parts call.
using System;
using System.Globalization;

namespace Bentley.Exceptions
{
    public class ProgrammerException : Exception
    {
        public ProgrammerException() { }
        public ProgrammerException(string message) : base(message) { }
        public ProgrammerException(string format, params object[] args) : base(string.Format(CultureInfo.CurrentCulture, format, args)) { }
    }
}
