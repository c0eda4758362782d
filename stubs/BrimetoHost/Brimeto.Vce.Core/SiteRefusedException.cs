// Stand-in for Brimeto.Vce.Core.SiteRefusedException of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core
{
    public class SiteRefusedException : InvalidOperationException
    {
        public SiteRefusedException(string message) : base(message) { }
    }
}
