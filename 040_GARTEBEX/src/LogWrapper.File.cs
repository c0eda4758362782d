using System;

namespace GARTEBEX
{
    namespace Imaging
    {
        public partial class LogWrapper
        {
            /// <summary>
            /// Turns the engine's file log on or off and points it at the given file.
            /// </summary>
            public LogWrapper(bool outputToFile, string filePath)
            {
                unsafe { Module1.LoggerFilePath(filePath); }
                OutputToFile = outputToFile;
            }
        }
    }
}
