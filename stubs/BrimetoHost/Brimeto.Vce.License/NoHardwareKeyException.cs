// Stand-in for Brimeto.Vce.License.NoHardwareKeyException of the host application's SDK: no licence key allows what was asked.
using System;

namespace Brimeto.Vce.License
{
    public class NoHardwareKeyException : Exception
    {
        public NoHardwareKeyException() : base("No licence key allows this.") { }

        public NoHardwareKeyException(string message) : base(message) { }
    }
}
