// Stand-in for Brimeto.Sdk.UserInterfaces.IFont of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.UserInterfaces
{
    /// <summary>A font as the user interface names it.</summary>
    public interface IFont
    {
        /// <summary>The typeface's name.</summary>
        string Typeface { get; }

        /// <summary>The height of the letters (0 for the height of what is labelled).</summary>
        double Height { get; }
    }
}
