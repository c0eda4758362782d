// Stand-in for Brimeto.Vce.Data.MobileMapping.Exceptions.MobileMappingArgumentException of the host application's SDK: a
// mobile-mapping operation was given an argument it can't use.
using System;

namespace Brimeto.Vce.Data.MobileMapping.Exceptions
{
    public class MobileMappingArgumentException : ArgumentException
    {
        public MobileMappingArgumentException(string message)
            : base(message)
        {
        }
    }
}
