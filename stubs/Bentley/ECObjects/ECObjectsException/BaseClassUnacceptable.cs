// Stand-in for Bentley.ECObjects.ECObjectsException.BaseClassUnacceptable of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.ECObjectsException
{
    public class BaseClassUnacceptable : ECObjectsExceptionBase
    {
        public BaseClassUnacceptable(string message) : base(message) { }
    }
}
