/*
 * Reports the version of the assembly that contains MonitoringClient, read from that assembly's
 * name metadata.
 */
using System;
using System.Reflection;
using Brimeto.MonSol.ClientLib.Contracts;

namespace Brimeto.MonSol.ClientLib.Implementation
{
	class AssemblyProvider : IAssemblyProvider
	{
		public Version GetClientLibVersion()
		{
			return typeof(MonitoringClient).Assembly.GetName().Version;
		}
	}
}
