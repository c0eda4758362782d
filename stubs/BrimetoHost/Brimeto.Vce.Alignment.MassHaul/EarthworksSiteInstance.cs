// Stand-in for Brimeto.Vce.Alignment.MassHaul.EarthworksSiteInstance of the host application's SDK: a site of a mass-haul plan.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Alignment.MassHaul
{
    public class EarthworksSiteInstance : EntityBase
    {
        public EarthworksSiteInstance(uint serialNumber) : base(serialNumber) { }

        /// <summary>The name of the mass-haul plan the site belongs to.</summary>
        public string MassHaulName { get; set; }
    }
}
