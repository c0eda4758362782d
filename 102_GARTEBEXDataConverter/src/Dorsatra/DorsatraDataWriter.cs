/*
 * Collects file registrations for an export and hands them to one NTBridgeApi instance in a single
 * Write call. The Add methods only append to per-category lists, and AddCadFile and AddImageFile
 * also feed running extents for CAD and image data. Write reads the data list for the target
 * folder and initialises the bridge data. It then pushes each category as bridge records, sets the
 * project, coordinate-system and generic data, and ends with AddNewData, whose result it returns.
 * The instance owns its bridge object until Dispose, while the two static root-folder helpers
 * create and dispose their own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.Data.Converter.Dorsatra
{
    /// <summary>
    /// Towiseインポート用データ書き出しクラス
    /// </summary>
    public class DorsatraDataWriter : IDisposable
    {
        /// <summary>
        /// Read only in ExportCoordinateData for the project names and coordinate system
        /// definition; stored exactly as passed to the constructor.
        /// </summary>
        private readonly Brimeto.Vce.Core.Components.Project? project;
        private readonly string folderPath;
        /// <summary>
        /// The one bridge object used by every export step, reported by IsAvailable through IsOK
        /// and released by Dispose.
        /// </summary>
        private readonly NTBridgeApi bridgeApi = new();
        /// <summary>
        /// The registration lists are read only inside Write, so entries added after a Write call
        /// are not part of that call; each list keeps insertion order, and the bridge receives
        /// records in that order.
        /// </summary>
        private readonly List<ExportCadData> cadFiles = new();
        private readonly List<string> roadFiles = new();
        private readonly List<string> simaFiles = new();
        private readonly List<string> surfaceFiles = new();
        private readonly List<ExportPointCloudData> pointCloudFiles = new();
        private readonly List<ExportImageData> imageFiles = new();
        private readonly List<ExportCommonFileData> commonFiles = new();
        /// <summary>
        /// Sent as the project AppVersion and the generic Description; both start empty, so an
        /// unset property sends an empty string.
        /// </summary>
        private string productVersion = string.Empty;
        private string dataDescription = string.Empty;
        /// <summary>
        /// Running extents over every registered CAD box and every image boundary point;
        /// ExportGenericData writes them only if IsValidExtent holds at the time Write runs.
        /// </summary>
        private Limits3D cadExtents = new(true);
        private Limits3D imageExtents = new(true);

        /// <summary>
        /// Towiseインポート用データ書き込みオブジェクトを作成し、出力先フォルダパスを設定します。
        /// </summary>
        /// <param name="project">プロジェクト</param>
        /// <param name="folderPath">出力先フォルダパス</param>
        public DorsatraDataWriter(Brimeto.Vce.Core.Components.Project? project, string folderPath)
        {
            this.project = project;
            this.folderPath = folderPath;
        }

        /// <summary>
        /// 使用しているオブジェクトを破棄します。
        /// </summary>
        public void Dispose() { this.bridgeApi.Dispose(); }

        /// <summary>
        /// Towiseインポート用データ書き出しAPIが使用出来るかどうか
        /// </summary>
        public bool IsAvailable { get { return this.bridgeApi.IsOK(); } }

        /// <summary>
        /// 製品バージョン
        /// </summary>
        public string ProductVersion { get => this.productVersion; set => productVersion = value; }

        /// <summary>
        /// 作成データ概要
        /// </summary>
        public string DataDescription { get => this.dataDescription; set => dataDescription = value; }

        /// <summary>
        /// CADファイルを出力します。
        /// </summary>
        private void ExportCadFiles()
        {
            // Each category is initialised on the bridge immediately before its records are added,
            // with one record per registered entry.
            this.bridgeApi.InitCadData();
            foreach (ExportCadData? ec in this.cadFiles)
            {
                Limits3D ld;
                NTBridgeLib.CooperationCadData efed = new();
                efed.FilePath = ec.FileName;
                ld = ec.BoundingBox;
                // Bounds are copied only when min X ≤ max X and min Y ≤ max Y; otherwise the
                // record is still added, carrying just its file path.
                if (IsValidExtent(ref ld))
                {
                    efed.MinX = ld.ptMin.X;
                    ld = ec.BoundingBox;
                    efed.MinY = ld.ptMin.Y;
                    ld = ec.BoundingBox;
                    efed.MaxX = ld.ptMax.X;
                    ld = ec.BoundingBox;
                    efed.MaxY = ld.ptMax.Y;
                }
                bridgeApi.AddCadData(efed);
            }
        }

        /// <summary>
        /// 縦断データを出力します。
        /// </summary>
        private void ExportRoadFiles()
        {
            this.bridgeApi.InitRoadData();
            // Road, SIMA and surface records carry only the file path.
            foreach (string? s2 in this.roadFiles)
            {
                NTBridgeLib.CooperationRoadData br = new();
                br.FilePath = s2;
                bridgeApi.AddRoadData(br);
            }
        }

        /// <summary>
        /// SIMAファイルを出力します。
        /// </summary>
        private void ExportSIMAFiles()
        {
            this.bridgeApi.InitPointData();
            foreach (string? s2 in this.simaFiles)
            {
                NTBridgeLib.CooperationPointData md = new();
                md.FilePath = s2;
                bridgeApi.AddPointData(md);
            }
        }

        /// <summary>
        /// SURFファイルを出力します。
        /// </summary>
        private void ExportSurfaceFiles()
        {
            this.bridgeApi.InitSurfaceData();
            foreach (string? s2 in this.surfaceFiles)
            {
                NTBridgeLib.CooperationSurfaceData td = new();
                td.FilePath = s2;
                bridgeApi.AddSurfaceData(td);
            }
        }

        /// <summary>
        /// 点群データを出力します。
        /// </summary>
        private void ExportPointCloudFiles()
        {
            this.bridgeApi.InitPointCloudData();
            foreach (ExportPointCloudData item in this.pointCloudFiles)
            {
                // Point cloud records carry the path and the name given at registration.
                NTBridgeLib.CooperationPointCloudData clsvb = new();
                clsvb.FilePath = item.FileName;
                clsvb.Name = item.Name;
                bridgeApi.AddPointCloudData(clsvb);
            }
        }

        /// <summary>
        /// 画像データを出力します。
        /// </summary>
        private void ExportImageFiles()
        {
            this.bridgeApi.InitImageData();
            foreach (ExportImageData item in this.imageFiles)
            {
                NTBridgeLib.CooperationImageData cliad = new();
                cliad.FilePath = item.FileName;
                // Point 0 feeds Lbx/Lby, point 1 Rbx/Rby, point 2 Rtx/Rty and point 3 Ltx/Lty, so
                // each registered image needs at least four boundary points; any further points
                // affect only imageExtents.
                cliad.Lbx = item.BoundaryPoints[0].X;
                cliad.Lby = item.BoundaryPoints[0].Y;
                cliad.Ltx = item.BoundaryPoints[3].X;
                cliad.Lty = item.BoundaryPoints[3].Y;
                cliad.Rtx = item.BoundaryPoints[2].X;
                cliad.Rty = item.BoundaryPoints[2].Y;
                cliad.Rbx = item.BoundaryPoints[1].X;
                cliad.Rby = item.BoundaryPoints[1].Y;
                bridgeApi.AddImageData(cliad);
            }
        }

        /// <summary>
        /// データファイルを出力します。
        /// </summary>
        private void ExportCommonFiles()
        {
            this.bridgeApi.InitCommonFileData();
            // Document records carry the path and the document title.
            foreach (ExportCommonFileData? e in this.commonFiles)
            {
                NTBridgeLib.CooperationCommonFileData refc = new();
                refc.FilePath = e.FileName;
                refc.DocumentTitle = e.DocumentTitle;
                bridgeApi.AddCommonFileData(refc);
            }
        }

        /// <summary>
        /// プロジェクトと座標系のデータを出力します。
        /// </summary>
        private void ExportCoordinateData()
        {
            // The project name falls back from the nice name to the project file name without
            // extension (site.prj gives site), and then to the unnamed-project string when both
            // are empty.
            CSDContainer? csd = CSDContainer.ProvideCSDContainer(project);
            string? projectName = project.ProjectNiceName;
            if (string.IsNullOrEmpty(projectName))
            {
                projectName = Path.GetFileNameWithoutExtension(project.ProjectName);
            }
            NTBridgeLib.CooperationProjectData cpjd = new();
            cpjd.AppVersion = this.productVersion;
            cpjd.Name = string.IsNullOrEmpty(projectName) ? StrongTypeStringTable.ExportDorsatra_UnnamedProject : projectName;
            cpjd.FilePath = project.ProjectName;
            // Group, zone and datum come from the coordinate system definition; when there is no
            // geoid, an empty geoid model is sent.
            cpjd.CoordinateSystemGroup = csd.CSD.CoordinateSystem;
            cpjd.HorizontalCoordinateSystemZone = csd.CSD.Zone;
            cpjd.DatumTransformation = csd.CSD.Datum!.Name;
            cpjd.GeoidModel = csd.CSD.Geoid?.Name ?? string.Empty;
            bridgeApi.SetProjectData(cpjd);
        }

        /// <summary>
        /// 範囲が有効かどうか
        /// </summary>
        /// <param name="extent">範囲</param>
        /// <returns>有効な範囲かどうか</returns>
        private static bool IsValidExtent(ref Limits3D extent)
        {
            // Only X and Y are compared and Z is ignored; for example, min X 5 with max X 3 is
            // invalid, while a zero-width box whose min equals its max is valid.
            return extent.ptMin.X <= extent.ptMax.X && extent.ptMin.Y <= extent.ptMax.Y;
        }

        /// <summary>
        /// Builds the single generic record: the description plus the CAD and image bounds, where
        /// each group of bounds is left unset when its extent fails IsValidExtent.
        /// </summary>
        private void ExportGenericData()
        {
            NTBridgeLib.CooperationGenericData? gd = new();
            gd.Description = DataDescription;
            if (IsValidExtent(ref cadExtents))
            {
                gd.CadMinX = cadExtents.ptMin.X;
                gd.CadMinY = cadExtents.ptMin.Y;
                gd.CadMaxX = cadExtents.ptMax.X;
                gd.CadMaxY = cadExtents.ptMax.Y;
            }
            if (IsValidExtent(ref imageExtents))
            {
                gd.ImageMinX = imageExtents.ptMin.X;
                gd.ImageMinY = imageExtents.ptMin.Y;
                gd.ImageMaxX = imageExtents.ptMax.X;
                gd.ImageMaxY = imageExtents.ptMax.Y;
            }

            bridgeApi.SetGenericData(gd);
        }

        /// <summary>
        /// 現在のルートフォルダを保存します。
        /// </summary>
        /// <param name="folderPath">フォルダパス</param>
        public static void StoreCurrentRootFolder(string folderPath)
        {
            using NTBridgeApi nb = new();
            // Uses its own short-lived bridge, disposed by the using declaration; when IsOK fails,
            // nothing is stored and no error is raised.
            if (nb.IsOK())
            {
                nb.StoreCurrentRootFolder(folderPath);
            }
        }

        /// <summary>
        /// 保存されている現在のルートフォルダを取得します。
        /// </summary>
        /// <param name="folderPath">フォルダパス</param>
        public static void GetStoredCurrentRootFolder(out string folderPath)
        {
            // Preset so the out value is empty when the bridge reports it is not usable.
            folderPath = string.Empty;
            using NTBridgeApi nb = new();
            if (nb.IsOK())
            {
                nb.GetStoredCurrentRootFolder(out folderPath);
            }
        }

        /// <summary>
        /// CADデータファイルを登録します。
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="extents">外接矩形</param>
        public void AddCadFile(string fileName, Limits3D extents)
        {
            // The box is both kept with its file for the per-file CAD record and merged into
            // cadExtents for the generic record.
            this.cadFiles.Add(new ExportCadData(fileName, ref extents));
            this.cadExtents.ExpandToLimits(ref extents);
        }

        /// <summary>
        /// 縦断データファイルを登録します。
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public void AddRoadFile(string fileName) { roadFiles.Add(fileName); }

        /// <summary>
        /// SIMAデータファイルを登録します。
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public void AddSIMAFile(string fileName) { simaFiles.Add(fileName); }

        /// <summary>
        /// SURFデータファイルを登録します。
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public void AddSurfaceFile(string fileName) { surfaceFiles.Add(fileName); }

        /// <summary>
        /// 点群データファイルを登録します。
        /// </summary>
        /// <param name="pointCloudData">点群データ</param>
        public void AddPointCloudFile(ExportPointCloudData pointCloudData) { pointCloudFiles.Add(pointCloudData); }

        /// <summary>
        /// 画像データファイルを登録します。
        /// </summary>
        /// <param name="imageData">画像データ</param>
        public void AddImageFile(ExportImageData imageData)
        {
            this.imageFiles.Add(imageData);
            // Every boundary point expands imageExtents, not just the four that ExportImageFiles
            // reads.
            for (int i = 0; i < imageData.BoundaryPoints.Length; ++i)
            {
                Point3D pt = imageData.BoundaryPoints[i];
                this.imageExtents.ExpandToPoint(pt);
            }
        }

        /// <summary>
        /// ドキュメントデータファイルを登録します。
        /// </summary>
        /// <param name="commonFileData">ドキュメントデータ</param>
        public void AddCommonFile(ExportCommonFileData commonFileData) { commonFiles.Add(commonFileData); }

        /// <summary>
        /// 指定したフォルダ内に、Towise用データを出力します。
        /// </summary>
        /// <returns>成功ならtrue</returns>
        public bool Write(out string dataPath)
        {
            // The step order is fixed: data list for the output folder, data initialisation,
            // per-category records, project and coordinate data, generic data, and then
            // AddNewData, which sets dataPath and whose bool becomes the result.
            this.bridgeApi.GetDataList(folderPath);
            this.bridgeApi.InitData();
            this.ExportCadFiles();
            this.ExportRoadFiles();
            this.ExportImageFiles();
            this.ExportSIMAFiles();
            this.ExportSurfaceFiles();
            this.ExportPointCloudFiles();
            this.ExportCommonFiles();
            this.ExportCoordinateData();
            this.ExportGenericData();
            return this.bridgeApi.AddNewData(out dataPath);
        }
    }
}
