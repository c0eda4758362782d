/*
 * Imports a .skp model into a project. Import copies the file to a temporary path and loads it
 * through the SkpLib wrapper. It then walks the root component's instances, groups, curves, edges,
 * guide points and faces, turning them into block references, two-point 3D polylines or coordinate
 * points in the world view. CheckExistsSKPDef builds block definitions on demand into new
 * BlockViews and caches their serials in m_NameToIndexMap, so instances with the same key share
 * one definition. The serial of each entity created from transaction data is added to the raw data
 * block that Import returns, and progress is raised through the Progress event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.Import;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Skp.SkpLib;
using Brimeto.Vce.Data.Skp.Properties;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Components;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using BlockRefData = Brimeto.Vce.ForeignCad.BlockReference.BlockRefData;
using CoordinatePointData = Brimeto.Vce.ForeignCad.Point.CoordinatePointData;
using LinearEntity = Brimeto.Vce.ForeignCad.LinearEntity;
using Poly3D = Brimeto.Vce.ForeignCad.Poly3D;
using Project = Brimeto.Vce.Core.Components.Project;

namespace Brimeto.Vce.Data.Skp
{
  [Import]
  [Guid("0BF8CF45-2455-44FF-B4BB-BD95ADF26F7C")]
  public class SkpImporter : IImporter
  {
    /// <summary>
    /// Replaced through the Settings property; Import reads its origin values and userSetVal flag
    /// to choose the translation added to every imported coordinate.
    /// </summary>
    private SkpImporterSettings m_Settings = new SkpImporterSettings();
    /// <summary>
    /// Filled by CanImport whatever the extension, so it holds the resource text even when
    /// CanImport returned false.
    /// </summary>
    private string m_szTypeDescriptionFoundDuringCanImport;
    /// <summary>
    /// Maps a definition key (a component name, or a group name followed by its handle) to the
    /// serial of the BlockView built for it. Import clears it in its finally block, so definitions
    /// are shared only within one import.
    /// </summary>
    private Dictionary<string, uint> m_NameToIndexMap = new Dictionary<string, uint>();
    /// <summary>
    /// Taken from the project in Import before any definition is built; CheckExistsSKPDef adds its
    /// BlockViews here.
    /// </summary>
    private BlockCollection m_containerBlock;
    /// <summary>
    /// Assigned in Import only when a non-null import information object is passed; PrintSummary
    /// writes its messages through it.
    /// </summary>
    public Brimeto.Sdk.UserInterfaces.IImportInformation m_ImportInformation;
    /// <summary>
    /// A single args instance reused for every Progress event. Its description is the file name,
    /// temporarily extended with " ... " and a definition name while that definition is filled.
    /// </summary>
    private ProgressEventArgs progressEventArgs = new ProgressEventArgs();
    internal Project m_Project;
    /// <summary>
    /// Sum of the top-level counts taken in Import; the denominator for the overall progress
    /// percentage.
    /// </summary>
    private long _totalEntity;
    private long _processedEntity;
    /// <summary>
    /// Top-level counts set from the root component before the walk. Import moves each
    /// coordinate-point instance from totalBlock to totalPoint, and PrintSummary reports them.
    /// </summary>
    public int totalLine;
    public int totalPoint;
    public int totalBlock;
    public int totalGroup;
    public int totalSurface;
    /// <summary>
    /// Created in Import from the project's raw data container, it collects the serials of created
    /// entities and is the value Import returns.
    /// </summary>
    private RawDataBlock m_DataBlock;

    public string ResultSummary => "";

    /// <summary>
    /// Writes one info message per nonzero category count, followed by a message with the processed
    /// entity total, which is written even when it is zero.
    /// </summary>
    private void PrintSummary()
    {
      if (totalPoint > 0)
        m_ImportInformation.AddMessage(Brimeto.Sdk.UserInterfaces.LogReportMessageType.Info, string.Format(AssemblyContext.GetResourceString("{0} points were imported.", true), totalPoint), 0U);
      if (totalLine > 0)
        m_ImportInformation.AddMessage(Brimeto.Sdk.UserInterfaces.LogReportMessageType.Info, string.Format(AssemblyContext.GetResourceString("{0} lines were imported.", true), totalLine), 0U);
      if (totalSurface > 0)
        m_ImportInformation.AddMessage(Brimeto.Sdk.UserInterfaces.LogReportMessageType.Info, string.Format(AssemblyContext.GetResourceString("{0} surfaces were imported.", true), totalSurface), 0U);
      if (totalBlock > 0)
        m_ImportInformation.AddMessage(Brimeto.Sdk.UserInterfaces.LogReportMessageType.Info, string.Format(AssemblyContext.GetResourceString("{0} blocks were imported.", true), totalBlock), 0U);
      if (totalGroup > 0)
        m_ImportInformation.AddMessage(Brimeto.Sdk.UserInterfaces.LogReportMessageType.Info, string.Format(AssemblyContext.GetResourceString("{0} groups were imported.", true), totalGroup), 0U);
      m_ImportInformation.AddMessage(Brimeto.Sdk.UserInterfaces.LogReportMessageType.Info, string.Format(AssemblyContext.GetResourceString("Successfully imported {0} entities.", true), _processedEntity), 0U);
    }

    /// <summary>
    /// The setter casts directly, so assigning anything other than SkpImporterSettings throws
    /// InvalidCastException.
    /// </summary>
    public object Settings
    {
      get => m_Settings;
      set => m_Settings = (SkpImporterSettings) value;
    }

    public string Description => StringTable.SkpImporterDescription;

    /// <summary>
    /// The highest value a byte can hold, 255, returned as the importer's rank.
    /// </summary>
    public uint Rank => (uint) byte.MaxValue;

    /// <summary>
    /// Matches on the extension alone, lower-cased so ".SKP" also matches; the file's contents are
    /// not read.
    /// </summary>
    public bool CanImport(string fileName, IProject iProject)
    {
      m_szTypeDescriptionFoundDuringCanImport = AssemblyContext.GetResourceString("Sketchup Model", true);
      return Path.GetExtension(fileName).ToLower() == ".skp";
    }

    public string ImportTypeDescriptionFoundDuringCanImport => m_szTypeDescriptionFoundDuringCanImport;

    /// <summary>
    /// Sets up a translation and the temp copy, loads the model, then imports the root entities in
    /// a fixed order: instances, groups, curves, loose edges, guide points and faces. The finally
    /// block restores the working directory, clears the definition cache and terminates UtilAPI on
    /// every exit path. An IOException or COMException is caught and leads to the generic "Failed
    /// import." exception after cleanup.
    /// </summary>
    public IImportedFile Import(
      string fileName,
      IProject iProject,
      Brimeto.Sdk.UserInterfaces.IImportInformation importInformation,
      ICoordinateSystemUI iImportDlgs,
      out bool needRecomputeProject)
    {
      Brimeto.Vce.Data.Skp.SkpLib.ComponentInstance[] instances;
      int i;
      m_Project = iProject as Project;
      bool isSetToOrigin = false;
      Brimeto.Vce.Geometry.Point3D translation;
      // Three cases: all three origin values present with userSetVal gives a user translation in
      // converted units; all present without userSetVal defers to the model's own origin
      // (isSetToOrigin); any NaN value gives a zero translation.
      if (!double.IsNaN(m_Settings.getOriginX) && !double.IsNaN(m_Settings.getOriginY) && !double.IsNaN(m_Settings.getOriginZ))
      {
        if (m_Settings.userSetVal)
        {
          // Each setting passes through ToProjectLinearUnits, which converts only when the
          // project's linear display type is metres or MillimetresW and otherwise returns the
          // value as given.
          translation = new Brimeto.Vce.Geometry.Point3D(ToProjectLinearUnits(m_Settings.getOriginX, iProject), ToProjectLinearUnits(m_Settings.getOriginY, iProject), ToProjectLinearUnits(m_Settings.getOriginZ, iProject));
        }
        else
        {
          translation = new Brimeto.Vce.Geometry.Point3D(0.0, 0.0, 0.0);
          isSetToOrigin = true;
        }
      }
      else
        translation = new Brimeto.Vce.Geometry.Point3D(0.0, 0.0, 0.0);
      // Must be set before any AddBlock or AddSurface call, because CheckExistsSKPDef adds its
      // BlockViews to this collection.
      m_containerBlock = (BlockCollection) iProject.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.BlockCollection);
      needRecomputeProject = false;
      if (!File.Exists(fileName))
        throw new FileNotFoundException(string.Format(AssemblyContext.GetResourceString("The file is not found: {0}", true), fileName));
      // Saved here so the finally block can restore it after the directory change made below.
      string currentDirectory = Directory.GetCurrentDirectory();
      try
      {
        if (importInformation != null)
        {
          importInformation.AddFile(fileName);
          m_ImportInformation = importInformation;
        }
        RawDataContainer rawDataContainer = RawDataContainer.ProvideRawDataContainer(iProject);
        this.m_DataBlock = (RawDataBlock) rawDataContainer.Add(typeof (SKPDataBlock));
        this.m_DataBlock.FileProperties.FullName = fileName;
        PointCollection.ProvidePointCollection(iProject);
        WorldView memberContainer = iProject.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WorldView) as WorldView;
        LayerCollection memberContainer1 = iProject.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.LayerCollection) as LayerCollection;
        // The model is loaded from a copy in the temp folder, and the working directory is moved
        // there while SkpLib runs. The copy is deleted only after a successful walk.
        string str = Path.GetTempFileName();
        Directory.SetCurrentDirectory(Path.GetDirectoryName(str));
        File.Copy(fileName, str, true);
        // Paired with UtilAPI.Terminate in the outer finally block, which runs even if loading or
        // the walk throws.
        UtilAPI.Initialize();
        Brimeto.Vce.Data.Skp.SkpLib.Model fromFile = Brimeto.Vce.Data.Skp.SkpLib.Model.CreateModelFromFile(str);
        try
        {
          // A null model or an error load status both count as a corrupt file; other load statuses
          // continue.
          if (fromFile == (Brimeto.Vce.Data.Skp.SkpLib.Model) null || fromFile.LoadStatus == SkpLoadStatus.SUModelLoadStatus_Error)
            throw new ImportException(AssemblyContext.GetResourceString("The file may be corrupted.", true));
          if (isSetToOrigin)
          {
            double ox = 0.0;
            double oy = 0.0;
            double oz = 0.0;
            // When GetOrigin returns false, the zero translation chosen earlier is kept.
            if (fromFile.GetOrigin(out ox, out oy, out oz))
              translation = new Brimeto.Vce.Geometry.Point3D(ox, oy, oz);
          }
          Brimeto.Vce.Data.Skp.SkpLib.Entities rootComponent = fromFile.GetRootComponent();
          try
          {
            // Curves and loose edges are both counted as lines, and the five counts are summed
            // into _totalEntity for progress. For example, 2 edges, 1 curve, 3 instances, 0 faces,
            // 0 points and 1 group give 7.
            this.totalLine = rootComponent.GetEdges().Length + rootComponent.GetCurves().Length;
            this.totalBlock = rootComponent.GetInstances().Length;
            this.progressEventArgs.ProgressDescription = fileName;
            this.totalSurface = rootComponent.GetFaces().Length;
            this.totalPoint = rootComponent.GetPoints().Length;
            this.totalGroup = rootComponent.GetGroups().Length;
            this._totalEntity = (long) (this.totalLine + this.totalGroup + this.totalBlock + this.totalPoint + this.totalSurface);
            instances = rootComponent.GetInstances();
            for (i = 0; i < instances.Length; i = i + 1)
            {
              Brimeto.Vce.Data.Skp.SkpLib.ComponentInstance SKPComponent = instances[i];
              string name1 = SKPComponent.Component.Name;
              string name2 = SKPComponent.Name;
              // Instances whose component is named "tagElementCoordinatePoint" become coordinate
              // points. The position is read from row 3 of the transform, the same row
              // TransformToLocation uses, and the point takes the instance name and layer. The
              // block and point counts are adjusted so the summary reports it as a point.
              if (name1 == "tagElementCoordinatePoint")
              {
                needRecomputeProject = true;
                Matrix4D transform = SKPComponent.GetTransform();
                Brimeto.Vce.Geometry.Point3D point0 = new Brimeto.Vce.Geometry.Point3D(transform[3, 0], transform[3, 1], transform[3, 2]);
                CoordinatePointData transactionData = new CoordinatePointData();
                transactionData.m_Point0 = ArchitectureToVgl(point0) + translation;
                transactionData.m_Visible = true;
                transactionData.m_Layer = GetLayerSn(SKPComponent.Layer.Name, memberContainer1);
                transactionData.SetNameAndDescription(name2, (string) null);
                m_DataBlock.RelatedObjects.Add(((IUnique) transactionData.CreateEntity((IMemberManagement) memberContainer)).SerialNumber);
                --this.totalBlock;
                ++this.totalPoint;
                this._processedEntity = this._processedEntity + 1L;
                this.SetProgressBar(this._processedEntity, this._totalEntity, 0);
                continue;
              }
              // Wrapped in a one-element array because AddBlock takes a list; this also triggers
              // building the component's definition the first time its name is seen.
              Brimeto.Vce.Data.Skp.SkpLib.ComponentInstance[] SKPComponentList = new Brimeto.Vce.Data.Skp.SkpLib.ComponentInstance[1]
              {
                SKPComponent
              };
              this.AddBlock(SKPComponentList, memberContainer, memberContainer1, translation);
              this._processedEntity = this._processedEntity + 1L;
              this.SetProgressBar(this._processedEntity, this._totalEntity, 0);
            }

            Group[] groups = rootComponent.GetGroups();
            for (i = 0; i < groups.Length; i = i + 1)
            {
              Group group = groups[i];
              Group[] SKPGroupList = new Group[1] { group };
              // Groups are imported as block references through AddSurface, each with its own
              // definition keyed by name plus handle.
              this.AddSurface(SKPGroupList, memberContainer, memberContainer1, translation);
              this._processedEntity = this._processedEntity + 1L;
              this.SetProgressBar(this._processedEntity, this._totalEntity, 0);
            }

            Curve[] curves = rootComponent.GetCurves();
            for (i = 0; i < curves.Length; i = i + 1)
            {
              Brimeto.Vce.Data.Skp.SkpLib.Curve sKPCurve = curves[i];
              Poly3D transactionData = (Poly3D) memberContainer.Add(typeof (Poly3D));
              // AddCurve creates one separate two-vertex polyline entity for each edge of the
              // curve, each carrying its own layer and colour.
              this.AddCurve(transactionData, sKPCurve.GetEdges(), memberContainer, memberContainer1, translation);
              this._processedEntity = this._processedEntity + 1L;
              this.SetProgressBar(this._processedEntity, this._totalEntity, 0);
            }

            Brimeto.Vce.Data.Skp.SkpLib.Edge[] edges = rootComponent.GetEdges();
            for (i = 0; i < edges.Length; i = i + 1)
            {
              Edge SKPEdge = edges[i];
              Poly3D transactionData = (Poly3D) memberContainer.Add(typeof (Poly3D));
              AddCurve(transactionData, new Edge[1] { SKPEdge }, memberContainer, memberContainer1, translation);
              this._processedEntity = this._processedEntity + 1L;
              this.SetProgressBar(this._processedEntity, this._totalEntity, 0);
            }

            GuidePoint[] points = rootComponent.GetPoints();
            for (i = 0; i < points.Length; i = i + 1)
            {
              GuidePoint sKPPoint = points[i];
              CoordinatePointData transactionData = new CoordinatePointData();
              // Guide points always go to the layer named by StringTable.DefaultUnnamed, not to a
              // layer read from the model.
              AddPoint(sKPPoint, memberContainer, memberContainer1, translation);
              this._processedEntity = this._processedEntity + 1L;
              this.SetProgressBar(this._processedEntity, this._totalEntity, 0);
            }

            Brimeto.Vce.Data.Skp.SkpLib.Face[] faces = rootComponent.GetFaces();
            for (i = 0; i < faces.Length; i = i + 1)
            {
              Brimeto.Vce.Data.Skp.SkpLib.Face sKPFace = faces[i];
              // Faces are imported as outlines only: AddFace turns each boundary edge into a
              // two-point polyline.
              AddFace(sKPFace, memberContainer, memberContainer1, translation);
              this._processedEntity = this._processedEntity + 1L;
              this.SetProgressBar(this._processedEntity, this._totalEntity, 0);
            }
          }
          finally
          {
            // The root component and then the model are disposed in nested finally blocks, so both
            // are released even if one entity fails.
            rootComponent?.Dispose();
          }
        }
        finally
        {
          fromFile?.Dispose();
        }
        File.Delete(str);
        // PrintSummary needs m_ImportInformation, which Import sets only when importInformation is
        // not null.
        this.PrintSummary();
        needRecomputeProject = false;
        return (IImportedFile) this.m_DataBlock;
      }
      catch (IOException ex)
      {
      }
      catch (COMException ex)
      {
      }
      finally
      {
        Directory.SetCurrentDirectory(currentDirectory);
        this.m_NameToIndexMap.Clear();
        UtilAPI.Terminate();
      }
      throw new Exception("Failed import.");
    }

    public event ProgressEventHandler Progress;

    /// <summary>
    /// Each edge returned by SKPFace.GetEdges becomes its own two-point polyline through AddCurve.
    /// No surface entity is created, and the edge count read into numEdges is not used.
    /// </summary>
    private void AddFace(
      Brimeto.Vce.Data.Skp.SkpLib.Face SKPFace,
      IMemberManagement transactionManager,
      LayerCollection layerCollection,
      Brimeto.Vce.Geometry.Point3D translation)
    {
      int numEdges = (int) SKPFace.NumEdges;
      Edge[] edges = SKPFace.GetEdges();
      for (int index = 0; index < edges.Length; ++index)
      {
        Edge sKPEdge = edges[index];
        Poly3D transactionData = (Poly3D) transactionManager.Add(typeof (Poly3D));
        AddCurve(transactionData, new Edge[1] { sKPEdge }, transactionManager, layerCollection, translation);
      }
    }

    /// <summary>
    /// The position is converted through ArchitectureToVgl before the translation is added. The
    /// entity is created in the given WorldView, and its serial is recorded on the data block.
    /// </summary>
    private void AddPoint(
      GuidePoint SKPPoint,
      WorldView transactionManager,
      LayerCollection layerCollection,
      Brimeto.Vce.Geometry.Point3D translation)
    {
      CoordinatePointData transactionData = new CoordinatePointData();
      transactionData.m_Visible = true;
      transactionData.m_Point0 = ArchitectureToVgl(SKPPoint.Position) + translation;
      transactionData.m_Layer = GetLayerSn(StringTable.DefaultUnnamed, layerCollection);
      m_DataBlock.RelatedObjects.Add(((IUnique) transactionData.CreateEntity((IMemberManagement) transactionManager)).SerialNumber);
    }

    /// <summary>
    /// For each edge, builds a new ThreeDPolyData with the edge's layer, colour and two vertices,
    /// the converted start and end points plus translation, and creates it as a separate entity.
    /// Its serial goes on the data block, so an array of n edges gives n entities.
    /// </summary>
    private void AddCurve(
      Poly3D transactionData,
      Brimeto.Vce.Data.Skp.SkpLib.Edge[] SKPEdges,
      IMemberManagement transactionManager,
      LayerCollection layerCollection,
      Brimeto.Vce.Geometry.Point3D translation)
    {
      List<Brimeto.Vce.Geometry.Point3D> point3DList;
      for (int index = 0; index < SKPEdges.Length; ++index)
      {
        Poly3D.ThreeDPolyData impData = new Poly3D.ThreeDPolyData();
        impData.m_Layer = this.GetLayerSn(SKPEdges[index].Layer.Name, layerCollection);
        point3DList = new List<Brimeto.Vce.Geometry.Point3D>();
        impData.m_Visible = true;
        impData.m_Color = SKPEdges[index].Color;
        point3DList.Add(this.ArchitectureToVgl(SKPEdges[index].StartPoint) + translation);
        point3DList.Add(this.ArchitectureToVgl(SKPEdges[index].EndPoint) + translation);
        impData.m_Vertices = point3DList;
        this.m_DataBlock.RelatedObjects.Add(((IUnique) impData.CreateEntity(transactionManager)).SerialNumber);
      }
    }

    /// <summary>
    /// For each instance, splits the transform into insertion point, Z rotation, signed per-axis
    /// scale and normal. The definition serial comes from CheckExistsSKPDef keyed on the component
    /// name, so instances of one component share a definition. Visibility is the inverse of
    /// HiddenFlag.
    /// </summary>
    private void AddBlock(
      Brimeto.Vce.Data.Skp.SkpLib.ComponentInstance[] SKPInstanceList,
      IMemberManagement transactionManager,
      LayerCollection layerCollection,
      Brimeto.Vce.Geometry.Point3D translation)
    {
      for (int index = 0; index < SKPInstanceList.Length; ++index)
      {
        Matrix4D transform = SKPInstanceList[index].GetTransform();
        BlockRefData impData = new BlockRefData();
        // Only the insertion point is converted and translated; rotation, scale and normal come
        // from the raw matrix rows.
        impData.m_InsertionPoint = this.TransformToLocation(transform) + translation;
        impData.m_Rotation = this.TransformToZRotation(transform);
        double ScaleX;
        double ScaleY;
        double ScaleZ;
        // Only the out values are used here; the rebuilt matrix that TransformToScale returns is
        // discarded.
        this.TransformToScale(transform, out ScaleX, out ScaleY, out ScaleZ);
        impData.m_XScaleFactor = ScaleX;
        impData.m_YScaleFactor = ScaleY;
        impData.m_ZScaleFactor = ScaleZ;
        impData.m_Normal = this.TransformToNormal(transform);
        impData.m_BlockSerial = this.CheckExistsSKPDef(SKPInstanceList[index].Component.Entities, SKPInstanceList[index].Component.Name, layerCollection);
        impData.m_Name = SKPInstanceList[index].Name;
        impData.m_Layer = this.GetLayerSn(SKPInstanceList[index].Layer.Name, layerCollection);
        impData.m_Visible = !SKPInstanceList[index].HiddenFlag;
        impData.m_EntityThickness = 0.0;
        impData.m_LineTypeScale = 0.0;
        this.m_DataBlock.RelatedObjects.Add(((IUnique) impData.CreateEntity(transactionManager)).SerialNumber);
      }
    }

    /// <summary>
    /// Same decomposition as AddBlock, but the definition key is the group name followed by its
    /// handle. Two groups with the same name but different handles therefore get separate
    /// BlockViews.
    /// </summary>
    private void AddSurface(
      Group[] SKPGroupList,
      IMemberManagement transactionManager,
      LayerCollection layerCollection,
      Brimeto.Vce.Geometry.Point3D translation)
    {
      for (int index = 0; index < SKPGroupList.Length; ++index)
      {
        Matrix4D transform = SKPGroupList[index].GetTransform();
        BlockRefData transactionData = new BlockRefData();
        transactionData.m_InsertionPoint = this.TransformToLocation(transform) + translation;
        transactionData.m_Rotation = this.TransformToZRotation(transform);
        double ScaleX;
        double ScaleY;
        double ScaleZ;
        this.TransformToScale(transform, out ScaleX, out ScaleY, out ScaleZ);
        transactionData.m_XScaleFactor = ScaleX;
        transactionData.m_YScaleFactor = ScaleY;
        transactionData.m_ZScaleFactor = ScaleZ;
        transactionData.m_Normal = this.TransformToNormal(transform);
        transactionData.m_BlockSerial = this.CheckExistsSKPDef(SKPGroupList[index].Entities, SKPGroupList[index].Name + (object) SKPGroupList[index].Handle, layerCollection);
        transactionData.m_Name = SKPGroupList[index].Name;
        transactionData.m_Layer = this.GetLayerSn(SKPGroupList[index].Layer.Name, layerCollection);
        transactionData.m_Visible = !SKPGroupList[index].HiddenFlag;
        transactionData.m_EntityThickness = 0.0;
        transactionData.m_LineTypeScale = 0.0;
        this.m_DataBlock.RelatedObjects.Add(((IUnique) transactionData.CreateEntity(transactionManager)).SerialNumber);
      }
    }

    /// <summary>
    /// Builds a definition only the first time defName appears, then returns the cached BlockView
    /// serial. The serial is stored before the contents are added, so a nested reference to the
    /// same key finds the entry instead of building it again. Contents are added with a zero
    /// translation, keeping definitions in their own local coordinates.
    /// </summary>
    private uint CheckExistsSKPDef(
      Brimeto.Vce.Data.Skp.SkpLib.Entities instance,
      string defName,
      LayerCollection layerCollection)
    {
      if (!this.m_NameToIndexMap.ContainsKey(defName))
      {
        string str = this.progressEventArgs.ProgressDescription;
        // Keeps the part before an existing " ... " and replaces what follows. For example,
        // "C:\m.skp ... Door" with defName "Window" becomes "C:\m.skp ... Window". An index below
        // 3, including -1 when the text is absent, keeps the whole text.
        int length = this.progressEventArgs.ProgressDescription.IndexOf(" ... ");
        if (length < 3)
          length = this.progressEventArgs.ProgressDescription.Length;
        this.progressEventArgs.ProgressDescription = this.progressEventArgs.ProgressDescription.Substring(0, length) + " ... " + defName;
        BlockView blockView = (BlockView) this.m_containerBlock.Add(typeof (BlockView).GUID);
        this.m_NameToIndexMap.Add(defName, ((SnapInTransact) blockView).SerialNumber);
        // While this definition fills, the reported percentage is v over this definition's own
        // element count, not over the whole file. The original description is restored afterwards.
        long num = (long) (instance.GetCurves().Length + instance.GetEdges().Length + instance.GetFaces().Length + instance.GetGroups().Length + instance.GetInstances().Length);
        long v = 0;
        // Nested instances are added here, which can recurse into CheckExistsSKPDef for their own
        // definitions.
        this.AddBlock(instance.GetInstances(), (IMemberManagement) blockView, layerCollection, new Brimeto.Vce.Geometry.Point3D(0.0, 0.0, 0.0));
        Curve[] curves = instance.GetCurves();
        for (int index = 0; index < curves.Length; ++index)
        {
          Brimeto.Vce.Data.Skp.SkpLib.Curve sKPCurve = curves[index];
          Poly3D transactionData1 = (Poly3D) blockView.Add(typeof (Poly3D));
          this.AddCurve(transactionData1, sKPCurve.GetEdges(), (IMemberManagement) blockView, layerCollection, new Brimeto.Vce.Geometry.Point3D(0.0, 0.0, 0.0));
          ++v;
          this.SetProgressBar(v, num, 0);
        }
        Brimeto.Vce.Data.Skp.SkpLib.Edge[] edges = instance.GetEdges();
        for (int index = 0; index < edges.Length; ++index)
        {
          Brimeto.Vce.Data.Skp.SkpLib.Edge sKPEdge = edges[index];
          Poly3D transactionData2 = (Poly3D) blockView.Add(typeof (Poly3D));
          AddCurve(transactionData2, new Brimeto.Vce.Data.Skp.SkpLib.Edge[1]
          {
            sKPEdge
          }, (IMemberManagement) blockView, layerCollection, new Brimeto.Vce.Geometry.Point3D(0.0, 0.0, 0.0));
          ++v;
          this.SetProgressBar(v, num, 0);
        }
        Group[] groups = instance.GetGroups();
        for (int index = 0; index < groups.Length; ++index)
        {
          Group SKPGroup = groups[index];
          this.AddSurface(new Group[1]
          {
            SKPGroup
          }, (IMemberManagement) blockView, layerCollection, new Brimeto.Vce.Geometry.Point3D(0.0, 0.0, 0.0));
          ++v;
          this.SetProgressBar(v, num, 0);
        }
        Brimeto.Vce.Data.Skp.SkpLib.Face[] faces = instance.GetFaces();
        for (int index = 0; index < faces.Length; ++index)
        {
          Brimeto.Vce.Data.Skp.SkpLib.Face SKPFace = faces[index];
          this.AddFace(SKPFace, (IMemberManagement) blockView, layerCollection, new Brimeto.Vce.Geometry.Point3D(0.0, 0.0, 0.0));
          ++v;
          this.SetProgressBar(v, num, 0);
        }
        this.progressEventArgs.ProgressDescription = str;
      }
      // Serves both the cache hit and the entry just added above.
      return m_NameToIndexMap[defName];
    }

    /// <summary>
    /// "Layer0" maps to StringTable.DefaultLayerIndex. Any other name is looked up in the
    /// collection, and a missing layer is created with that name and a white default colour. The
    /// result is the layer's serial.
    /// </summary>
    private uint GetLayerSn(string layerName, LayerCollection layerCollection)
    {
      if (layerName == "Layer0")
        return (uint) StringTable.DefaultLayerIndex;
      ILayer layer = layerCollection.GetLayer(layerName);
      if (layer == null)
      {
        layer = (ILayer) layerCollection.Add(typeof (Brimeto.Vce.Core.Components.Layer).GUID);
        ((ISettableName) layer).SetName = layerName;
        layer.DefaultColor = Color.White;
      }
      return ((IUnique) layer).SerialNumber;
    }

    /// <summary>
    /// Reads the translation from row 3 of the matrix and converts it through ArchitectureToVgl.
    /// </summary>
    private Brimeto.Vce.Geometry.Point3D TransformToLocation(Matrix4D Transform)
    {
      Brimeto.Vce.Geometry.Point3D subject = new Brimeto.Vce.Geometry.Point3D(Transform[3, 0], Transform[3, 1], Transform[3, 2]);
      return ArchitectureToVgl(subject);
    }

    /// <summary>
    /// Divides the third row by its own length to give a unit vector. For example, row (0, 0, 2)
    /// gives (0, 0, 1). If that row is all zeros, each component is 0/0 and so NaN.
    /// </summary>
    private Brimeto.Vce.Geometry.Vector3D TransformToNormal(Matrix4D Transform)
    {
      double ScaleX = Transform[2, 0] / GetScaleZ(Transform);
      double ScaleY = Transform[2, 1] / GetScaleZ(Transform);
      double ScaleZ = Transform[2, 2] / GetScaleZ(Transform);
      return new Brimeto.Vce.Geometry.Vector3D(ScaleX, ScaleY, ScaleZ);
    }

    /// <summary>
    /// Works on a copy with the translation row zeroed, so the caller's matrix is unchanged. It
    /// left-multiplies by the inverse of the matrix built from the three row lengths, then
    /// multiplies by the inverse of the frame made from the normal. The angle is Atan2 of row 0's
    /// second and first entries, in radians between -π and π. For example, a remaining row 0 of (0,
    /// 1, 0) gives π/2.
    /// </summary>
    private double TransformToZRotation(Matrix4D Transform)
    {
      Matrix4D transform = Transform;
      Matrix4D C = new Matrix4D(transform);
      C[3, 2] = 0.0;
      C[3, 1] = 0.0;
      C[3, 0] = 0.0;
      Matrix4D B = Matrix4D.Multiply(Matrix4D.Inverse(new Matrix4D(GetScaleX(Transform), GetScaleY(Transform), GetScaleZ(Transform))), C);
      Matrix4D A = LinearEntity.MakeTransformMatrix(TransformToNormal(Transform));
      Matrix4D matrix4D = Matrix4D.Multiply(B, Matrix4D.Inverse(A));
      return Math.Atan2(matrix4D[0, 1], matrix4D[0, 0]);
    }

    /// <summary>
    /// Length of row 0; for example, (0, -3, 4) gives 5. The sign is lost here and restored by
    /// TransformToScale.
    /// </summary>
    private double GetScaleX(Matrix4D Transform)
    {
      Brimeto.Vce.Geometry.Vector3D subject = new Brimeto.Vce.Geometry.Vector3D(Transform[0, 0], Transform[0, 1], Transform[0, 2]);
      return subject.Magnitude;
    }

    private double GetScaleY(Matrix4D Transform)
    {
      Brimeto.Vce.Geometry.Vector3D subject = new Brimeto.Vce.Geometry.Vector3D(Transform[1, 0], Transform[1, 1], Transform[1, 2]);
      return subject.Magnitude;
    }

    private double GetScaleZ(Matrix4D Transform)
    {
      Brimeto.Vce.Geometry.Vector3D subject = new Brimeto.Vce.Geometry.Vector3D(Transform[2, 0], Transform[2, 1], Transform[2, 2]);
      return subject.Magnitude;
    }

    /// <summary>
    /// Rebuilds a matrix from the unsigned scales, the Z rotation and the normal frame, then copies
    /// in the source translation. For each row, if the largest-magnitude entry has opposite signs
    /// in the rebuilt and source matrices, that axis scale is negated. For example, source row 0 of
    /// (-2, 0, 0) against a rebuilt row 0 of (2, 0, 0) gives a product of -4, so ScaleX becomes -2.
    /// </summary>
    private Matrix4D TransformToScale(
      Matrix4D Transform,
      out double ScaleX,
      out double ScaleY,
      out double ScaleZ)
    {
      ScaleX = GetScaleX(Transform);
      double NewScaleY = GetScaleY(Transform);
      double NewScaleZ = GetScaleZ(Transform);
      Matrix4D A = new Matrix4D(ScaleX, NewScaleY, NewScaleZ);
      double angZaxis = TransformToZRotation(Transform);
      Matrix4D B = new Matrix4D()
      {
        [0, 0] = Math.Cos(angZaxis),
        [1, 1] = Math.Cos(angZaxis),
        [1, 0] = -1.0 * Math.Sin(angZaxis),
        [0, 1] = Math.Sin(angZaxis)
      };
      Matrix4D C = LinearEntity.MakeTransformMatrix(TransformToNormal(Transform));
      Matrix4D matrix4D = Matrix4D.Multiply(Matrix4D.Multiply(A, B), C);
      matrix4D[3, 0] = Transform[3, 0];
      matrix4D[3, 1] = Transform[3, 1];
      matrix4D[3, 2] = Transform[3, 2];
      ScaleY = NewScaleY;
      ScaleZ = NewScaleZ;
      if (Compare(matrix4D, 0) * Compare(Transform, 0) < 0.0)
        ScaleX = -1.0 * ScaleX;
      if (Compare(matrix4D, 1) * Compare(Transform, 1) < 0.0)
        ScaleY = -1.0 * ScaleY;
      if (Compare(matrix4D, 2) * Compare(Transform, 2) < 0.0)
        ScaleZ = -1.0 * ScaleZ;
      return matrix4D;
    }

    /// <summary>
    /// Returns the entry with the largest magnitude among the first three columns of the row,
    /// keeping the earlier one on ties. For example, row (1, -5, 5) returns -5.
    /// </summary>
    private double Compare(Matrix4D entry, int ChosenRow)
    {
      double num = entry[ChosenRow, 0];
      if (Math.Abs(num) < Math.Abs(entry[ChosenRow, 1]))
        num = entry[ChosenRow, 1];
      if (Math.Abs(num) < Math.Abs(entry[ChosenRow, 2]))
        num = entry[ChosenRow, 2];
      return num;
    }

    /// <summary>
    /// Passes each coordinate through SkpExportHelper.ConvertFromInch with m_Project, so Import
    /// must set m_Project before any conversion.
    /// </summary>
    private Brimeto.Vce.Geometry.Point3D ArchitectureToVgl(Brimeto.Vce.Geometry.Point3D subject)
    {
      double x = SkpExportHelper.ConvertFromInch(subject.X, m_Project);
      double y = SkpExportHelper.ConvertFromInch(subject.Y, m_Project);
      double z = SkpExportHelper.ConvertFromInch(subject.Z, m_Project);
      return new Brimeto.Vce.Geometry.Point3D(x, y, z);
    }

    /// <summary>
    /// Converts between the project display unit and inches only for metres and MillimetresW; for
    /// any other display type the value is returned unchanged.
    /// </summary>
    private double ToProjectLinearUnits(
      double val,
      Brimeto.Vce.Interfaces.Client.IProject project)
    {
      if (project.Units.Linear.DisplayType == LinearType.Metres)
        return project.Units.Linear.Convert(LinearType.Metres, val, LinearType.Inches);
      return project.Units.Linear.DisplayType == LinearType.MillimetresW ? project.Units.Linear.Convert(LinearType.MillimetresW, val, LinearType.Inches) : val;
    }

    /// <summary>
    /// A zero total returns without raising anything. The percentage uses integer division before
    /// rounding, so count 3 of total 8 gives 300 / 8 = 37. The event fires only when a handler is
    /// attached; refreshRate is not read.
    /// </summary>
    internal void SetProgressBar(long count, long total, int refreshRate)
    {
      if (total == 0L)
        return;
      this.progressEventArgs.ProgressPercentage = (int) Math.Round((double) (float) (100L * count / total));
      ProgressEventHandler progress = this.Progress;
      if (progress == null)
        return;
      progress(this, this.progressEventArgs);
    }

    /// <summary>
    /// Replaces the shared description with format before delegating, so the new text stays for
    /// later progress events.
    /// </summary>
    internal void SetProgressBar(long count, long total, int refreshRate, string format)
    {
      this.progressEventArgs.ProgressDescription = format;
      this.SetProgressBar(count, total, refreshRate);
    }
  }
}
