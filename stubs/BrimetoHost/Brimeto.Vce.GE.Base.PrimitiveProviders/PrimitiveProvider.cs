// Stand-in for Brimeto.Vce.GE.Base.PrimitiveProviders.PrimitiveProvider of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.GE.Primitives;
using Brimeto.Vce.Interfaces.GE.PrimitiveProviders;

namespace Brimeto.Vce.GE.Base.PrimitiveProviders
{
    public class PrimitiveProvider : IPrimitiveProvider
    {
        private readonly Func<IEnumerable<IPrimitive>> provide;
        public PrimitiveProvider(Func<IEnumerable<IPrimitive>> provide) { this.provide = provide; }
        public IEnumerable<IPrimitive> Provide() => provide();
    }
}
