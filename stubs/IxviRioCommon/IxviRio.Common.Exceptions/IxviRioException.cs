// Stands in for the IxviRio common library's exceptions namespace, which the parts import; they throw none of its
// types, so it holds only the library's base exception.
using System;

namespace IxviRio.Common.Exceptions
{
    public class IxviRioException : Exception
    {
        public IxviRioException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }
}
