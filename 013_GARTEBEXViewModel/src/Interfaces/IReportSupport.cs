/*
 * Creates a report from a Guid and opens a file path through the shell.
 */
using System;
namespace GARTEBEX.ViewModel.Interfaces
{
	public interface IReportSupport
	{
		IReportBase CreateReport(Guid guid);
		void ShellFileOpen(string filePath);
	}
}
