// Stand-in for the host's connected-projects (sign-in and licence) service behind Brimeto.Vce.Services.BrimetoConnect.IBrimetoConnectService:
// a plain version that lists the projects it is given and holds no licence, so creating a connected project is refused.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Services.Construction.BrimetoConnect.JsonClasses;

namespace Brimeto.Vce.Services.BrimetoConnect
{
    /// <summary>The connected projects of a signed-in user, without licences.</summary>
    public class BrimetoConnectService : IBrimetoConnectService
    {
        /// <summary>The projects the user can open (ids as the monitoring service knows them).</summary>
        public List<ProjectInfo> Projects { get; } = new List<ProjectInfo>();

        public IEnumerable<ProjectInfo> GetProjectsInfo(IProgressBarControl progressBar) => Projects.ToList();

        /// <summary>Not licensed: no licence for connected projects.</summary>
        public IEnumerable<LicenseInfo> GetLicenses(IProgressBarControl progressBar) => Enumerable.Empty<LicenseInfo>();

        public ProjectInfo CreateProject(string name, string licenseId, IProgressBarControl progressBar) =>
            throw new InvalidOperationException("Not licensed: no licence for connected projects.");
    }
}
