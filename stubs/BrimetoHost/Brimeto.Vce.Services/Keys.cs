// Stand-in for Brimeto.Vce.Services.Keys of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Services
{
    public static class Keys
    {
        /// <summary>The option that records whether the user takes part in the product improvement programme.</summary>
        public const string BrimetoParticipationMode = "BrimetoParticipationMode";
    }
}
