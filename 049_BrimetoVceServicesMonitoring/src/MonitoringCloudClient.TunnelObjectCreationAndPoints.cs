/*
 * Wraps calls to the monitoring cloud API for one project. Every public method first awaits
 * FlushPendingAsync, then forwards to monitoringClient with a token fetched from the authenticator
 * for that call. The tunnel and tunnel station methods follow a get-or-create pattern. They try to
 * create the object first. On an HTTP 409 Conflict they list the project's existing objects and
 * pick the single match. Any other API error is rethrown unchanged. The chart URL, point and last
 * methods pass straight through to the client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.MonSol.ClientLib;
using Brimeto.MonSol.ClientLib.Contracts;
using Brimeto.MonSol.ClientLib.DTO;
using Brimeto.MonSol.HttpApiClient;
using Brimeto.MonSol.HttpApiClient.Exceptions;
using Brimeto.Vce.Services.Monitoring.DTO;
using Brimeto.Vce.Services.Monitoring.Interfaces;

namespace Brimeto.Vce.Services.Monitoring
{
	public partial class MonitoringCloudClient : IMonitoringCloudClient
	{
		/// <summary>
		/// A Conflict from create is taken to mean the tunnel already exists, so it is found by
		/// exact name among the project's tunnel objects.
		/// </summary>
		public async Task<ReadTunnelObjectDto> GetOrCreateTunnelMonitoringObject(string name, string brimetoConnectProjectId, CancellationToken cancellationToken, IProgressEvents progressEvents)
		{
			await this.FlushPendingAsync();
			ReadTunnelObjectDto tunnelObject = null;
			try
			{
				tunnelObject = await this.monitoringClient.CreateTunnelMonitoringObject(name, brimetoConnectProjectId, this.authenticator.GetToken(), cancellationToken, progressEvents);
			}
			catch (ApiCallException ex)
			{
				if (ex.StatusCode == HttpStatusCode.Conflict)
				{
					// The fallback lookup passes null progress events, so only the create attempt
					// reports progress.
					IEnumerable<ReadTunnelObjectDto> tunnelMonitoringObjects = await this.monitoringClient.GetTunnelMonitoringObjects(brimetoConnectProjectId, this.authenticator.GetToken(), cancellationToken, null);
					// Single throws InvalidOperationException if no tunnel, or more than one, has
					// this name.
					tunnelObject = tunnelMonitoringObjects.Single((ReadTunnelObjectDto tunnelObjectDto) => tunnelObjectDto.Name == name);
				}
				else
				{
					throw;
				}
			}
			return tunnelObject;
		}

		/// <summary>
		/// The station is matched by exact double equality on position, not by parent. For example,
		/// 12.5 finds only a station stored as exactly 12.5, among all stations in the project.
		/// </summary>
		public async Task<ReadTunnelStationObjectDto> GetOrCreateTunnelStationMonitoringObject(double position, long parentTunnelMonitoringObjectCloudId, string brimetoConnectProjectId, CancellationToken cancellationToken, IProgressEvents progressEvents)
		{
			await this.FlushPendingAsync();
			ReadTunnelStationObjectDto tunnelStationObject = null;
			try
			{
				tunnelStationObject = await this.monitoringClient.CreateTunnelStationMonitoringObject(position, parentTunnelMonitoringObjectCloudId, brimetoConnectProjectId, this.authenticator.GetToken(), cancellationToken, progressEvents);
			}
			catch (ApiCallException ex)
			{
				if (ex.StatusCode == HttpStatusCode.Conflict)
				{
					IEnumerable<ReadTunnelStationObjectDto> stations = await this.monitoringClient.GetTunnelStationMonitoringObjects(brimetoConnectProjectId, this.authenticator.GetToken(), cancellationToken, null);
					IEnumerable<ReadMonitoringObjectLinkDto> tunnelStations = await this.monitoringClient.GetMonitoringObjectChildren(parentTunnelMonitoringObjectCloudId, brimetoConnectProjectId, this.authenticator.GetToken(), cancellationToken, null);
					// Single throws if zero or several stations share the position.
					tunnelStationObject = stations.Single((ReadTunnelStationObjectDto tunnelStationObjectDto) => tunnelStationObjectDto.Position == position);
				}
				else
				{
					throw;
				}
			}
			return tunnelStationObject;
		}

		public async Task<string> GetChartWebUrlAsync(string pointId, string culture, string timezoneName, string linearUnit, int decimalPrecission, string brimetoConnectProjectId, CancellationToken cancellationToken, IProgressEvents progressEvents)
		{
			await this.FlushPendingAsync();
			// The int precision is narrowed to short for the client call. For example, 3 is passed
			// as 3.
			return await this.monitoringClient.GetPointChartWebUrlAsync(pointId, culture, timezoneName, linearUnit, (short)decimalPrecission, brimetoConnectProjectId, this.authenticator.GetToken(), cancellationToken, progressEvents);
		}

		public async Task<IEnumerable<ReadPointDto>> GetPointsAsync(string brimetoConnectProjectId, CancellationToken cancellationToken, IProgressEvents progressEvents)
		{
			await this.FlushPendingAsync();
			return await this.monitoringClient.GetPointsAsync(brimetoConnectProjectId, this.authenticator.GetToken(), cancellationToken, progressEvents);
		}

		public async Task UploadProjectFile(string brimetoConnectProjectId, CancellationToken cancellationToken, IProgressEvents progressEvents)
		{
			await this.FlushPendingAsync();
			// Any value the awaited client call returns is discarded, so only its completion or
			// exception reaches the caller.
			await this.monitoringClient.GetReportLogoFileAsync(brimetoConnectProjectId, this.authenticator.GetToken(), cancellationToken, progressEvents);
		}
	}
}
