// Stand-in for the maker's coordinate-system library (Brimeto.Core.SCCalc): the outcome of a calibration: converged when it was solved, the site, and whether every pair lies within the residual limit.
using Brimeto.Core.CSD;

namespace Brimeto.Core.SCCalc
{
    public class CalibrationResult : IResult
    {
        private readonly bool converged;
        private readonly ISiteRecord site;

        public CalibrationResult(bool converged, bool withinResidual, ISiteRecord site)
        {
            this.converged = converged;
            WithinResidual = withinResidual;
            this.site = site;
        }

        public bool WithinResidual { get; private set; }

        public bool Converged() { return converged; }

        public ISiteRecord GetSiteRecord() { return site; }
    }
}
