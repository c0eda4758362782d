/*
 * Runs a report on two surface models, an original and an optimized one, through the report
 * engine. Rendering is cancelled and a command is launched unless both surfaces are set, and the
 * view is shown only once `Successed` is true. `InputSaveFileName` stores the chosen output path
 * in `fileName`. `CreateSurfaceImage` captures a plan view of a model to an image file. To do that
 * it first asks `CreateMeasureEntities` to add a temporary scale bar on its own layer, then
 * configures a view filter, and removes the temporary layer, entities and filter once the capture
 * finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Brimeto.Vce.Geometry;

using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.GraphicsEngineHoops;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.Controls;
using static Brimeto.Vce.UI.Controls.InputSettings;
using Brimeto.Vce.UI.HoopsControls;

using GARTEBEX.Data.Converter;
using GARTEBEX.UI.Reports;

namespace GARTEBEX.UI.Reports
{
	/// <summary>
	/// Optimize 표면실적 보고서 핵심 클래스
	/// 최적화 표면과 원본 표면의 높이 차이를 비교하여 엑셀 보고서 생성
	/// </summary>
	[Report]
	[Guid("962E3B75-3AD1-4EB7-A628-D22BC767A4B3")]
	public partial class OptimizeSurfaceReport : ReportBase
	{
		#region 상수
		private const string EXCEL_TEMPLATE_DEFAULT_NAME = "osrep";
		private const string EXCEL_TEMPLATE_EXTENSION = ".xlsx";
		private const string IMAGE_TEMPLATE_NAME = "osrlg";
		private const string IMAGE_EXTENSION = ".jpg";
		/// <summary>
		/// Pixel width passed to the view capture, so every captured image has this width.
		/// </summary>
		private const int IMAGE_WIDTH = 300;
		/// <summary>
		/// Scale-bar text height is this fraction of the bar's target size, e.g. a target of 125
		/// gives a text height of 12.5.
		/// </summary>
		private const double FONT_SCALE_RATIO = 0.1;
		/// <summary>
		/// Margin added around the model extents as a fraction of width and height before the
		/// camera is fitted.
		/// </summary>
		private const double MARGIN_RATIO = 0.2;
		private const double LEGEND_HEIGHT_RATIO = 0.1;
		#endregion

		#region private
		/// <summary>
		/// 해석 보고서 속성창
		/// </summary>
		private ReportProperties properties;

		/// <summary>
		/// 보고서 생성 파일 이름
		/// </summary>
		private string fileName;

		/// <summary>
		/// progress bar 컨트롤
		/// </summary>
		private Brimeto.Vce.Interfaces.ProgressBar.IProgressBarControl progressBarControl;

		/// <summary>
		/// 격자 생성에 사용하는 scale value 배열
		/// </summary>
		private readonly double[] scaleValues =
		{
			1,
			2,
			5,
			10,
			20,
			50
		};
		#endregion

		#region public property
		/// <summary>
		/// Set, Get 파일 경로
		/// </summary>
		public string FilePath { get; set; }

		/// <summary>
		/// 현장명
		/// </summary>
		public string SiteName { get; set; }

		/// <summary>
		/// 시공수량
		/// </summary>
		public string WorkQuantity { get; set; }

		/// <summary>
		/// 시공업체
		/// </summary>
		public string WorkCompany { get; set; }

		/// <summary>
		/// 도면 번호
		/// </summary>
		public string MapNumber { get; set; }

		/// <summary>
		/// 작업자 성명
		/// </summary>
		public string WorkerName { get; set; }

		/// <summary>
		/// 검토자 성명
		/// </summary>
		public string CheckerName { get; set; }

		/// <summary>
		/// 높이 차이 허용치
		/// </summary>
		public double DeltaHeightTolerance { get; set; }

		/// <summary>
		/// 최대 높이 차이
		/// </summary>
		public double MaxDeltaHeight { get; set; }

		/// <summary>
		/// 시공 기간 시작 시점
		/// </summary>
		public DateTime? StartPeriod { get; set; }

		/// <summary>
		/// 시공 기간 일 끝 시점
		/// </summary>
		public DateTime? EndPeriod { get; set; }

		/// <summary>
		/// 원본 표면 모델
		/// </summary>
		public Model3D OriginalSurface { get; set; }

		/// <summary>
		/// 최적화 표면 모델
		/// </summary>
		public Model3D OptimizedSurface { get; set; }

		/// <summary>
		/// 보고서 이미지 드로잉용 윈도우
		/// </summary>
		public Form DrawForm { get; set; }

		/// <summary>
		/// TOWISE에 출력 여부
		/// </summary>
		public bool OutputToDorsatra { get; set; } = false;

		/// <summary>
		/// DORSATRA 문서 제목
		/// </summary>
		public string DorsatraDocumentTitle { get; set; } = "";

		/// <summary>
		/// DORSATRA PDF 변환 여부
		/// </summary>
		public bool DorsatraConvertToPdf { get; set; } = false;

		/// <summary>
		/// DORSATRA PDF 열기 여부
		/// </summary>
		public bool DorsatraOpenPdf { get; set; } = false;
		#endregion

		#region property
		/// <summary>
		/// 보고서 생성 성공 여부
		/// </summary>
		public bool Successed { get; private set; } = false;

		/// <summary>
		/// 보고서 출력 시 오류 메세지
		/// </summary>
		public string ErrorMEssage
		{
			get
			{
				return errorMessage;
			}
		}

		/// <summary>
		/// 오류 메세지
		/// </summary>
		private string errorMessage;
		#endregion

		#region override public function
		public override void InitializeSettings(IReportDefinition definition)
		{
			base.InitializeSettings(definition);
		}

		public override Brimeto.Vce.Interfaces.ProjectSettings.PGObjectCollection GetProperties()
		{
			// Builds the property set once on first request and returns that same instance
			// afterwards.
			if (properties == null)
			{
				properties = new OptimizeSurfaceReportProperties(this);
			}
			return properties;
		}

		public override Feature[] LicenseCodes
		{
			get
			{
				return new Feature[] { Feature.ReportGenerator };
			}
		}

		public override string Key
		{
			get
			{
				return @"OPTIMIZESURFACEREPORT";
			}
		}

		public override ReportFormat SupportedReportFormats
		{
			get
			{
				return ReportFormat.Print;
			}
		}

		/// <summary>
		/// Reports the report as available regardless of `promptUser` or the filter.
		/// </summary>
		public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
		{
			return true;
		}

		/// <summary>
		/// 보고서 렌더링 초기 이벤트 메서드
		/// </summary>
		/// <param name="e"></param>
		public override void ReportRenderingBegin(ReportRenderingBeginArgs e)
		{
			// If either surface is missing, rendering is cancelled and the report command is
			// launched instead; with both surfaces set, nothing here stops rendering.
			if (OriginalSurface == null || OptimizedSurface == null)
			{
				e.Cancel = true;

				CommandLauncher.Launch(@"optimizesurfacereport", null);

				return;
			}
		}

		/// <summary>
		/// 보고서 뷰 표시
		/// </summary>
		/// <param name="context"></param>
		public override void ShowReport(IReportRenderingContext context)
		{
			// The base view is shown only when both surfaces are set and `Successed` is true;
			// otherwise nothing is displayed.
			if (OriginalSurface != null)
			{
				if (OptimizedSurface != null)
				{
					if (Successed)
					{
						base.ShowReport(context);
					}
				}
			}
		}

		public override void Write(IReportStream stream, IReportRenderingContext context)
		{
		}
		#endregion

		#region public function
		/// <summary>
		/// 파일 저장 경로 입력
		/// </summary>
		/// <returns></returns>
		public bool InputSaveFileName()
		{
			string valueFilter = StrongTypedStringTable.FinishedSurfaceReport_ExcelFilter;
			string fileName = string.Empty;
			// When the save dialog service returns false, the method returns false and the stored
			// `fileName` keeps its previous value.
			if (!ReportFileService.InputSaveFileName(valueFilter, fileName, out string path))
			{
				return false;
			}

			// `this.` is required because the local `fileName` above hides the field.
			this.fileName = path;
			return true;
		}
		#endregion

		#region private function
		/// <summary>
		/// 표면 실적 비교 이미지 생성
		/// </summary>
		/// <param name="gem"></param>
		/// <param name="filePath"></param>
		/// <param name="showOriginal"></param>
		/// <returns></returns>
		private bool CreateSurfaceImage(Model3D gem, string filePath, bool showOriginal = true)
		{
			IViewFilter filterConfiguration;
			IRenderingFilterProvider renderingFilterProvider;
			Point3D minLimit;
			Point3D maxLimit;
			double width;
			double height;
			IMemberManagement manager;
			Layer measureViewLayer;
			double imageLegendHeight;
			Project project = (Project)base.Project;
			ISnapIn[] measureSnapIns = null;

			// The model's XY extents set the area to capture and the size the scale bar is chosen
			// against.
			gem.GetLimits(out minLimit, out maxLimit);
			width = maxLimit.X - minLimit.X;
			height = maxLimit.Y - minLimit.Y;

			manager = project.GetMemberContainer(MandatoryContainers.SnapIns);
			// Width and height are passed as the two sizes `CreateMeasureEntities` takes the
			// larger of. The returned layer and entities are removed again in the finally block
			// below.
			measureSnapIns = CreateMeasureEntities(manager, minLimit, width, height, out measureViewLayer, out imageLegendHeight);
			// The legend sits below the model, so its height is counted before the margin is
			// taken. For example, height 50 plus legend 5 gives 55, and a 0.2 margin of 11.
			height += imageLegendHeight;

			// 여백 적용
			minLimit = new Point3D(minLimit.X - width * MARGIN_RATIO, minLimit.Y - height * MARGIN_RATIO - imageLegendHeight, minLimit.Z);
			// Only the right and top edges get the plain margin; the bottom edge is also lowered
			// by the legend height so the scale bar stays inside the capture.
			maxLimit = new Point3D(maxLimit.X + width * MARGIN_RATIO, maxLimit.Y + height * MARGIN_RATIO, maxLimit.Z);

			// A hidden form is created only if none was supplied, and it is kept in `DrawForm` for
			// later calls.
			if (DrawForm == null)
			{
				DrawForm = new Form();
			}

			using (HoopsPlanView hoopsPlanView = new HoopsPlanView(DrawForm))
			{
				ViewFilterCollection viewFilters;
				viewFilters = (ViewFilterCollection)project.GetMemberContainer(MandatoryContainers.ViewFilters);
				hoopsPlanView.AttachProject(project, GraphicCacheType.FullModel, manager);
				hoopsPlanView.BackColor = Color.White;

				// The project's default view filter must be a rendering filter provider; otherwise
				// no image is produced and false is returned.
				renderingFilterProvider = viewFilters.Lookup(viewFilters.DefaultViewFilterSerial) as IRenderingFilterProvider;

				if (renderingFilterProvider == null)
				{
					return false;
				}
				else
				{
					filterConfiguration = GetViewFilterConfiguration((IViewFilter)renderingFilterProvider);
					if (filterConfiguration == null)
					{
						return false;
					}
				}
				// Gathers the type and layer serials this configuration already overrides, so each
				// one can be given an explicit visibility below.
				List<uint> objectTypeSerials = new List<uint>();
				foreach (ITypeBasedRendering obj in filterConfiguration.ImitationTypeOverrides)
				{
					objectTypeSerials.Add(obj.ImitationTypeSerial);
				}
				List<uint> layerSerials = new List<uint>();
				foreach (ILayerBasedRendering obj in filterConfiguration.LayerOverrides)
				{
					layerSerials.Add(obj.LayerSerial);
				}
				// If a computed filter with this name exists, its type and layer overrides are
				// merged in without duplicates.
				ComputedViewFilter computedViewFilter = viewFilters.Lookup(@"6-1_수치지형도_TIN") as ComputedViewFilter;
				if (computedViewFilter != null)
				{
					foreach (ITypeBasedRendering obj in computedViewFilter.ImitationTypeOverrides)
					{
						if (!objectTypeSerials.Contains(obj.ImitationTypeSerial))
							objectTypeSerials.Add(obj.ImitationTypeSerial);
					}
					foreach (ILayerBasedRendering obj in computedViewFilter.LayerOverrides)
					{
						if (!layerSerials.Contains(obj.LayerSerial))
							layerSerials.Add(obj.LayerSerial);
					}
				}
				Guid modelImitationTypeGuid = gem.ImitationTypeGuid;
				// Every collected type serial gets an override entry, so the visibility
				// assignments below always have an entry to set.
				foreach (uint i in objectTypeSerials)
				{
					if (filterConfiguration.ImitationTypeOverrides[i] == null)
					{
						filterConfiguration.ImitationTypeOverrides.Add(i);
					}
				}
				// Only the surface's own type, linear types and text types stay visible. Other
				// types, and serials that don't resolve to an imitation type, are hidden.
				foreach (uint i in objectTypeSerials)
				{
					ImitationEntityType imitationEntityType = project.Concordance.Lookup(i) as ImitationEntityType;
					if (imitationEntityType != null)
					{
						if (modelImitationTypeGuid == imitationEntityType.TypeHandle ||
							imitationEntityType.TypeHandle == ImitationTypeAdministrator.LinearTypeHandle ||
							imitationEntityType.TypeHandle == ImitationTypeAdministrator.TextTypeHandle)
						{
							filterConfiguration.ImitationTypeOverrides[i].Visible = true;
						}
						else
						{
							filterConfiguration.ImitationTypeOverrides[i].Visible = false;
						}
					}
					else
					{
						filterConfiguration.ImitationTypeOverrides[i].Visible = false;
					}
				}

				// The temporary scale layer is given an override entry here; the loop below sets
				// visibility only for the collected layers.
				if (filterConfiguration.LayerOverrides.Contains(measureViewLayer.SerialNumber) == false)
				{
					filterConfiguration.LayerOverrides.Add(measureViewLayer.SerialNumber);
				}
				// Each collected layer is hidden, except the scale layer when `showOriginal` is
				// true and that layer is among them.
				foreach (uint i in layerSerials)
				{
					if (filterConfiguration.LayerOverrides[i] == null)
					{
						filterConfiguration.LayerOverrides.Add(i);
					}
					filterConfiguration.LayerOverrides[i].Visible =
						showOriginal ? (i == measureViewLayer.SerialNumber) : false;
				}

				// Applies the configured filter and fits both the transform and the camera to the
				// padded extents.
				hoopsPlanView.ViewFilter = filterConfiguration.SerialNumber;
				hoopsPlanView.SetTransformationMatrix(minLimit.X, minLimit.Y, maxLimit.X, maxLimit.Y);
				hoopsPlanView.SetCameraToArea(minLimit.X, minLimit.Y, maxLimit.X, maxLimit.Y);

				// 뷰캡쳐하여 bitmap으로 획득
				using (ViewCaptureClass viewCaptureUtility = hoopsPlanView.GetViewCaptureUtility())
				{
					// The model is drawn solid black for the capture, and its previous mode and
					// color are restored in the finally block.
					DisplayMode oldMode = gem.Mode;
					Color oldColor = gem.Color;
					try
					{
						gem.Mode = DisplayMode.Solid;
						gem.Color = Color.Black;

						LineDisplayType lineType = LineDisplayType.LightShade;
						ScaleDisplayType scaleType = ScaleDisplayType.HundredPercent;
						GridLines grid = null;
						// Grid settings exist only when the view container is a `WorldView`;
						// otherwise the defaults above are kept and nothing is restored.
						if (hoopsPlanView.ProjectViewContainer != null)
						{
							if (hoopsPlanView.ProjectViewContainer is WorldView)
							{
								grid = ((WorldView)hoopsPlanView.ProjectViewContainer).GridLines;
							}
						}
						if (grid != null)
						{
							lineType = grid.LineDisplayType;
							scaleType = grid.ScaleBarType;
						}

						// The grid and scale bar are hidden only during the capture, and this
						// inner finally restores them even if the capture throws.
						try
						{
							if (grid != null)
							{
								grid.LineDisplayType = LineDisplayType.HideAll;
								grid.ScaleBarType = ScaleDisplayType.None;
							}

							// Writes the image to `filePath` at the fixed width; a returned width
							// of zero is treated as a failed capture.
							Size captureSize = viewCaptureUtility.ViewCapture(
								filePath,
								hoopsPlanView.BackColor,
								IMAGE_WIDTH,
								true);

							if (captureSize.Width == 0)     // failed capture
							{
								// Shows the error and returns false; the outer finally still runs
								// and performs its cleanup.
								viewFilters.Remove(filterConfiguration.SerialNumber);
								VceMessageBox.ShowError(StrongTypedStringTable.FinishedSurfaceReport_Error_FailedToCaptureView);
								return false;
							}
						}
						finally
						{
							if (grid != null)
							{
								grid.LineDisplayType = lineType;
								grid.ScaleBarType = scaleType;
							}
						}
					}
					catch (OutOfMemoryException)
					{
						// The out-of-memory case is passed to the view and no false is returned,
						// so execution goes on past the using blocks to `return true`.
						hoopsPlanView.HoopsOutOfMemoryException();
					}
					catch (Win32Exception e)
					{
						VceMessageBox.ShowError(e.Message);
						return false;
					}
					catch (Exception e)
					{
						VceMessageBox.ShowError(e.Message);
						return false;
					}
					finally
					{
						// Runs on every exit from the try block. It removes the scale layer, the
						// four scale entities and the filter configuration from the project, then
						// restores the model's display settings.
						LayerCollection layers = (LayerCollection)base.Project.GetMemberContainer(MandatoryContainers.Layers);
						layers.Remove(measureViewLayer.SerialNumber);
						foreach (ISnapIn snapIn in measureSnapIns)
						{
							manager.Remove(snapIn.SerialNumber);
						}
						viewFilters.Remove(filterConfiguration.SerialNumber);
						gem.Mode = oldMode;
						gem.Color = oldColor;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// 측정용 스케일 레이어와 스케일 엔티티를 생성하고 반환
		/// </summary>
		/// <param name="manager"></param>
		/// <param name="minLimit"></param>
		/// <param name="heightDiff"></param>
		/// <param name="gap"></param>
		/// <param name="measureViewLayer"></param>
		/// <param name="imageLegendHeight"></param>
		/// <returns></returns>
		private ISnapIn[] CreateMeasureEntities(
			IMemberManagement manager,
			Point3D minLimit,
			double heightDiff,
			double gap,
			out Layer measureViewLayer,
			out double imageLegendHeight)
		{
			// Adds a new layer to the project that holds only the scale bar, so the capture filter
			// can show or hide it as one unit.
			LayerCollection layers = (LayerCollection)base.Project.GetMemberContainer(MandatoryContainers.Layers);
			measureViewLayer = (Layer)layers.Add(typeof(Layer));
			measureViewLayer.Name = "measure_scale";
			measureViewLayer.DefaultColor = Color.White;
			measureViewLayer.LineStyle = 0;
			measureViewLayer.Protected = false;
			measureViewLayer.LineWeight = 0;
			measureViewLayer.Locked = false;
			measureViewLayer.Frozen = false;

			#region 스케일 계산
			// Picks a round bar length from `scaleValues` times a factor: the largest candidate
			// not above 1.25 times the larger size. For width 100 and height 40 the target is 125.
			// Factor 1 ends at 50, factor 50 gives 50 and 100, then 250 exceeds it, so the result
			// is 100. A target below 1 returns 1, the initial `tempScale`.
			double targetSize = Math.Max(heightDiff, gap) * 1.25;
			double tempScale = 1;
			double getScale(double factor)
			{
				foreach (double value in scaleValues)
				{
					double temp = value * factor;
					if (temp > targetSize)
					{
						if (double.IsNaN(tempScale))
						{
							tempScale = temp;
						}

						return tempScale;
					}
					else
					{
						tempScale = temp;
					}
				}
				// When all six candidates fit under the target, the search repeats with the factor
				// multiplied by 50, carrying the last fitting value in `tempScale`.
				return getScale(factor * 50);
			}
			double mapScale = getScale(1);
			#endregion

			// The "#,#" format inserts group separators, so a scale of 2500 is shown as "2,500" in
			// cultures using a comma.
			string textValue = string.Format(StrongTypedStringTable.OptimizeSurfaceReport_Format_Measure, mapScale.ToString("#,#"));
			double textHeight = targetSize * FONT_SCALE_RATIO;
			// Every vertical offset in the legend is a multiple of this gap: 6.25 for a target of
			// 125.
			double horizontalGap = textHeight * 0.5;
			// The label is centered over the bar's midpoint and attached at its top-center, one
			// gap below the model's lower edge, at Z 4.
			Point3D textPosition = new Point3D(minLimit.X + mapScale / 2.0, minLimit.Y - horizontalGap, 4);
			MText text = (MText)manager.Add(typeof(MText));
			text.TextString = textValue;
			text.Layer = measureViewLayer.SerialNumber;
			text.TextStyleSerial = 45;
			text.Height = textHeight;
			text.AttachPoint = AttachmentPoint.TopCenter;
			text.Point0 = textPosition;

			uint layerSerial = measureViewLayer.SerialNumber;
			// Every line is created through the manager on the scale layer, so each ends up in the
			// array the caller later removes.
			Line makeLine(Point3D A, Point3D B)
			{
				Line line = (Line)manager.Add(typeof(Line));
				line.Layer = layerSerial;
				line.V1 = A;
				line.V2 = B;
				return line;
			}

			// The bar runs from the model's left edge for `mapScale` units, two gaps below the
			// lower edge. With min Y 0 and gap 6.25, it lies at Y -12.5.
			Point3D startPos = new Point3D(minLimit.X, minLimit.Y - (horizontalGap * 2), 4);
			Point3D endPos = new Point3D(startPos.X + mapScale, startPos.Y, 4);

			Line horizontalLine = makeLine(startPos, endPos);

			// End ticks extend half a gap above and below the bar; in the example they span Y
			// -15.625 to -9.375.
			Point3D point = new Point3D(startPos.X, startPos.Y - (horizontalGap / 2), 4);
			Point3D point2 = new Point3D(startPos.X, startPos.Y + (horizontalGap / 2), 4);

			Line leftLine = makeLine(point, point2);

			Point3D point3 = new Point3D(endPos.X, endPos.Y - (horizontalGap / 2), 4);
			Point3D point4 = new Point3D(endPos.X, endPos.Y + (horizontalGap / 2), 4);

			Line rightLine = makeLine(point3, point4);
			// The legend height of 3.5 gaps (21.875 in the example) is what the caller adds to the
			// height and subtracts from the bottom limit.
			imageLegendHeight = horizontalGap * 3.5;

			// Returns the label and three lines so the caller can remove exactly these entities
			// after capture.
			return new ISnapIn[]
			{
				text,
				horizontalLine,
				leftLine,
				rightLine
			};
		}

		/// <summary>
		/// 퍼센테지 포맷 문자열 반환
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public string GetPercentageFormatString(double value)
		{
			// Values above 1 or below 0.00001 get the plain integer format "0". NaN fails both
			// tests and every loop test, so it also ends with "0".
			if (value > 1.0 || value < 0.00001)
			{
				return @"0";
			}
			string result = @"0.";
			// Stops at the first power of ten the value reaches and returns "0." followed by one
			// fewer zero than that exponent. 0.5 gives "0.", 0.03 gives "0.0", and 0.0004 gives
			// "0.000".
			for (int i = 1; i <= 10; ++i)
			{
				if (value >= Math.Pow(10, -i))
				{
					return result;
				}
				result += @"0";
			}
			return @"0";
		}
		#endregion

		#region nested class
		/// <summary>
		/// 보고서 속성창 (불필요한 기본 항목 제거)
		/// </summary>
		private class OptimizeSurfaceReportProperties : ReportProperties
		{
			/// <summary>
			/// Removes six of the standard report property groups, so the property window shows
			/// only the groups this report keeps.
			/// </summary>
			public OptimizeSurfaceReportProperties(ReportBase report) : base(report)
			{
				Remove(m_PGOAutomaticDisplayOptions);
				Remove(m_PGOReportSelection);
				Remove(m_PGOSaveReportDataToDisk);
				Remove(m_PGOShowViewFloated);
				Remove(m_PGOReportHeader);
				Remove(m_PGOReportFooter);
			}

			protected override bool Save()
			{
				return base.Save();
			}
		}
		#endregion
	}
}
