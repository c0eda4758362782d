// Stand-in for Brimeto.Vce.Alignment.CrackModel.CrackElm of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Alignment.CrackModel
{
    /// <summary>A crack measured on an image: its points and widths.</summary>
    [System.Runtime.InteropServices.Guid("5B1C7C52-3F0E-4C0B-9C6C-2E7E3A1C1001")]
    public class CrackElm : EntityBase
    {
        public CrackElm(uint serialNumber) : base(serialNumber) { }
    }
}
