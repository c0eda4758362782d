/*
 * Holds a position given as chain, horizontal offset and vertical offset, plus a validity flag
 * that callers set to mark a result as usable. The three-value constructor always marks the result
 * valid. The flag-only constructor zeroes all three distances.
 */
using System;
using Brimeto.Solvarix.Storage.Core.Model;

namespace Brimeto.Solvarix.Mathematics.Model
{
    public class ChainOffset
    {
        public double Chain { get; set; }
        public double Offset { get; set; }
        public double VerticalOffset { get; set; }
        public Boolean HasVerticalOffset { get; set; }
        public Boolean IsValid { get; set; }

        public ChainOffset(Boolean valid)
        {
            Chain = 0.0;
            Offset = 0.0;
            VerticalOffset = 0.0;
            IsValid = valid;
        }

        public ChainOffset(double chain, double offset, double voffset)
        {
            Chain = chain;
            Offset = offset;
            VerticalOffset = voffset;
            IsValid = true;
        }

        /// <summary>
        /// Overwrites chain, offset, vertical offset and validity with the values from coff.
        /// HasVerticalOffset is left as it was on this instance.
        /// </summary>
        public void CopyFrom(ChainOffset coff)
        {
            Chain = coff.Chain;
            Offset = coff.Offset;
            VerticalOffset = coff.VerticalOffset;
            IsValid = coff.IsValid;
        }
    }

}
