// Stand-in for Brimeto.Vce.Services.BrimetoConnect.IBrimetoConnectService of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Services.Construction.BrimetoConnect.JsonClasses;

namespace Brimeto.Vce.Services.BrimetoConnect
{
    public interface IBrimetoConnectService
    {
        /// <summary>The connected projects the signed-in user can open.</summary>
        IEnumerable<ProjectInfo> GetProjectsInfo(IProgressBarControl progressBar);
        /// <summary>The user's licences for connected projects.</summary>
        IEnumerable<LicenseInfo> GetLicenses(IProgressBarControl progressBar);
        /// <summary>Creates a connected project under the licence.</summary>
        ProjectInfo CreateProject(string name, string licenseId, IProgressBarControl progressBar);
    }
}
