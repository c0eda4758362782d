// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Registry unit): raised when a registry value cannot be read or written.
using System;

namespace Borland.Vcl
{
    public class ERegistryException : Exception
    {
        public ERegistryException(string message) : base(message) { }
    }
}
