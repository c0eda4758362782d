/*
 * Base calculator for earthwork reports comparing an initial and a final surface, plus the result
 * object it fills. Callers set the boundary, tolerance and output options, then call
 * Calculate(progressBar), which dispatches to the virtual Calculate that subclasses extend to fill
 * m_EarthworkResult. OutputDetailFile then builds an Excel workbook in a temp file through the
 * subclass's WriteDetail, and either exports it to Dorsatra or opens it in Excel, falling back to
 * a save dialog. Progress and cancellation go to the supplied progress control, or to
 * CYRAREX_ProgressBar when none was given.
 */
using System;
using System.Collections.Generic;

using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.DiskIO;
using System.Windows.Forms;
using System.Diagnostics;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Reports.EarthworkCalculator
{
	// abstractクラス
	public abstract class EarthWorkReportCalculator
	{
		#region メンバ変数
		
		/// <summary>
		/// Supplies the coordinate display order read by OutputDetailFile and the WorldView
		/// container used by DeleteVolumeObject.
		/// </summary>
		protected Project m_Project;
		protected Model3D m_InitialSurface;
		protected Model3D m_FinalSurface;
		protected EarthworkResult m_EarthworkResult;
		protected PolySeg m_Boundary;
		/// <summary>
		/// Null until one of the progressBar overloads stores a control; while null, the progress
		/// properties below fall back to CYRAREX_ProgressBar. The stored control stays in use for
		/// later calls made without an argument.
		/// </summary>
		private IProgressBarControl m_Progress;
		/// <summary>
		/// Set to false by the constructor; nothing in this class sets it to true.
		/// </summary>
		protected bool m_CalculationSucceeded;
		/// <summary>
		/// Null by default; DeleteVolumeObject acts only once it is non-null.
		/// </summary>
		protected ISnapIn m_VisualizeObject;

		/// <summary>
		/// Prefix of the temporary workbook name that OutputDetailFile requests from
		/// TemporalDirectory.
		/// </summary>
		internal const string TempDetailFileNamePrefix = "jewod";
		private const string ExcelFileExtension = ".xlsx";
		
		private double m_ErrorTolerance;
		private uint m_Serial;
		private readonly string m_ComputationMethodName;
		private string m_ReportName = string.Empty;
		private bool m_bOutputToDorsatra = false;
		private string m_DorsatraDocumentTitle = string.Empty;
		private bool m_bDorsatraConvertToPdf = false;
		private bool m_bDorsatraOpenPdf = false;
		#endregion





		#region プロパティ

		/// <summary> 計算方法</summary>
		internal abstract ComputationMethodType ComputationMethod
		{
			get;
		}

		/// <summary>
		/// Write-only: a null or open polyseg is ignored without error, so the previously accepted
		/// boundary stays in place.
		/// </summary>
		public PolySeg Boundary
		{
			set
			{
				if (value != null)
				{
					if (value.IsClosed)
						m_Boundary = value;
				}
			}
		}

		/// <summary>
		/// 出力する閾値
		/// </summary>
		/// <remarks>
		/// 差のAbsでこの値を超えたときに出力する
		/// </remarks>
		public double ErrorTolerance
		{
			get
			{
				return m_ErrorTolerance;
			}
			set
			{
				m_ErrorTolerance = value;
			}
		}

		/// <summary>
		/// 関数 GetBoundaryById で取得する最新の境界線のID
		/// </summary>
		public uint BoundarySerial
		{
			get
			{
				return m_Serial;
			}
			set
			{
				m_Serial = value;
			}
		}

		/// <summary>
		/// 出力された値
		/// </summary>
		internal EarthworkResult Result
		{
			get
			{
				return this.m_EarthworkResult;
			}
		}

		/// <summary>計算状態</summary>
		public bool CalculationSucceeded
		{
			get
			{
				return m_CalculationSucceeded;
			}
		}

		/// <summary> 計算方法名</summary>
		protected virtual string ComputationMethodName
		{
			get
			{
				return m_ComputationMethodName;
			}
		}

		/// <summary> Towise出力レポート名</summary>
		public string ReportName
		{
			get
			{
				return m_ReportName;
			}
			set
			{
				m_ReportName = value;
			}
		}

		/// <summary> Towise出力判定（true:Towise出力モード, false:通常モード）</summary>
		public bool OutputToDorsatra
		{
			get
			{
				return m_bOutputToDorsatra;
			}
			set
			{
				m_bOutputToDorsatra = value;
			}
		}

		/// <summary> タイトル行の文字列</summary>
		public string DorsatraDocumentTitle
		{
			get
			{
				return m_DorsatraDocumentTitle;
			}
			set
			{
				m_DorsatraDocumentTitle = value;
			}
		}

		/// <summary> PDF変換を行うか</summary>
		public bool DorsatraConvertToPdf
		{
			get
			{
				return m_bDorsatraConvertToPdf;
			}
			set
			{
				m_bDorsatraConvertToPdf = value;
			}
		}

		/// <summary> PDF出力を開くか</summary>
		public bool DorsatraOpenPdf
		{
			get
			{
				return m_bDorsatraOpenPdf;
			}
			set
			{
				m_bDorsatraOpenPdf = value;
			}
		}

		#endregion






		#region プロパティ・プライベート

		/// <summary>
		/// Each progress setter here targets m_Progress when it is set, otherwise the shared
		/// CYRAREX_ProgressBar, so calling it before any control is supplied is still valid.
		/// </summary>
		protected string ProgressTitle
		{
			set
			{
				if (m_Progress != null)
					m_Progress.Title = value;
				else
					CYRAREX_ProgressBar.Title = value;
			}
		}

		protected string ProgressDescription
		{
			set
			{
				if (m_Progress != null)
					m_Progress.Description = value;
				else
					CYRAREX_ProgressBar.Description = value;
			}
		}

		protected int Progress
		{
			set
			{
				if (m_Progress != null)
					m_Progress.SetProgress(value);
				else
					CYRAREX_ProgressBar.SetProgress(value);
			}
		}

		/// <summary>キャンセルフラグ</summary>
		protected bool Cancelled
		{
			// Reads the cancel state from the same source the progress setters write to.
			get
			{
				if (m_Progress != null)
					return m_Progress.Cancelled;
				else
					return CYRAREX_ProgressBar.Cancelled;
			}
		}
		#endregion






		#region メソッド

		/// <summary>コンストラクタ</summary>
		public EarthWorkReportCalculator(Project project, Model3D initialSurface, Model3D finalSurface)
		{
			m_Project = project;
			m_InitialSurface = initialSurface;
			m_FinalSurface = finalSurface;
			m_CalculationSucceeded = false;
			m_VisualizeObject = null;
		}

		/// <summary>計算の開始</summary>
		public void Calculate(IProgressBarControl progressBar)
		{
			// Store the control first so that every progress update made during the calculation
			// reaches it.
			this.m_Progress = progressBar;

			ProgressTitle = string.Empty;
			ProgressTitle = StrongTypedStringTable.JapaneseEarthworkReport_Calculating;

			// Runs the virtual overload, so the subclass's override does the actual work.
			Calculate();
		}

		/// <summary>
		/// 詳細の出力
		/// </summary>
		/// <returns>ツールの出力が成功したか</returns>
		public bool OutputDetailFile()
		{
			// detail becomes the return value; finished is passed to WriteDetail.
			bool detail,	// 出力状態
				 finished;	// 完了状態

			// Excel ファイルが書き込み可能であったかチェック
			if (!ExcelReportWriter.IsWritableExcel())
				return false;

			// テンポラリフォルダを取得する
			string tempFilePath = TemporalDirectory.GetTempFileName(TempDetailFileNamePrefix, ExcelFileExtension);

			// 初期化
			detail = false;
			finished = false;
			ProgressTitle = StrongTypedStringTable.JapaneseEarthworkReport_OutputDetail;
			Progress = 0;

			// 座標の表示順
			CoordinateOrder coordOrder = m_Project.Units.Coordinate.DisplayType;

			// finished is true only for the four orders that list northing first; any other
			// display order gives false.
			switch (coordOrder)
			{
				case CoordinateOrder.Co_NorthEastElevation: // 北 東 高程
				case CoordinateOrder.Co_NorthWestElevation: // 北 西 高程
				case CoordinateOrder.Co_SouthEastElevation: // 南 東 高程
				case CoordinateOrder.Co_SouthWestElevation: // 南 西 高程
					finished = true;
					break;
				default:
					finished = false;
					break;
			}

			using (ExcelReportWriter writer = new ExcelReportWriter(tempFilePath, false))
			{
				writer.MaxReportCount = 0;

				// 書込み処理
				ProgressDescription = StrongTypedStringTable.JapaneseEarthworkReport_Output;

				// Steps 0 to 6 run in order, but only 0, 1, 5 and 6 have cases; 2, 3 and 4 do
				// nothing. The sheet is removed before the detail sheet is prepared, and the
				// writer is closed last.
				for (int i = 0; i <= 6; i++)
				{
					switch (i)
					{
						// プログレスバーの更新
						case 0:
							Progress = 10;
							break;

						// 作業用 Sheet の削除
						case 1:
							// "Sheet1"使用禁止(Module使用でエラー)
							writer.RemoveFirstSheet();
							
							break;

						// 最終サーフェスの出力
						case 5:
							//1行分
							writer.OneReportRowCount = 1;

							// 最終サーフェス出力先Sheet作成
							writer.PrepareNewSheet(true, true);

							// エクセル保護設定
							writer.NonProtectSave();

							// 計算詳細出力開始
							detail = WriteDetail(writer, finished);

							break;

						// Sheet ファイルを閉じる
						case 6:
							// Closed inside the using block, before the file is handed to Dorsatra
							// or Excel below.
							writer.Close();

							break;
					}
				}
			}

			// Excel ファイルが作成に成功したらコピーを行う
			if (detail)
			{
				// Exceptions from export, launch, copy or open are swallowed, and detail keeps its
				// value. For example, a failed File.Copy still returns true.
				try
				{
					// Towise出力モード
					if (OutputToDorsatra)
					{
						// Only a false return from the export sets the result to false.
						bool bConvertPdf = m_bDorsatraConvertToPdf;

						// 出力失敗
						if (!ExportReportToDorsatraExtension.ExportExcelToDorsatra(m_Project, tempFilePath, bConvertPdf, this.DorsatraDocumentTitle, this.DorsatraOpenPdf))
							detail = false;
					}
					else
					{
						// Excel起動
						ProgressDescription = StrongTypedStringTable.JapaneseEarthworkReport_OpenExcel;

						// When Excel cannot be launched, the user picks a save path; the temp file
						// is copied over any existing file there and opened through the shell.
						// Cancelling the dialog does nothing further.
						if (!ExcelReportWriter.LaunchExcel(tempFilePath))
						{
							// Excel起動失敗
							string title = StrongTypedStringTable.FinishedSurfaceReport_ExcelFilter;
							string str = string.Empty;
							string saveFileName;
							// 保存ダイアログ開く
							if (ReportFileService.InputSaveFileName(title, str, out saveFileName))
							{
								System.IO.File.Copy(tempFilePath, saveFileName, true);
								System.Diagnostics.Process.Start(saveFileName);
							}
						}
					}
				}
				catch (Exception)
				{
				}
			}

			// Cleared on every path that reaches here, whether or not the output succeeded.
			ProgressTitle = string.Empty;

			return detail;
		}

		/// <summary>
		/// 詳細の出力
		/// </summary>
		/// <returns>ツールの出力が成功したか</returns>
		public bool OutputDetailFile(IProgressBarControl progressBar)
		{
			// Replaces any control stored by an earlier call before writing.
			this.m_Progress = progressBar;
			return OutputDetailFile();
		}

		/// <summary> 計算本体;ユーザー定義座標系に依存する。結果はm_EarthworkResult へ格納</summary>
		internal virtual void Calculate()
		{
			// A fresh result on each run, so values from a previous run do not carry over. Its
			// numeric fields start invalid until an override sets them.
			m_EarthworkResult = new EarthworkResult();

			// 出力要素の集計
			m_EarthworkResult.InitialSurface = m_InitialSurface.Name;
			m_EarthworkResult.ComputaionMethod = ComputationMethodName;
			m_EarthworkResult.FinalSurface = m_FinalSurface.Name;
		}

		/// <summary> 計算ポリゴンのビューウィンドウからの削除</summary>
		internal virtual void DeleteVolumeObject()
		{
			// Removes the stored object from the world view by its serial number; does nothing
			// when none was stored.
			if (m_VisualizeObject != null)
				((WorldView)m_Project.GetMemberContainer(MandatoryContainers.WorldView)).Remove(m_VisualizeObject.SerialNumber);
		}

		/// <summary> 詳細ファイル作成本体</summary>
		internal abstract bool WriteDetail(ExcelReportWriter writer, bool finished);
		#endregion
	}


	/// <summary>
	/// Holds the names of the surfaces and method plus the numeric results. The name fields start
	/// as empty strings and each numeric field starts at
	/// FinishedPavementCalculator.TheValueOfInvalid until it is assigned.
	/// </summary>
	public class EarthworkResult
	{
		#region メンバ変数

		private string m_ComputationMethod = string.Empty;
		private string m_InitialSurface = string.Empty;
		private string m_FinalSurface = string.Empty;

		/// <summary>
		/// 計算結果
		/// </summary>
		private double
			m_EvaluatedArea		= FinishedPavementCalculator.TheValueOfInvalid,
			m_CutVolume			= FinishedPavementCalculator.TheValueOfInvalid,
			m_FillVolume		= FinishedPavementCalculator.TheValueOfInvalid,
			m_ComputedVolume	= FinishedPavementCalculator.TheValueOfInvalid,
			m_MaxElevation		= FinishedPavementCalculator.TheValueOfInvalid,
			m_MinElevation		= FinishedPavementCalculator.TheValueOfInvalid,
			m_AverageHeight		= FinishedPavementCalculator.TheValueOfInvalid;


		#endregion






		#region プロパティ

		/// <summary> 使用する計算方式の名前</summary>
		public string ComputaionMethod
		{
			get { return m_ComputationMethod; }
			set { m_ComputationMethod = value; }
		}

		/// <summary> 初期サーフェスの名前</summary>
		public string InitialSurface
		{
			get { return m_InitialSurface; }
			set { m_InitialSurface = value; }
		}

		/// <summary> 最終サーフェスの名前</summary>
		public string FinalSurface
		{
			get { return m_FinalSurface; }
			set { m_FinalSurface = value; }
		}

		/// <summary> 面積</summary>
		public double EvaluatedArea
		{
			get { return m_EvaluatedArea; }
			set { m_EvaluatedArea = value; }
		}

		/// <summary> Cut量</summary>
		public double CutVolume
		{
			get { return m_CutVolume; }
			set { m_CutVolume = value; }
		}

		/// <summary> Fill量</summary>
		public double FillVolume
		{
			get { return m_FillVolume; }
			set { m_FillVolume = value; }
		}

		/// <summary> Cut/Fill差</summary>
		public double ComputedVolume
		{
			get { return m_ComputedVolume; }
			set { m_ComputedVolume = value; }
		}

		/// <summary> 最大値</summary>
		public double MaxElevation
		{
			get { return m_MaxElevation; }
			set { m_MaxElevation = value; }
		}

		/// <summary> 最小値</summary>
		public double MinElevation
		{
			get { return m_MinElevation; }
			set { m_MinElevation = value; }
		}

		/// <summary> 平均高さ</summary>
		public double AverageHeight
		{
			get { return m_AverageHeight; }
			set { m_AverageHeight = value; }
		}

		#endregion
	}
}
