// Stand-in for the Delphi for .NET runtime (Borland.Vcl, SysUtils unit): Exception.CreateFmt, making an exception of the given class with a formatted message.
using System;

namespace Borland.Vcl
{
    public static class ExceptionHelper
    {
        public static Exception CreateFmt(Type exceptionClass, string format, object[] args)
        {
            return (Exception)Activator.CreateInstance(exceptionClass, Units.SysUtils.Format(format, args));
        }
    }
}
