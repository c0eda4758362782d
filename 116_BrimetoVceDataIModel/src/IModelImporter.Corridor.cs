/*
 * Imports one iModel corridor into the project. It reads the corridor's geometry, name and offset
 * tolerance, and tries to reduce the alignment built from that geometry to a single boundary
 * snap-in. It then picks top and bottom surface models from native corridor meshes, linework or
 * both, and creates one corridor per view of the main entity, with a template whose surface
 * instructions target those models. When there is no top model, it can fall back to a surface
 * built from mesh polys or to one instruction per mesh. It reads importSettings and project, and
 * writes to importInformation and importResult.
 */
using System.Collections.Generic;
using System.Linq;
using Bentley.Geometry.Common;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Corridor;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Gem;
using DTMSharpness = Brimeto.Vce.Data.Construction.DTMSharpness;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.IModel;

public partial class IModelImporter : IImporter
{
	private bool ImportCorridor(IModelCorridor iModelCorridor, ISnapIn boundary)
	{
		IGeometry geometry = null;
		// If the property read or the cast fails, geometry stays null; the corridor is still
		// imported, but without a boundary snap-in and with a warning.
		try
		{
			geometry = iModelCorridor.instance["Geometry"].NativeValue as IGeometry;
		}
		catch
		{
		}
		string corridorName = iModelCorridor.instance["Name"].StringValue;
		if (string.IsNullOrWhiteSpace(corridorName))
		{
			corridorName = AssemblyContext.GetResourceString("GenericCorridorImportName", true);
		}
		// A failed read keeps the 5.0 default, and values below 1.0 are raised to 1.0, so 0.2
		// becomes 1.0. NaN passes, because NaN < 1.0 is false; it is replaced by 5.0 where the
		// template spacing is set.
		double offsetTolerance = 5.0;
		try
		{
			offsetTolerance = iModelCorridor.instance["OffsetTolerance"].DoubleValue;
			if (offsetTolerance < 1.0)
			{
				offsetTolerance = 1.0;
			}
		}
		catch
		{
		}
		// Stays null unless exactly one alignment snap-in remains. Messages further down then
		// report serial number 0 instead of a snap-in.
		ISnapIn snapIn = null;
		if (geometry != null)
		{
			IModelAlignment alignment = new IModelAlignment(iModelCorridor.instance);
			ApplyBreaklineSharpness(alignment, geometry, DTMSharpness.Snap);
			// Joining is attempted only for two or more snap-ins. The count is checked again
			// afterwards, because zero snap-ins, or several that were not joined, both lead to the
			// warning.
			if (alignment.SnapIns.Count > 1)
			{
				JoinAlignmentSnapIns(alignment);
			}
			if (alignment.SnapIns.Count == 1)
			{
				snapIn = alignment.SnapIns[0];
			}
			else
			{
				importInformation.AddMessage(LogReportMessageType.Warning, string.Format(AssemblyContext.GetResourceString("IModel_Generic_NotAllSnapInsAssigned", true), corridorName), 0u);
			}
		}
		else
		{
			importInformation.AddMessage(LogReportMessageType.Warning, string.Format(AssemblyContext.GetResourceString("IModel_Generic_CorridorSurfaceNoGeometry", true), corridorName), 0u);
		}
		Model3D nativeTopModel = null;
		Model3D nativeBottomModel = null;
		// First native pass. A corridor surface flagged MORE_THAN_CHORD_OFFSET becomes the top
		// candidate and one flagged WITHIN_CUT_FILL becomes the bottom candidate, so a later
		// matching mesh replaces an earlier one. A mesh flagged for both is imported only once,
		// since import happens only while Model is null.
		if (importSettings.CorridorSurfaceSourceType == IModelCorridorSurface.SurfaceSourceType.Native)
		{
			foreach (IModelMesh mesh in iModelCorridor.CorridorSurfaces)
			{
				if (mesh is IModelCorridorSurface)
				{
					// A missing property or a non-bool value throws. That skips the rest of the
					// checks for this mesh only; the loop goes on with the next one.
					try
					{
						if ((bool)mesh.instance[Resource.MORE_THAN_CHORD_OFFSET].NativeValue)
						{
							if (mesh.Model == null)
							{
								ImportMesh(mesh, ImportMode.Yes);
							}
							// With this setting the mesh is still imported, but it is not used as
							// a candidate.
							if (!importSettings.SkipNativeTopBottomMeshesFlag())
							{
								nativeTopModel = mesh.Model;
							}
						}
						if (!importSettings.BottomSurfaceExcludesTopLinesFlag() && (bool)mesh.instance[Resource.WITHIN_CUT_FILL].NativeValue)
						{
							if (mesh.Model == null)
							{
								ImportMesh(mesh, ImportMode.Yes);
							}
							if (!importSettings.SkipNativeTopBottomMeshesFlag())
							{
								nativeBottomModel = mesh.Model;
							}
						}
					}
					catch
					{
					}
				}
			}
		}
		Model3D topModel = null;
		Model3D bottomModel = null;
		// In native mode the pass results become the working models, and each missing role is
		// logged as an error. Processing continues so that linework or the second pass can still
		// supply it.
		if (importSettings.CorridorSurfaceSourceType == IModelCorridorSurface.SurfaceSourceType.Native)
		{
			topModel = nativeTopModel;
			if (nativeTopModel == null)
			{
				importInformation.AddMessage(LogReportMessageType.Error, string.Format(AssemblyContext.GetResourceString("IModel_Import_CorridorNoTopMesh", true), corridorName), (snapIn != null) ? snapIn.SerialNumber : 0u);
			}
			bottomModel = nativeBottomModel;
			if (nativeBottomModel == null)
			{
				importInformation.AddMessage(LogReportMessageType.Error, string.Format(StringTable.IModel_Import_CorridorNoBottomMesh, corridorName), (snapIn != null) ? snapIn.SerialNumber : 0u);
			}
		}
		if (!importSettings.SkipTopBottomLineworkFlag())
		{
			// Both models are passed by reference, so this call may set or replace either one from
			// the corridor lines.
			CreateCorridorModels(ref topModel, ref bottomModel, corridorName, snapIn, iModelCorridor.CorridorLines);
		}
		// Second pass, used only for roles still empty after the linework step. Unlike the first
		// pass, the bottom check here does not depend on BottomSurfaceExcludesTopLinesFlag.
		foreach (IModelMesh mesh in iModelCorridor.CorridorSurfaces)
		{
			if (!(mesh is IModelCorridorSurface))
			{
				continue;
			}
			try
			{
				if (topModel == null && (bool)mesh.instance[Resource.MORE_THAN_CHORD_OFFSET].NativeValue)
				{
					if (mesh.Model == null)
					{
						ImportMesh(mesh, ImportMode.Yes);
					}
					if (!importSettings.SkipNativeTopBottomMeshesFlag())
					{
						nativeTopModel = mesh.Model;
					}
				}
				if (bottomModel == null && (bool)mesh.instance[Resource.WITHIN_CUT_FILL].NativeValue)
				{
					if (mesh.Model == null)
					{
						ImportMesh(mesh, ImportMode.Yes);
					}
					if (!importSettings.SkipNativeTopBottomMeshesFlag())
					{
						nativeBottomModel = mesh.Model;
					}
				}
			}
			catch
			{
			}
		}
		// A native mesh found in either pass wins over a linework model. For example, in native
		// mode a top mesh from the first pass replaces whatever CreateCorridorModels put into
		// topModel.
		if (nativeTopModel != null)
		{
			topModel = nativeTopModel;
		}
		if (nativeBottomModel != null)
		{
			bottomModel = nativeBottomModel;
		}
		// Corridors are created only when the main entity exists and has at least one view. The
		// other two cases only log a warning.
		if (iModelCorridor.MainEntity != null && iModelCorridor.MainEntity.SnapIns.Count > 0)
		{
			IMemberManagement memberContainer = project.GetMemberContainer(MandatoryContainers.Surface);
			if (bottomModel != null)
			{
				bottomModel.AlignmentSerialNumber = iModelCorridor.MainEntity.SnapIns[0].SerialNumber;
				// The reference comparison marks the bottom as alignment based only when it did
				// not come from a native mesh.
				if (importSettings.BottomSurfaceExcludesTopLinesFlag() && bottomModel != nativeBottomModel)
				{
					bottomModel.AlignmentBasedTin = true;
				}
			}
			if (topModel != null)
			{
				// With several views, the top model still binds only to the first one, and the
				// warning records this.
				if (iModelCorridor.MainEntity.SnapIns.Count > 1)
				{
					importInformation.AddMessage(LogReportMessageType.Warning, AssemblyContext.GetResourceString("IModelImporter_CorridorReferenceSurfaceMultiple", true), topModel.SerialNumber);
				}
				topModel.AlignmentSerialNumber = iModelCorridor.MainEntity.SnapIns[0].SerialNumber;
				// One corridor is built per view, and all of them share the same top and bottom
				// models.
				foreach (ISnapIn view in iModelCorridor.MainEntity.SnapIns)
				{
					Corridor.Corridor corridor = (Corridor.Corridor)memberContainer.Add(typeof(Corridor.Corridor));
					corridor.Name = corridorName;
					CorridorSurfaceHelper.CreateCorridorSurface(project, corridor);
					importResult.RelatedObjects.Add(corridor.SerialNumber);
					corridor.HorizontalAlignmentSerialNumber = view.SerialNumber;
					corridor.ReferenceSurfaces.Add(topModel.SerialNumber);
					if (bottomModel != null)
					{
						corridor.ReferenceSurfaces.Add(bottomModel.SerialNumber);
					}
					// Every view must be a ProfileView; the cast throws for any other snap-in
					// type.
					double referenceStation = ((ProfileView)view).HorizontalAlignment.ReferenceStation;
					Template template = corridor.AddTemplate(string.Empty, referenceStation);
					SurfaceInstruction surfaceInstruction = (SurfaceInstruction)TemplateBase.CreateInstruction(template, TemplateBase.AvailableInstructions[typeof(SurfaceInstruction)]);
					surfaceInstruction.TargetSurface = topModel.SerialNumber;
					template.Add(surfaceInstruction);
					if (bottomModel != null)
					{
						LevelContainer levelContainer = LevelContainer.ProvideLevelContainer(project);
						// The cut/fill level is looked up by name and created only if it is
						// missing, so repeated corridors reuse one level.
						Level level = levelContainer.FirstOrDefault((Level l) => l.Name == Resource.IMODEL_CUT_FILL_LEVEL_NAME);
						if (level == null)
						{
							level = levelContainer.Add(typeof(Level)) as Level;
							level.Name = AssemblyContext.GetResourceString("IModel_CorridorGeneric_CutFillLevelName", true);
						}
						surfaceInstruction = (SurfaceInstruction)TemplateBase.CreateInstruction(template, TemplateBase.AvailableInstructions[typeof(SurfaceInstruction)]);
						surfaceInstruction.TargetSurface = bottomModel.SerialNumber;
						// This limits the bottom instruction to the cut/fill level.
						surfaceInstruction.Levels = new uint[1] { level.SerialNumber };
						template.Add(surfaceInstruction);
					}
					// This applies to the last instruction created: the bottom one when
					// bottomModel exists, otherwise the top one.
					surfaceInstruction.AddSurfaceVertexStations = true;
					template.MaximumNodeSpacing = (double.IsNaN(offsetTolerance) ? 5.0 : offsetTolerance);
					template.MaxOffsetGap = 0.5;
					// The layer is taken from the boundary snap-in, not from the view, and only
					// when that snap-in is a view member.
					if (snapIn is IViewMember)
					{
						template.Layer = ((IViewMember)snapIn).Layer;
					}
				}
			}
			else
			{
				importInformation.AddMessage(LogReportMessageType.Warning, string.Format(AssemblyContext.GetResourceString("IModel_Generic_NoWorkingSurface", true), corridorName), (snapIn != null) ? snapIn.SerialNumber : 0u);
				// Fallback: polys from every corridor mesh, of any mesh type, go into one new
				// surface. A mesh is imported with ImportMode.No only when it has no polys yet.
				if (importSettings.FallbackMeshAsSingleSurfaceFlag())
				{
					List<ISnapIn> polyEntities = new List<ISnapIn>();
					foreach (IModelMesh mesh in iModelCorridor.CorridorSurfaces)
					{
						if (mesh.PolyEntities.Count == 0)
						{
							ImportMesh(mesh, ImportMode.No);
						}
						foreach (Poly3D polyEntity in mesh.PolyEntities)
						{
							polyEntities.Add(polyEntity);
						}
					}
					// Without polys, no fallback model and no corridors are created on this path.
					if (polyEntities.Count > 0)
					{
						Model3D fallbackModel = (Model3D)project.GetMemberContainer(MandatoryContainers.Surface).Add(typeof(Model3D));
						importResult.RelatedObjects.Add(fallbackModel.SerialNumber);
						fallbackModel.AlignmentSerialNumber = iModelCorridor.MainEntity.SnapIns[0].SerialNumber;
						if (iModelCorridor.MainEntity.SnapIns.Count > 1)
						{
							importInformation.AddMessage(LogReportMessageType.Warning, AssemblyContext.GetResourceString("IModelImporter_CorridorReferenceSurfaceMultiple", true), fallbackModel.SerialNumber);
						}
						// The name is made unique within the surface container, so importing
						// several corridors with the same name does not collide.
						fallbackModel.Name = Model3D.GetUniqueName(string.Format(AssemblyContext.GetResourceString("IModel_ModelNoDescription", true), corridorName), fallbackModel, project.GetMemberContainer(MandatoryContainers.Surface));
						ICollectionOfEntities influences = new SelectionCollection(polyEntities);
						fallbackModel.AddInfluences(influences);
						if (snapIn != null)
						{
							// The boundary snap-in, if any, limits the fallback surface.
							ModelBoundaries.GetModelBoundaries(project, fallbackModel.SerialNumber, true).Add(snapIn.SerialNumber);
						}
						foreach (ISnapIn view in iModelCorridor.MainEntity.SnapIns)
						{
							Corridor.Corridor corridor = (Corridor.Corridor)memberContainer.Add(typeof(Corridor.Corridor));
							corridor.Name = corridorName;
							CorridorSurfaceHelper.CreateCorridorSurface(project, corridor);
							importResult.RelatedObjects.Add(corridor.SerialNumber);
							corridor.HorizontalAlignmentSerialNumber = view.SerialNumber;
							double referenceStation = ((ProfileView)view).HorizontalAlignment.ReferenceStation;
							Template template = corridor.AddTemplate(string.Empty, referenceStation);
							corridor.ReferenceSurfaces.Add(fallbackModel.SerialNumber);
							SurfaceInstruction surfaceInstruction = (SurfaceInstruction)TemplateBase.CreateInstruction(template, TemplateBase.AvailableInstructions[typeof(SurfaceInstruction)]);
							surfaceInstruction.TargetSurface = fallbackModel.SerialNumber;
							template.Add(surfaceInstruction);
							surfaceInstruction.AddSurfaceVertexStations = true;
							template.MaximumNodeSpacing = (double.IsNaN(offsetTolerance) ? 5.0 : offsetTolerance);
							template.MaxOffsetGap = 0.5;
							if (snapIn is IViewMember)
							{
								template.Layer = ((IViewMember)snapIn).Layer;
							}
						}
					}
				}
				else
				{
					// Without the fallback, each view gets a corridor with one reference surface
					// and one instruction per mesh whose model exists. Meshes are imported only
					// while Model is null, so later views reuse the models already imported.
					foreach (ISnapIn view in iModelCorridor.MainEntity.SnapIns)
					{
						Corridor.Corridor corridor = (Corridor.Corridor)memberContainer.Add(typeof(Corridor.Corridor));
						corridor.Name = corridorName;
						CorridorSurfaceHelper.CreateCorridorSurface(project, corridor);
						importResult.RelatedObjects.Add(corridor.SerialNumber);
						corridor.HorizontalAlignmentSerialNumber = view.SerialNumber;
						double referenceStation = ((ProfileView)view).HorizontalAlignment.ReferenceStation;
						Template template = corridor.AddTemplate(string.Empty, referenceStation);
						if (snapIn is IViewMember)
						{
							template.Layer = ((IViewMember)snapIn).Layer;
						}
						foreach (IModelMesh mesh in iModelCorridor.CorridorSurfaces)
						{
							if (mesh.Model == null)
							{
								ImportMesh(mesh, ImportMode.Yes);
							}
							if (mesh.Model != null)
							{
								corridor.ReferenceSurfaces.Add(mesh.Model.SerialNumber);
								SurfaceInstruction surfaceInstruction = (SurfaceInstruction)TemplateBase.CreateInstruction(template, TemplateBase.AvailableInstructions[typeof(SurfaceInstruction)]);
								surfaceInstruction.TargetSurface = mesh.Model.SerialNumber;
								template.Add(surfaceInstruction);
								surfaceInstruction.AddSurfaceVertexStations = true;
								template.MaximumNodeSpacing = (double.IsNaN(offsetTolerance) ? 5.0 : offsetTolerance);
								template.MaxOffsetGap = 0.5;
							}
						}
					}
				}
			}
		}
		else if (iModelCorridor.MainEntity == null)
		{
			importInformation.AddMessage(LogReportMessageType.Warning, string.Format(AssemblyContext.GetResourceString("IModel_Generic_NoAlignment", true), corridorName), (snapIn != null) ? snapIn.SerialNumber : 0u);
		}
		else if (iModelCorridor.MainEntity.SnapIns.Count == 0)
		{
			importInformation.AddMessage(LogReportMessageType.Warning, string.Format(AssemblyContext.GetResourceString("IModel_Generic_NoAlignmentViews", true), corridorName), (snapIn != null) ? snapIn.SerialNumber : 0u);
		}
		// The result reports whether a top or bottom model was found. Corridors created on the
		// fallback or per-mesh paths do not change it.
		if (topModel == null)
		{
			return bottomModel != null;
		}
		return true;
	}
}
