// Stand-in for Brimeto.Geodetic.Reductions.MeanProjectHeightNeededException of the host application's SDK: a reduction needs the project's mean height.
using System;

namespace Brimeto.Geodetic.Reductions
{
    public class MeanProjectHeightNeededException : Exception
    {
        public MeanProjectHeightNeededException(string message) : base(message) { }
    }
}
