// Stand-in for Brimeto.Vce.Data.MobileMapping.NoiseFilter of the host application's SDK: a set of noise filters (amplitude, reflectance, deviation, range, ...), one of each kind.
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class NoiseFilter
    {
        private readonly List<object> filters;

        public NoiseFilter(params object[] filters)
        {
            this.filters = new List<object>(filters);
        }

        /// <summary>The filter of that kind (null when the set has none).</summary>
        public T GetFilter<T>() where T : class => filters.OfType<T>().FirstOrDefault();
    }
}
