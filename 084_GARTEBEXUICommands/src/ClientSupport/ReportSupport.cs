/*
 * Turns view-model report requests into calls on the host: it builds reports for the assumed
 * project and passes file paths to the operating system.
 */
using System;
using System.Diagnostics;
using GARTEBEX.ViewModel.Interfaces;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.UIManager;
using IClientSupport = Brimeto.Sdk.UI.IClientSupport;

namespace GARTEBEX.UI.Commands.ClientSupport;

public class ReportSupport : IReportSupport
{
	public IReportBase? CreateReport(Guid guid)
	{
		// If client support can't be resolved, the project is null and is still passed on. A
		// non-Project project also becomes null, and a result that isn't IReportBase returns null.
		IClientSupport? clientSupport = ((IManageLifetimeScope)Server.TheServer).ServiceProvider.GetService(typeof(IClientSupport)) as IClientSupport;
		Brimeto.Vce.Interfaces.Client.IProject? project = clientSupport?.InputSettings.AssumedProject;
		
		return ReportManager.CreateReport(guid, project as Project) as IReportBase;
	}

	public void ShellFileOpen(string filePath)
	{
		Process.Start(filePath);
	}
}
