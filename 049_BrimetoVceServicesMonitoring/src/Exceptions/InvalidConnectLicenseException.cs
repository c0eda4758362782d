/*
 * Exception carrying no message or data, created only through its parameterless constructor.
 */
using System;

namespace Brimeto.Vce.Services.Monitoring.Exceptions
{
    public class InvalidConnectLicenseException : Exception
    {
        #region Constructors

        public InvalidConnectLicenseException()
        {
        }

        #endregion Constructors
    }
}
