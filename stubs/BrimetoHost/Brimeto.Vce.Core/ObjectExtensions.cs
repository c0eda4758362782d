// Stand-in for Brimeto.Vce.Core.ObjectExtensions of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core
{
    public static class ObjectExtensions
    {
        /// <summary>The object as the given type.</summary>
        public static T As<T>(this object obj) where T : class => (T)obj;
    }
}
