/*
 * Extends VolumeBase with a list of strata, each a cut volume tied to its material.
 */
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.Units;
using System.Collections.Generic;

namespace Takeoff.Reports
{
    /// <summary>
    /// Contains volume quantity data.
    /// </summary>
    public class VolumeData : VolumeBase
    {
        private List<Strata> _strata;
        /// <summary>
        /// Only this assembly can construct instances; the list starts empty.
        /// </summary>
        internal VolumeData()
        {
            _strata = new List<Strata>();
        }
        /// <summary>
        /// Returns the live list itself, so callers add strata directly to it.
        /// </summary>
        public List<Strata> Strata { get { return _strata; } }
    }
}
