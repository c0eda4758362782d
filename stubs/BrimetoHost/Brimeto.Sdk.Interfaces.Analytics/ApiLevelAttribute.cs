// Stand-in for Brimeto.Sdk.Interfaces.Analytics.ApiLevelAttribute of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Interfaces.Analytics
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ApiLevelAttribute : Attribute
    {
        public ApiLevelAttribute() { }
        public ApiLevelAttribute(params object[] values) { Values = values; }
        public object[] Values { get; }
    }
}
