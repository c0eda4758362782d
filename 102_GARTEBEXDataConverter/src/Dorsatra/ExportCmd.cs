/*
 * Builds export jobs for the host's export framework. ValidateData accepts the request when image
 * files are supplied or when at least one selected entity is accepted by an enabled output kind.
 * Export then creates a DorsatraDataExporter, copies the options from the nested
 * DorsatraExportInputData, adds every matching entity and image file, and runs it. GetBoundingBox
 * repeats the same feeding step on an exporter with no file name and merges the per-kind extents
 * into one box. ExportCommonFiles is a static path that feeds only common files to an exporter
 * aimed at the stored cooperation folder.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;

namespace GARTEBEX.Data.Converter.Dorsatra {
	/// <summary>
	/// TOWISEデータのエクスポートを行うコマンドクラスです。
	/// </summary>
	[ExportAtttribute]
	[Guid("05EA9E65-B149-44ED-B2BA-89F9FAF6CB04")]
	public class ExportCmd : IExporter, ILicense {
		/// <summary>
		/// Used only when ValidateData builds its checking exporter; Export and GetBoundingBox
		/// build exporters without it.
		/// </summary>
		private readonly IMessageBoxService mMessageBoxService;
		/// <summary>
		/// One args object is reused for every progress report, so each call overwrites its
		/// percentage; a handler that keeps the object will later see a newer value.
		/// </summary>
		private readonly ProgressEventArgs mProgressArgs = new ProgressEventArgs();

		public ExportCmd(IMessageBoxService messageBoxService) {
			mMessageBoxService = messageBoxService;
		}
		/// <summary>
		/// Handed to the DorsatraDataExporter in Export as its progress callback; it stores the
		/// percentage and raises Progress on the same thread that reports it.
		/// </summary>
		private void SetProgress(int progress) {
			this.mProgressArgs.ProgressPercentage = progress;
			this.Progress(this, this.mProgressArgs);
		}

		/// <summary>
		/// No default extension is offered; the fileName given to Export is passed to the exporter
		/// unchanged.
		/// </summary>
		public string DefaultFileExtension {
			get { return ""; }
		}

		public bool ExportsOnlyOneFile {
			get { return false; }
		}

		public event ProgressEventHandler Progress;

		/// <summary>
		/// Always null and the setter discards any value, so options reach the exporter only
		/// through DorsatraExportInputData.
		/// </summary>
		public IExporterSettings Settings {
			get { return null; }
			set { }
		}

		public string Description {
			get { return StrongTypeStringTable.DorsatraExporter_Description; }
		}

		/// <summary>
		/// Throws ArgumentException before building anything unless inputData is a
		/// DorsatraExportInputData.
		/// </summary>
		public void Export(IProject project, IExportInputData inputData, string fileName) {
			ExportCmd.DorsatraExportInputData data = inputData as ExportCmd.DorsatraExportInputData;
			if (data == null) {
				throw new ArgumentException(StrongTypeStringTable.DorsatraDataExporter_ExportInputDataArgumentException);
			}

			//ファイル出力エクスポート用オブジェクト作成
			DorsatraDataExporter exporter = new DorsatraDataExporter((Brimeto.Vce.Core.Components.Project)project, fileName, data.Selection, data.TargetLayers);

			// The progress callback and options are assigned before any entity is added, so they
			// are in place when exporter.Export() runs at the end.
			exporter.Progress = new DorsatraDataExporter.SetProgress(this.SetProgress);
			exporter.ProductVersion = data.ProductVersion;
			exporter.DataDescription = data.DataDescription;
			exporter.OutputIndividualPointCloud = data.OutputIndividualPointCloud;
			exporter.ExportExistingGround = data.ExportExistingGround;
			exporter.CrossSectionStationInterval = data.CrossSectionStationInterval;

			//CADデータ出力であればCADデータを蓄積
			foreach (ISnapIn ent in data.Selection) {
				//CADデータ対象データの判定（CADデータ）
				if (data.ExportCadFile && exporter.IsTargetCadEntity(ent)) {
					// The five checks are separate ifs, not else-if, so one entity can be added to
					// several kinds when its flags and target tests agree.
					exporter.AddCadEntity(ent);
				}

				//道路データ対象のデータ判定
				if (data.ExportRoadFile && exporter.IsTargetRoadEntity(ent)) {
					exporter.AddRoadEntity(ent);
				}

				//結合地物データ対象データの判定
				if (data.ExportSIMAFile && exporter.IsTargetSIMAEntity(ent)) {
					exporter.AddSIMAEntity(ent);
				}

				//CADデータ対象データの判定（サーフェスモデル）
				if (data.ExportSurfaceFile && exporter.IsTargetSurfaceEntity(ent)) {
					exporter.AddSurfacEntity(ent);
				}

				//CADデータ対象データの判定（点群モデルメタ情報）
				if (data.ExportPointCloudFile && exporter.IsTargetPointCloudEntity(ent)) {
					exporter.AddPointCloudEntity(ent);
				}
			}

			//写真画像ファイル情報追加
			foreach (ExportImageData item in data.ImageFiles) {
				// Image files are added whatever the selection and export flags are; an empty
				// array adds nothing, while a null array throws here.
				exporter.AddImageFile(item);
			}

			//エクスポート実行
			exporter.Export();
		}

		#region IExporter メンバ

		/// <summary>
		/// 出力されるデータの種類を取得します。
		/// </summary>
		public ExporterGroup Group {
			get { return ExporterGroup.Cad; }
		}

		/// <summary>
		/// 出力されるデータがスタンドアロンファイルであるかどうかを示す列挙型の値を取得します。
		/// </summary>
		public FileType ExportType {
			get { return FileType.StandAlone; }
		}

		/// <summary>
		/// エクスポート出力用入力データの検証処理を行います。
		/// </summary>
		/// <param name="project">プロジェクトオブジェクト</param>
		/// <param name="inputData">検証するデータ</param>
		/// <param name="errorList">エラーリスト</param>
		/// <param name="confirmMessage">検証確認メッセージ</param>
		/// <returns>データ検証の結果</returns>
		public ValidationResult ValidateData(IProject project, IExportInputData inputData, out IDictionary errorList, out string confirmMessage) {
			// Starts false and turns true on the first acceptable item found; its final value
			// chooses between Fail and the pass or warning branch.
			bool valid = false;

			//入力データ
			ExportCmd.DorsatraExportInputData data = inputData as ExportCmd.DorsatraExportInputData;
			if (data == null) {
				throw new ArgumentException(StrongTypeStringTable.DorsatraDataExporter_ExportInputDataArgumentException);
			}

			// A new list is created on every call, so the out parameter is never null once the
			// type check has passed.
			errorList = new SortedList();

			//写真データを出力対象としている場合、有効
			if (data.ImageFiles.Length > 0) {
				// Images alone make the request valid, so the entity scan below is skipped
				// entirely.
				valid = true;
			}

			//確認メッセージを初期化
			confirmMessage = string.Empty;

			//Towise出力対象が1つでも含まれているかどうか検証
			if (valid == false) {
				// Built with the message box service and no file name only to run the IsTarget
				// tests; nothing is added to it.
				DorsatraDataExporter exporter = new DorsatraDataExporter((Brimeto.Vce.Core.Components.Project)project, data.TargetLayers, this.mMessageBoxService);
				foreach (ISnapIn ent in data.Selection) {
					//CADデータ対象のデータ判定（CAD）
					if (data.ExportCadFile && exporter.IsTargetCadEntity(ent)) {
						valid = true;
					}
					//道路データ対象のデータ判定（道路）
					if (data.ExportRoadFile && exporter.IsTargetRoadEntity(ent)) {
						valid = true;
					}
					//結合地物データ対象のデータ判定（結合地物）
					if (data.ExportSIMAFile && exporter.IsTargetSIMAEntity(ent)) {
						valid = true;
					}
					//CADデータ対象のデータ判定（サーフェスモデル）
					if (data.ExportSurfaceFile && exporter.IsTargetSurfaceEntity(ent)) {
						valid = true;
					}
					//CADデータ対象のデータ判定（点群モデルメタ情報）
					if (data.ExportPointCloudFile && exporter.IsTargetPointCloudEntity(ent)) {
						valid = true;
					}

					//1つでも有効なデータが見つかったら終了
					if (valid) {
						// Stops at the first accepted entity. Example: with only ExportRoadFile
						// set and three selected entities of which the second is a road target,
						// the loop ends after the second and never tests the third.
						break;
					}
				}
			}

			//Towisw出力対象が1つも含まれていない場合、エラー（エクスポート対象データに不要なデータを含んでいる場合が該当する）
			if (valid == false) {
				string message = StrongTypeStringTable.Dorsatra_Export_Message_PleaseSelectValidEntities;
				// Stored under SelectionErrorKey so the caller can find the message by that key in
				// errorList.
				errorList.Add(DorsatraExportInputData.SelectionErrorKey, message);

				return ValidationResult.Fail;
			} else {
				//Towise出力対象はあるけど、他に不要なデータが含まれていた場合→警告
				//ワーニング対象リスト取得
				string errorcontent = string.Empty;
				// The warning text is title, the entry under SelectionWarningKey, then the line
				// text, joined in that order.
				if (errorList.Contains(DorsatraExportInputData.SelectionWarningKey)) {
					errorcontent = errorcontent + StrongTypeStringTable.Dorsatra_Export_Message_NotSupportedWarningTitle + errorList[DorsatraExportInputData.SelectionWarningKey] + StrongTypeStringTable.UnityLine_Error;
				}
				//警告があった場合のみ文字列を設定（項目を未入力にすると警告が表示できない）
				if (!string.IsNullOrEmpty(errorcontent)) {
					confirmMessage = StrongTypeStringTable.Dorsatra_Export_Message_Confirm;
					// The confirm text is a format string whose first placeholder receives the
					// joined warning text.
					confirmMessage = string.Format(confirmMessage, errorcontent);

					// Reached only when warning text exists, so confirmMessage is non-empty with
					// this result.
					return ValidationResult.WarningOkCancelFail;
				} else {
					confirmMessage = string.Empty;

					// confirmMessage is empty whenever Pass is returned.
					return ValidationResult.Pass;
				}
			}
		}

		/// <summary>
		/// エクスポート問題説明を得ます。  
		/// </summary>
		public string ProblemDescription {
			get { return null; }
		}
		#endregion

		//入出力データクラス
		public class DorsatraExportInputData : IExportInputData {
			/// <summary>
			/// The flags, interval, arrays and selection are set once in the constructor and cannot
			/// change afterwards.
			/// </summary>
			private readonly bool mExportCadFile;
			private readonly bool mExportRoadFile;
			private readonly bool mExportSIMAFile;
			private readonly bool mExportSurfaceFile;
			private readonly bool mExportPointCloudFile;
			private readonly bool mExportExistingGround;
			private readonly double mCrossSectionStationInterval;
			private readonly ExportImageData[] mImageFiles;
			private readonly uint[] mTargetLayers;
			private readonly bool mOutputIndividualPointCloud;
			/// <summary>
			/// These three are not set by the constructor, so they stay null unless assigned;
			/// Export copies ProductVersion and DataDescription to the exporter, and FileName is
			/// never read in this class.
			/// </summary>
			private string mProductVersion;
			private string mDataDescription;
			private string mFileName;
			/// <summary>
			/// Keys used in the errorList built by ValidateData: the error key on failure, the
			/// warning key when the warning text is built.
			/// </summary>
			public const string SelectionErrorKey = "errorselection";
			public const string SelectionWarningKey = "warningselection";
			private readonly ICollectionOfEntities mSelection;
			/// <summary>
			/// Arrays and the selection are kept by reference without null checks, so later changes
			/// to the caller's arrays are seen here.
			/// </summary>
			public DorsatraExportInputData(
					ICollectionOfEntities entitiesToExport,
					bool exportCadFile,
					bool exportRoadFile,
					bool exportSIMAFile,
					bool exportSurfaceFile,
					bool exportPointCloudFile,
					bool exportExistingGround,
					double stationInterval,
					bool outputIndividualPointCloud,
					ExportImageData[] imageFiles,
					uint[] targetLayers
				) {
				this.mSelection = entitiesToExport;
				this.mExportCadFile = exportCadFile;
				this.mExportRoadFile = exportRoadFile;
				this.mExportSIMAFile = exportSIMAFile;
				this.mExportSurfaceFile = exportSurfaceFile;
				this.mExportPointCloudFile = exportPointCloudFile;
				this.mExportExistingGround = exportExistingGround;
				this.mCrossSectionStationInterval = stationInterval;
				this.mImageFiles = imageFiles;
				this.mTargetLayers = targetLayers;
				this.mOutputIndividualPointCloud = outputIndividualPointCloud;
			}

			public bool ExportCadFile { get { return this.mExportCadFile; } }
			public bool ExportRoadFile { get { return this.mExportRoadFile; } }
			public bool ExportSIMAFile { get { return this.mExportSIMAFile; } }
			public bool ExportSurfaceFile { get { return this.mExportSurfaceFile; } }
			public bool ExportPointCloudFile { get { return this.mExportPointCloudFile; } }
			public bool ExportExistingGround { get { return this.mExportExistingGround; } }
			public double CrossSectionStationInterval { get { return this.mCrossSectionStationInterval; } }
			public ExportImageData[] ImageFiles { get { return this.mImageFiles; } }
			public uint[] TargetLayers { get { return this.mTargetLayers; } }
			public bool OutputIndividualPointCloud { get { return this.mOutputIndividualPointCloud; } }
			public string ProductVersion { get { return this.mProductVersion; } set { this.mProductVersion = value; } }
			public string DataDescription { get { return this.mDataDescription; } set { this.mDataDescription = value; } }
			public string FileName { get { return this.mFileName; } set { this.mFileName = value; } }
			public ICollectionOfEntities Selection { get { return this.mSelection; } }
		}

		#region IExporter2 メンバ

		/// <summary>
		/// 現在、サポートされているプロパティを取得します。  
		/// </summary>
		public string[] SupportedPropertyNames {
			get { return null; }
		}
		#endregion

		#region ILicense メンバ
		/// <summary>
		/// Builds a new one-element array on every read.
		/// </summary>
		public Feature[] LicenseCodes {
			get {
				return new Feature[] {
				  // 他のエクスポーター等との容易性のため、既存のSXFImportライセンスを流用
				  Feature.SimaCat3D_Sxf_1
				};
			}
		}

		public bool IsLicenseValid() {
			// Casts the host server to ILicenseServer; if it does not implement that interface the
			// cast throws InvalidCastException rather than returning false.
			return ((ILicenseServer)Brimeto.Vce.Core.Server.TheServer).CanUseFeature(this.LicenseCodes);
		}
		#endregion

		/// <summary>
		///  TOWISE協働ファイル フォルダを取得します。
		/// </summary>
		/// <returns>保存場所</returns>
		public static string GetStoredCooperationFolder() {
			// Starts null and is filled through the out parameter of GetStoredCurrentRootFolder.
			string folder = null;
			DorsatraDataWriter.GetStoredCurrentRootFolder(out folder);
			return folder;
		}

		#region IExporter メンバ

		/// <summary>
		/// データの範囲を取得します。
		/// </summary>
		/// <param name="project">プロジェクトオブジェクト</param>
		/// <param name="inputData">検証するデータ</param>
		/// <param name="extents">データ範囲</param>
		public void GetBoundingBox(IProject project, IExportInputData inputData, out Limits3D extents)
		{
			//入力データ
            ExportCmd.DorsatraExportInputData data = inputData as ExportCmd.DorsatraExportInputData;
            // Same type check as Export and ValidateData, with a literal message instead of the
            // string table.
            if (data == null)
            {
                throw new ArgumentException("エクスポート出力用入力データの型がTowiseExportInputDataクラスと異なります。");
            }

            //ファイル出力エクスポート用オブジェクト作成
            DorsatraDataExporter exporter = new DorsatraDataExporter((Brimeto.Vce.Core.Components.Project)project, "", data.Selection, data.TargetLayers);
            // Only ExportExistingGround is copied here and no progress callback is attached; this
            // exporter is built to collect extents, not to write files.
            exporter.ExportExistingGround = data.ExportExistingGround;

            //CADデータ対象データの判定
            foreach (ISnapIn ent in data.Selection)
            {
                //CADデータ対象データの判定（CADデータ）
                if (data.ExportCadFile && exporter.IsTargetCadEntity(ent))
                {
                    exporter.AddCadEntity(ent);
                }

                //道路データ対象のデータ判定
                if (data.ExportRoadFile && exporter.IsTargetRoadEntity(ent))
                {
                    exporter.AddRoadEntity(ent);
                }

                //結合地物データ対象データの判定
                if (data.ExportSIMAFile && exporter.IsTargetSIMAEntity(ent))
                {
                    exporter.AddSIMAEntity(ent);
                }

                //CADデータ対象データの判定（サーフェスモデル）
                if (data.ExportSurfaceFile && exporter.IsTargetSurfaceEntity(ent))
                {
                    exporter.AddSurfacEntity(ent);
                }

                //CADデータ対象データの判定（点群モデルメタ情報）
                if (data.ExportPointCloudFile && exporter.IsTargetPointCloudEntity(ent))
                {
                    exporter.AddPointCloudEntity(ent);
                }
            }

            //写真画像ファイル情報追加
            foreach (ExportImageData item in data.ImageFiles)
            {
                exporter.AddImageFile(item);
            }

            //BoundingBox取得
            extents = exporter.CadExtents;
            // Starts from the CAD extents and widens by each other kind in turn, so the result
            // covers every kind the exporter reports.
            extents.ExpandToLimits(exporter.ImageExtents);
            extents.ExpandToLimits(exporter.PointExtents);
            extents.ExpandToLimits(exporter.SurfaceExtents);
            extents.ExpandToLimits(exporter.RoadExtents);
            extents.ExpandToLimits(exporter.PointCloudExtents);
		}
		#endregion

		/// <summary>
		/// 共通ファイルを出力します。
		/// </summary>
		public static bool ExportCommonFiles(IProject project, string dataDescription, ExportCommonFileData[] commonFileDatas) {
			// The output location comes from the stored cooperation folder instead of a
			// caller-supplied file name.
			string folder = GetStoredCooperationFolder();
			// A null selection and an empty layer array mean no entities are given; only the
			// common files added below feed this exporter.
			DorsatraDataExporter exporter = new DorsatraDataExporter((Brimeto.Vce.Core.Components.Project)project, folder, (ICollectionOfEntities)null, new uint[0]); 

			exporter.DataDescription = dataDescription;

			//共通ファイル追加
			for (int i = 0; i < commonFileDatas.Length; i++) {
				ExportCommonFileData data = commonFileDatas[i];
				// Files are added in array order; an empty array adds nothing before Export runs.
				exporter.AddCommonFile(data);
			}

			//エクスポート実行
			exporter.Export();

			// True whenever the method returns; this method has no path that returns false.
			return true;
		}
	}
}
