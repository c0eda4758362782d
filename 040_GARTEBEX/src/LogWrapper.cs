/*
 * Holds a native Logger pointer and frees it on disposal. It also exposes console output, file
 * output and log level through Module1 calls. Those calls do not take _nativeObj, so they act on
 * logger settings that are not tied to this instance's pointer. GC.KeepAlive keeps the wrapper
 * reachable until each native call returns.
 */
using System;

using System.Runtime.Remoting;
using System.Security.Policy;
using System.Reflection.Emit;

namespace GARTEBEX
{
    namespace Imaging
    {
        public partial class LogWrapper : IDisposable
        {
            private unsafe GARTEBEX.CDM.Logger* _nativeObj;
            /// <summary>
            /// Set to true once a pointer has been stored through Native; ReleaseNative deletes
            /// only in that state.
            /// </summary>
            private bool _nativeSet = false;

            public unsafe void* Native
            {
                get { return _nativeObj; }
                // An existing pointer is deleted here only while _nativeSet is false. After the
                // first assignment the flag is true, so replacing a pointer stored this way does
                // not delete the old one.
                set 
                {
                    if (_nativeObj != null && _nativeSet == false)
                    {
                        Module1.@delete(_nativeObj, 1ul);
                    }
                    _nativeObj = (GARTEBEX.CDM.Logger*)value;
                    _nativeSet = true;
                }
            }

            public bool OutputToConsole
            {
                get { bool result; unsafe { result = Module1.LoggerOutputToConsole(); } GC.KeepAlive(this); return result; }
                set { unsafe { Module1.LoggerOutputToConsole(value); } GC.KeepAlive(this); }
            }

            public bool OutputToFile
            {
                get { bool result; unsafe { result = Module1.LoggerOutputToFile(); } GC.KeepAlive(this); return result; }
                set { unsafe { Module1.LoggerOutputToFile(value); } GC.KeepAlive(this); }
            }

            public LogLevelW OutputLogLevel
            {
                // The native enum and LogLevelW are cast by numeric value, so both must keep
                // matching member values.
                get { GARTEBEX.CDM.LogLevel result; unsafe { result = Module1.LoggerOutputLogLevel(); } GC.KeepAlive(this); return (LogLevelW)result; }
                set { unsafe { Module1.LoggerOutputLogLevel((GARTEBEX.CDM.LogLevel)value); } GC.KeepAlive(this); }
            }

            #region IDisposable Members
            private unsafe void ReleaseNative()
            {
                // Clearing both fields makes a second call do nothing, so repeated Dispose calls
                // are harmless.
                if (_nativeObj != null && _nativeSet == true)
                {
                    Module1.@delete(_nativeObj, 1ul);
                    _nativeObj = null;
                    _nativeSet = false;
                }
            }

            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    this.ReleaseNative();
                }
                else
                {
                    this.ReleaseNative();
                }
            }

            public void Dispose()
            {
                this.Dispose(true);
                System.GC.SuppressFinalize(this);
                GC.KeepAlive(this);
            }
            #endregion
        }
    }
}
