// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): the exception raised for a failed native engine call.
using System;

namespace Brimeto.Sde
{
    public class SdeException : Exception
    {
        public SdeException(SdeResult result)
            : base("The scan data engine call failed with result " + result + " (" + (long)result + ").")
        {
            Result = result;
        }

        public SdeResult Result { get; }

        public static SdeException Get(SdeResult result) => new SdeException(result);

        public static SdeException Get(long result) => new SdeException((SdeResult)result);
    }
}
