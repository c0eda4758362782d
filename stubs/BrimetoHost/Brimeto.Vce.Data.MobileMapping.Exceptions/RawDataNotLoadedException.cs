// Stand-in for Brimeto.Vce.Data.MobileMapping.Exceptions.RawDataNotLoadedException of the host application's SDK: a run's
// raw data is asked for before it was loaded.
using System;

namespace Brimeto.Vce.Data.MobileMapping.Exceptions
{
    public class RawDataNotLoadedException : InvalidOperationException
    {
        public RawDataNotLoadedException(string message)
            : base(message)
        {
        }
    }
}
