// Stand-in for Brimeto.Vce.Data.MobileMapping.Exceptions.MobileMappingException of the host application's SDK: an error of the
// mobile-mapping model.
using System;

namespace Brimeto.Vce.Data.MobileMapping.Exceptions
{
    public class MobileMappingException : Exception
    {
        public MobileMappingException(string message) : base(message) { }
    }
}
