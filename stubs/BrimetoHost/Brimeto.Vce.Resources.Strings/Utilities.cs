// Stand-in for Brimeto.Vce.Resources.Strings.Utilities of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Resources.Strings
{
    /// <summary>The host's shared message texts.</summary>
    public static class Utilities
    {
        public static string Object_SetSite_does_not_support_setSite_of_type_0_for_subsite_type_1_Site_type_must_be_0 => "{0} does not support a site of type {2}; the site must be a {1}.";
    }
}
