// Stand-in for Brimeto.Vce.Graphics.ICustomColorItem of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Graphics
{
    public interface ICustomColorItem
    {
            string Name { get; }
        Color Color { get; }
}
}
