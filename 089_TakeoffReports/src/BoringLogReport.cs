/*
 * Builds a boring log report in an RDLC report viewer: one row per bore hole in the selection, or
 * in the whole world view when nothing is selected, plus a strata subreport for each bore hole.
 * ShowReport has to run before any subreport is processed. It loads the shared material
 * collection, hooks the subreport and hyperlink handlers, and supplies the main data set and
 * parameters. OnSubreportProcessing then walks the takeoff strata surfaces in order and turns the
 * bore hole's elevations into depth, thickness and elevation rows. Clicking a hyperlink with the
 * vce scheme selects the linked entity by serial number and launches the Edit command.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Microsoft.Reporting.WinForms;

using Brimeto.DiskIO;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Project;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.License;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.Controls;

namespace Takeoff.Reports
{
	/// <summary>
	/// A report that can produce Boring log plots in a form that can be printed or converted to paper mills or other report formats
	/// </summary>
	[ReportAttribute]
	[Guid("E2C2EAFD-06C8-427C-AB46-9B2A153B458A")]
	public class BoringLogReport : ReportBase
	{
		/// <summary>
		/// Material collection loaded in ShowReport and read by OnSubreportProcessing to turn
		/// material ids into names, so it is only populated once ShowReport has run.
		/// </summary>
		private ConstructionMaterialCollection materials;

		/// <summary>
		/// Created on the first GetProperties call and reused after that.
		/// </summary>
		private BoringLogReportProperties properties;

		/// <summary>
		/// Constructs a boring log report around the given project
		/// </summary>
		public BoringLogReport(Project project) : base(project)
		{
			// Display name and description come from resources rather than literals.
			base.m_Name = AssemblyContext.GetResourceString("ReportEngine_BoringLogReport_Name", true);
			base.m_Description = AssemblyContext.GetResourceString("ReportEngine_BoringLogReport_Description", true);
		}

		/// <summary>
		/// Access to this report requires a single license feature.
		/// </summary>
		public override Feature[] LicenseCodes
		{
			get
			{
				Feature[] features = new Feature[1];
				features[0] = Feature.VolumeCalculationsExtent;
				return features;
			}
		}

		public override string Key
		{
			get
			{
				return "ReportEngine_BoringLogReport_Key";
			}
		}

		public override ReportFormat SupportedReportFormats
		{
			get
			{
				return (ReportFormat)4;
			}
		}

		/// <summary>
		/// Header and footer flags are passed as strings, because RDLC parameters are strings.
		/// </summary>
		private List<ReportParameter> GetReportParameters()
		{
			List<ReportParameter> reportParameters = new List<ReportParameter>()
			{
				new ReportParameter("ShowProjectInformation", base.ReportHeader.ShowProjectInformation.ToString()),
				new ReportParameter("ShowUserInformation", base.ReportHeader.ShowUserInformation.ToString()),
				new ReportParameter("ShowCompanyInformation", base.ReportHeader.ShowCompanyInformation.ToString()),
				new ReportParameter("ShowDate", base.ReportFooter.ShowCurrentDate.ToString()),
				new ReportParameter("ShowProjectName", base.ReportFooter.ShowProjectName.ToString()),
				new ReportParameter("ShowApplicationName", base.ReportFooter.ShowApplicationName.ToString())
			};
			// Only a display type value of 4 selects meters; any other value falls back to
			// international feet for the suffix.
			LinearType displayType = (int)base.Project.Units.Linear.DisplayType == 4 ? LinearType.Meter : LinearType.InternationalFoot;
			string linearSuffix = UnitsHelper.GetLinearSuffix(base.Project, displayType);
			reportParameters.Add(new ReportParameter("LinearSuffix", linearSuffix.ToString()));
			reportParameters.Add(new ReportParameter("ProjectGuid", base.Project.Guid.ToString()));
			return reportParameters;
		}

		/// <summary>
		/// Handles only links with the vce scheme whose path parses as an unsigned serial number;
		/// any other link returns early and the viewer treats it normally.
		/// </summary>
		private void OnHyperlink(object sender, HyperlinkEventArgs e)
		{
			uint serialNumber;
			Uri uri = new Uri(e.Hyperlink);
			if (uri.Scheme.ToLower() != "vce")
			{
				return;
			}
			try
			{
				serialNumber = uint.Parse(uri.AbsolutePath);
			}
			catch
			{
				return;
			}
			// Cancelling stops the viewer from following the link itself. Clearing the selection
			// before adding leaves exactly one selected entity for the Edit command.
			e.Cancel = true;
			GlobalSelection.Items(base.Project).Clear();
			GlobalSelection.Items(base.Project).Add(serialNumber);
			InputSettings.LaunchHelperCommand("Edit", null);
		}

		/// <summary>
		/// Produces the strata rows for the bore hole named by the subreport's SerialNumber
		/// parameter; if that parameter is missing or the entity is not found, an empty list is
		/// still supplied.
		/// </summary>
		private void OnSubreportProcessing(object sender, SubreportProcessingEventArgs e)
		{
			BoreHole boreHole;
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(base.Project);
			WorldView memberContainer = (WorldView)base.Project.GetMemberContainer(MandatoryContainers.WorldView);
			List<BoringLogStrataData> boringLogStrataData = new List<BoringLogStrataData>();
			ReportParameterInfo serialNumberParameter = e.Parameters["SerialNumber"];
			if (serialNumberParameter != null && serialNumberParameter.Values.Count > 0)
			{
				uint serialNumber = uint.Parse(serialNumberParameter.Values[0]);
				ISnapIn entity = memberContainer[serialNumber];
				if (entity != null)
				{
					boreHole = entity as BoreHole;
					double z = boreHole.Position.Z;
					// Running depth below the collar, carried from one strata surface to the next.
					double previousDepth = 0;
					BoringLogStrataData previousStrata = null;
					if (boreHole != null)
					{
						// Pairs the bore hole's Elevations with the strata surfaces by position.
						// Once the surfaces outnumber the elevations, each later row repeats the
						// previous depth, with a thickness of zero.
						int elevationIndex = 0;
						TakeoffSettings.StrataSurfaceInfo[] strataSurfaces = takeoffSettings.StrataSurfaces;
						for (int i = 0; i < strataSurfaces.Length; i++)
						{
							TakeoffSettings.StrataSurfaceInfo strataSurfaceInfo = strataSurfaces[i];
							DepthSurface depthSurface = (DepthSurface)memberContainer[strataSurfaceInfo.Surface];
							// Before the first strata surface, a top row is added for that
							// surface's reference surface at depth 0 and at the collar elevation,
							// using the default cut material.
							if (elevationIndex == 0)
							{
								IModel3D referenceSurface = (IModel3D)memberContainer[depthSurface.ReferenceSurfaceSerialNumber];
								BoringLogStrataData topStrata = new BoringLogStrataData();
								topStrata.Name = referenceSurface.Name;
								topStrata.Depth = 0;
								topStrata.Thickness = 0;
								topStrata.Elevation = z;
								if (takeoffSettings.DefaultMaterialCut != 0)
								{
									topStrata.Material = (materials[takeoffSettings.DefaultMaterialCut] as MaterialBase).Name;
								}
								else
								{
									topStrata.Material = "";
								}
								boringLogStrataData.Add(topStrata);
								previousStrata = topStrata;
							}
							BoringLogStrataData strata = new BoringLogStrataData();
							strata.Name = ((Model3D)depthSurface).Name;
							double thickness = 0;
							double depth = previousDepth;
							if (elevationIndex < boreHole.Elevations.Length)
							{
								BoreHole.DepthSurfaceElevations depthSurfaceElevation = boreHole.Elevations[elevationIndex];
								elevationIndex++;
								// Depth type 0 reads the value as an absolute depth, and anything
								// else reads it as a layer thickness. For example, with a previous
								// depth of 2 and a value of 5, type 0 gives depth 5 and thickness
								// 3, while any other type gives thickness 5 and depth 7.
								if (depthSurfaceElevation.DepthType == 0)
								{
									depth = depthSurfaceElevation.Elevation;
									thickness = depth - previousDepth;
								}
								else
								{
									thickness = depthSurfaceElevation.Elevation;
									depth = previousDepth + thickness;
								}
							}
							strata.Depth = depth;
							// A row's thickness is only known once the next surface is processed,
							// so it starts at 0 and is set later through previousStrata; the last
							// row keeps 0.
							strata.Thickness = 0;
							// Elevation is measured down from the collar; with a collar at 100 and
							// a depth of 5, the row sits at 95.
							strata.Elevation = z - depth;
							// A material id of 0 means no material, which gives an empty name.
							if (strataSurfaceInfo.Material != 0)
							{
								strata.Material = (materials[strataSurfaceInfo.Material] as MaterialBase).Name;
							}
							else
							{
								strata.Material = "";
							}
							// The interval just computed belongs to the row above, so it is
							// written onto the previous row.
							previousStrata.Thickness = thickness;
							previousDepth = depth;
							previousStrata = strata;
							boringLogStrataData.Add(strata);
						}
					}
				}
			}
			// The data source name has to match the data set the subreport definition expects.
			e.DataSources.Add(new ReportDataSource("DataSetStratas", boringLogStrataData));
		}

		public override PGObjectCollection GetProperties()
		{
			if (this.properties == null)
			{
				this.properties = new BoringLogReportProperties(this);
			}
			return this.properties;
		}

		/// <summary>
		/// Report property set without the automatic display options and report selection groups.
		/// </summary>
		private class BoringLogReportProperties : ReportProperties
		{
			public BoringLogReportProperties(ReportBase report) : base(report)
			{
				base.Remove(base.m_PGOAutomaticDisplayOptions);
				base.Remove(base.m_PGOReportSelection);
			}

			private void OnValueChanged(object sender)
			{
				base.SetDirty();
			}

			/// <summary>
			/// Saving adds nothing beyond the base behaviour.
			/// </summary>
			protected override bool Save()
			{
				return base.Save();
			}
		}

		/// <summary>
		/// Initializes settings on the given report definition if needed
		/// </summary>
		public override void InitializeSettings(IReportDefinition definition)
		{
			base.InitializeSettings(definition);

			// Menu placement is read from stored options and defaults to true when unset.
			base.ReportDefinition.PlaceOnMenu = OptionsManager.GetBool(base.ReportDefinition.FindQualifyKey("PlaceOnMenu"), true);
		}

		/// <summary>
		/// Determines if the report is available.
		/// </summary>
		public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
		{
			return base.IsAvailable(promptUser, filter);
		}

		/// <summary>
		/// Determines whether the report is up-to-date.
		/// </summary>
		public bool IsUpToDate()
		{
			// Returns true unconditionally, so the report is never considered stale.
			return true;
		}

		/// <summary>
		/// Called by the framework when it is reqeusting that the report produce output for the given context to the given stream.
		/// </summary>
		/// <param name="stream">The stream that the report should write.</param>
		/// <param name="context">The context for which to produce the output.</param>
		public override void Write(IReportStream stream, IReportRenderingContext context)
		{
			

		}

		/// <summary>
		/// Called when rendering of the report begins.
		/// </summary>
		/// <param name="e"><see cref="ReportRenderingBeginArgs"/> instance containing the event data.</param>
		public override void ReportRenderingBegin(ReportRenderingBeginArgs e)
		{
			base.ReportRenderingBegin(e);
		}

		/// <summary>
		/// Displays the report for the given context.
		/// </summary>
		/// <param name="context">The context.</param>
		public override void ShowReport(IReportRenderingContext context)
		{
			// Only RDLC viewer contexts are handled; any other context produces nothing.
			if (!(context is RdlcReportRenderingContext))
			{
				return;
			}
			((RdlcReportRenderingContext)context).ReportViewer.DocumentMapCollapsed = true;
			((RdlcReportRenderingContext)context).ReportViewer.LocalReport.EnableHyperlinks = true;
			((RdlcReportRenderingContext)context).ReportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(this.OnSubreportProcessing);
			((RdlcReportRenderingContext)context).ReportViewer.Hyperlink += new HyperlinkEventHandler(this.OnHyperlink);
			// Main data set: one summary entry per bore hole, holding its serial number, name,
			// collar elevation and plan position.
			List<BoringLogData> boringLogDatas = new List<BoringLogData>();
			TakeoffSettings.ProvideObject(base.Project);
			// Materials have to be loaded here, before the viewer asks for subreports that resolve
			// material names.
			materials = TakeoffSettings.ProvideConstructionMaterialCollection(base.Project);
			ICollectionOfEntities selections = null;
			// A null or empty selection falls back to every member of the world view.
			if (context.Selections == null || context.Selections.Count <= 0)
			{
				selections = base.Project.GetMemberContainer(MandatoryContainers.WorldView);
			}
			else
			{
				selections = context.Selections;
			}
			foreach (ISnapIn current in selections)
			{
				// Entities that are not bore holes are skipped.
				if (!(current is BoreHole))
				{
					continue;
				}
				BoreHole boreHole = current as BoreHole;
				BoringLogData boringLogDatum = new BoringLogData();
				boringLogDatum.SerialNumber = boreHole.SerialNumber;
				boringLogDatum.Name = boreHole.Name;
				boringLogDatum.SurfaceElevation = boreHole.Position.Z;
				boringLogDatum.Easting = boreHole.Position.X;
				boringLogDatum.Northing = boreHole.Position.Y;
				boringLogDatas.Add(boringLogDatum);
			}
			// Ordering comes from BoringLogData's own comparison.
			boringLogDatas.Sort();
			// Parameters are set on the local report before its data source is added.
			List<ReportParameter> parameters = this.GetReportParameters();
			((RdlcReportRenderingContext)context).ReportViewer.LocalReport.SetParameters(parameters);
			((RdlcReportRenderingContext)context).ReportViewer.LocalReport.DataSources.Add(new ReportDataSource("DataSetBoringLog", boringLogDatas));
		}
	}
}
