// Stand-in for Brimeto.Vce.Services.BrimetoParticipation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Services
{
    public enum BrimetoParticipation
    {
        OptIn,
        OptOut
    }
}
