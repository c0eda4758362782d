using System;

namespace Brimeto.eCog.API
{
    /// <summary>
    /// Raised when the analysis engine reports an error or is given data it cannot take.
    /// </summary>
    public class ECognitionException : Exception
    {
        public ECognitionException()
        {
        }

        public ECognitionException(string message) : base(message)
        {
        }
    }
}
