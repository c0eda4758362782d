/*
 * Shows every image in the image cache as a page thumbnail and lets the user add, remove and
 * process source sheets. Files come in through the two import buttons or by drag and drop. Each
 * PDF goes through a page-range dialog, then each chosen page is rendered to a JPEG in a new temp
 * folder, imported into the cache, and has its filtered vector linework exported as an .asl file
 * beside the cached image. Plain image files are imported into the cache in one batch inside a
 * progress dialog. After imports the list is rebuilt from CImageCache. On first load the project
 * registry and the image cache are closed and reloaded before the thumbnails are built.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Pdftools.Pdf2Img;
using Pdftools.Render;
using Brimeto.Vis.Model;
using Brimeto.Vis.PdfDataReader;
using Brimeto.Vis.PdfImporter;
using Brimeto.Vis.UI.Core;

namespace Brimeto.Vis.UI.PdfCommands
{
	public partial class CSourceSheetGallery : CWindow
	{
		/// <summary>
		/// Set by _OnLoaded so the registry and cache reload runs once, even if WPF raises Loaded
		/// again for this window.
		/// </summary>
		protected bool m_bLoaded;

		public CSourceSheetGallery()
		{
			InitializeComponent();
			// Handlers are wired only at run time, so the designer never reaches the string table,
			// registry or image cache.
			if (!CWpf.IsDesignMode(this))
			{
				_TranslateText();
				m_oListPages.Drop += _OnFileDrop;
				m_oListPages.DragOver += _OnDragOver;
				m_oListPages.PreviewKeyDown += _OnListPagesPreviewKeyDown;
				m_oListPages.SelectionChanged += _OnListPagesSelectionChanged;
				m_oButtonImportPdf.Click += _OnButtonImportPdf;
				m_oButtonImportImages.Click += _OnButtonImportImages;
				m_oButtonExtractCrossSection.Click += _OnButtonExtractCrossSection;
				m_oButtonDeleteSheet.Click += _OnButtonDeleteSheet;
				m_oListPages.MouseDoubleClick += _OnMouseDoubleClickList;
				base.Loaded += _OnLoaded;
			}
		}

		protected virtual void _OnDragOver(object sender, DragEventArgs e)
		{
			// The copy cursor is offered when at least one dropped name has a supported extension.
			// Otherwise the drag is refused and marked handled.
			if (!_CanDrop(e.Data))
			{
				e.Effects = DragDropEffects.None;
				e.Handled = true;
				return;
			}
			e.Effects = DragDropEffects.Copy;
		}

		protected virtual void _OnFileDrop(object sender, DragEventArgs e)
		{
			if (!_CanDrop(e.Data))
			{
				e.Effects = DragDropEffects.None;
				e.Handled = true;
				return;
			}
			// Errors are already shown inside _ImportDroppedFiles, so its result is only tested
			// here. The list is reloaded even after a failure, so pages imported before the
			// failure still appear.
			_ImportDroppedFiles(e.Data).Failed();
			_LoadThumbnailsFromCache();
		}

		/// <summary>
		/// Handles dropped files in drop order and skips unsupported names. Each PDF goes at once
		/// through the page dialog and import, while other images are collected and imported
		/// together at the end. For a drop of a.png, b.pdf and c.jpg, b.pdf is handled first, then
		/// a.png and c.jpg as one batch. A failed or cancelled PDF returns at once without a
		/// message here, so none of the later files or collected images are imported.
		/// </summary>
		protected virtual CResult _ImportDroppedFiles(IDataObject oDataObject)
		{
			try
			{
				string[] oFilenames = oDataObject.GetData(DataFormats.FileDrop, true) as string[];
				List<string> list = new List<string>();
				foreach (string sFilename in oFilenames)
				{
					if (_IsSupportedFileType(sFilename))
					{
						switch (Path.GetExtension(sFilename).ToUpper().TrimStart('.'))
						{
						case "PDF":
						{
							CResult oPdfResult = _ShowPdfPageSelectAndImport(sFilename);
							if (oPdfResult.Failed())
							{
								return oPdfResult;
							}
							break;
						}
						default:
							list.Add(sFilename);
							break;
						}
					}
				}
				CResult oImportResult = _ImportImages(list);
				if (!oImportResult.Failed())
				{
					return CResult.Success;
				}
				// Cancellation is a normal user choice, so only real errors get a message box. The
				// result is returned either way.
				if (oImportResult.m_nError != WINERROR.CANCELLED)
				{
					CMessageBox.ShowError(this, oImportResult.m_sError);
				}
				return oImportResult;
			}
			catch (Exception ex)
			{
				return CResult.FromException(ex);
			}
		}

		/// <summary>
		/// Any exception while reading the drag data counts as "cannot drop" rather than escaping
		/// into the drag events.
		/// </summary>
		protected virtual bool _CanDrop(IDataObject oDataObject)
		{
			try
			{
				if (!oDataObject.GetDataPresent(DataFormats.FileDrop))
				{
					return false;
				}
				string[] oFilenames = oDataObject.GetData(DataFormats.FileDrop, true) as string[];
				foreach (string sFilename in oFilenames)
				{
					if (_IsSupportedFileType(sFilename))
					{
						return true;
					}
				}
				return false;
			}
			catch (Exception)
			{
				return false;
			}
		}

		protected virtual bool _IsSupportedFileType(string sFilename)
		{
			try
			{
				// The comparison is case-insensitive because the extension is upper-cased and its
				// dot removed. "scan.Jpeg" gives "JPEG" and is accepted, while "scan.tiff" gives
				// "TIFF" and is rejected because only "TIF" is listed. An exception from the path
				// call returns false.
				string sExtension = Path.GetExtension(sFilename).ToUpper().TrimStart('.');
				if (sExtension == "PDF" || sExtension == "BMP" || sExtension == "JPG" || sExtension == "JPEG" || sExtension == "PNG" || sExtension == "TIF")
				{
					return true;
				}
				return false;
			}
			catch (Exception)
			{
				return false;
			}
		}

		protected virtual void _TranslateText()
		{
			base.Title = StrongTypedStringTable.CSourceSheetGallery_Title;
			m_oDialogHeader.HeaderText = StrongTypedStringTable.CSourceSheetGallery_HeaderText;
			m_oDialogHeader.HeaderDescription = StrongTypedStringTable.CSourceSheetGallery_HeaderDescription;
			m_oLabelGalleryActions.Content = StrongTypedStringTable.CSourceSheetGallery_LabelGalleryActions;
			m_oButtonImportPdf.Content = StrongTypedStringTable.CSourceSheetGallery_ButtonImportPdf;
			m_oButtonImportImages.Content = StrongTypedStringTable.CSourceSheetGallery_ButtonImportImages;
			m_oLabelSheetActions.Content = StrongTypedStringTable.CSourceSheetGallery_LabelSheetActions;
			m_oButtonExtractCrossSection.Content = StrongTypedStringTable.CSourceSheetGallery_ButtonExtractCrossSection;
			m_oButtonDeleteSheet.Content = StrongTypedStringTable.CSourceSheetGallery_ButtonDeleteSheet;
		}

		protected virtual void _OnListPagesPreviewKeyDown(object sender, KeyEventArgs e)
		{
			// Runs the same code as the extract button. Null sender and args are passed because
			// that handler does not read them.
			if (e.Key == Key.Return)
			{
				_OnButtonExtractCrossSection(null, null);
			}
		}

		protected virtual void _OnListPagesSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Also called with null arguments after the list is rebuilt, since it reads only the
			// list's current selection.
			bool enabled = m_oListPages.SelectedItems.Count > 0;
			m_oButtonDeleteSheet.IsEnabled = enabled;
			m_oButtonExtractCrossSection.IsEnabled = enabled;
		}

		public virtual void _OnButtonImportPdf(object sender, RoutedEventArgs e)
		{
			try
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Multiselect = false;
				openFileDialog.FilterIndex = 1;
				openFileDialog.Title = StrongTypedStringTable.CSourceSheetGallery_SelectPdfFilesTitle;
				openFileDialog.Filter = StrongTypedStringTable.CSourceSheetGallery_SelectPdfFilesFilter;
				// Only an explicit cancel of the file dialog returns here.
				if (openFileDialog.ShowDialog() == false)
				{
					return;
				}
				CResult val = _ShowPdfPageSelectAndImport(openFileDialog.FileName);
				if (val.Failed())
				{
					if (val.m_nError != WINERROR.CANCELLED)
					{
						CMessageBox.ShowError(null, val.m_sError);
					}
					// Thumbnails are reloaded after a failed import too, because pages imported
					// before the failure are already in the cache.
					_LoadThumbnailsFromCache();
					return;
				}
				else
				{
					val = _LoadThumbnailsFromCache();
					if (!val.Failed())
					{
						return;
					}
				}
				CMessageBox.ShowError(this, val.m_sError);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The page-range dialog supplies both the page list and the render DPI. Closing it without
		/// confirming returns Cancelled, which callers treat as silent.
		/// </summary>
		protected virtual CResult _ShowPdfPageSelectAndImport(string sFilename)
		{
			try
			{
				CDlgSelectPageRanges cDlgSelectPageRanges = new CDlgSelectPageRanges(sFilename, this);
				if (!cDlgSelectPageRanges.ShowDialog())
				{
					return CResult.Cancelled;
				}
				CResult val = _ImportPdfPages(sFilename, cDlgSelectPageRanges.m_oPageRanges, cDlgSelectPageRanges.m_nDpi);
				if (val.Failed())
				{
					return val;
				}
				return CResult.Success;
			}
			catch (Exception ex)
			{
				return CResult.FromException(ex);
			}
		}

		/// <summary>
		/// Parses a comma-separated list of single pages or "start-end" ranges. Pages are 1-based
		/// and must not exceed nDocumentPageCount. Duplicates are dropped and first-seen order is
		/// kept. With 5 pages, "3,1-4,2" gives [3,1,2,4]: "3" adds 3, "1-4" adds 1, 2 and 4, and
		/// "2" is already present. An empty or all-comma string returns Success with an empty list.
		/// </summary>
		public static CResult ParsePageRanges(string sPageList, int nDocumentPageCount, out List<int> oPages)
		{
			try
			{
				oPages = new List<int>();
				string[] oRanges = sPageList.Split(new char[1]
				{
					','
				}, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < oRanges.Length; i++)
				{
					// Empty parts are removed, so "-3" and "5-" parse as the single pages 3 and 5.
					// "1-2-3" has three bounds and is rejected. Because '-' is a separator, a
					// negative number can never reach int.Parse.
					string[] oRangeBounds = oRanges[i].Split(new char[1]
					{
						'-'
					}, StringSplitOptions.RemoveEmptyEntries);
					if (oRangeBounds.Length != 1 && oRangeBounds.Length != 2)
					{
						// Only this path and the exception path set oPages to null. The other
						// error returns leave the pages collected so far.
						oPages = null;
						return new CResult(WINERROR.INVALID_PARAMETER, StrongTypedStringTable.CSourceSheetGallery_InvalidPageRange);
					}
					int nStartPage = int.Parse(oRangeBounds[0]);
					if (nStartPage < 1)
					{
						return new CResult(WINERROR.INVALID_PARAMETER, StrongTypedStringTable.CSourceSheetGallery_PageNumberCannotBeNegative);
					}
					if (nStartPage > nDocumentPageCount)
					{
						return new CResult(WINERROR.INVALID_PARAMETER, StrongTypedStringTable.CSourceSheetGallery_PageNumberExceedsDocumentPages);
					}
					if (oRangeBounds.Length == 1)
					{
						if (!oPages.Contains(nStartPage))
						{
							oPages.Add(nStartPage);
						}
						continue;
					}
					int nEndPage = int.Parse(oRangeBounds[1]);
					if (nEndPage < 1)
					{
						return new CResult(WINERROR.INVALID_PARAMETER, StrongTypedStringTable.CSourceSheetGallery_PageNumberCannotBeNegative);
					}
					if (nEndPage < nStartPage)
					{
						return new CResult(WINERROR.INVALID_PARAMETER, StrongTypedStringTable.CSourceSheetGallery_EndPageCannotBeLessThanStartPage);
					}
					if (nEndPage > nDocumentPageCount)
					{
						return new CResult(WINERROR.INVALID_PARAMETER, StrongTypedStringTable.CSourceSheetGallery_PageNumberExceedsDocumentPages);
					}
					for (int j = nStartPage; j <= nEndPage; j++)
					{
						if (!oPages.Contains(j))
						{
							oPages.Add(j);
						}
					}
				}
				return CResult.Success;
			}
			catch (Exception)
			{
				// Non-numeric or too-large text makes int.Parse throw, and that ends here as the
				// generic invalid-range error.
				oPages = null;
			}
			return new CResult(WINERROR.INVALID_PARAMETER, StrongTypedStringTable.CSourceSheetGallery_InvalidPageRange);
		}

		/// <summary>
		/// Renders each requested page and imports it, in list order, inside a modal progress
		/// dialog. The temp folder is named by a new GUID, so repeated imports of the same PDF
		/// never share image files. The file is opened twice: the converter rasterises pages and
		/// the PdfDocument reads their vector content.
		/// </summary>
		protected virtual CResult _ImportPdfPages(string sFilename, List<int> oPages, int nDpi)
		{
			try
			{
				Converter converter = null;
				CDlgProgress cDlgProgress = null;
				string sTempFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString().Trim('{', '}'));
				Directory.CreateDirectory(sTempFolder);
				string sFilenamePrefix = Path.Combine(sTempFolder, Path.GetFileNameWithoutExtension(sFilename));
				// The license key is set before the converter is constructed and opened.
				Converter.SetLicenseKey(PdfToolsLicenseKeys.ConverterKey);
				converter = new Converter();
				if (!converter.Open(sFilename, ""))
				{
					return new CResult(WINERROR.FILE_NOT_FOUND, string.Format(StrongTypedStringTable.CSourceSheetGallery_FailedToOpenPDF, sFilename));
				}
				PdfDocument pdfDocument = new PdfDocument();
				if (!pdfDocument.Open(sFilename))
				{
					return new CResult(WINERROR.FILE_NOT_FOUND, string.Format(StrongTypedStringTable.CSourceSheetGallery_FailedToOpenPDF, sFilename));
				}
				converter.DPI = nDpi;
				converter.RotateMode = PDFRotateMode.eRotateAttribute;
				CResult oResult;
				cDlgProgress = new CDlgProgress(StrongTypedStringTable.CSourceSheetGallery_ImportProgressTitle, delegate(IProgress oProgress)
				{
					oProgress.SetProgressRange(oPages.Count);
					for (int i = 1; i <= oPages.Count; i++)
					{
						if (oProgress.IsCancelled())
						{
							return new CResult(WINERROR.CANCELLED, StrongTypedStringTable.OperationCancelled);
						}
						oProgress.SetProgressText(string.Format(StrongTypedStringTable.CSourceSheetGallery_ImportProgress, oPages[i - 1], i, oPages.Count));
						// For "site.pdf" and page 7 this gives "<temp>/<guid>/site_pg7.jpg".
						string sImageFilename = $"{sFilenamePrefix}_pg{oPages[i - 1]}.jpg";
						if (!converter.CreateImage(sImageFilename))
						{
							converter.Close();
							return new CResult(WINERROR.NOT_SUPPORTED, StrongTypedStringTable.CSourceSheetGallery_FailedToCreateImage);
						}
						// A false result carrying the already-used code is let through. Any other
						// render failure closes the converter and reports the error code in the
						// message.
						if (!converter.RenderPage(oPages[i - 1]) && converter.ErrorCode != PDFCode.RENDERCONVERTERS_E_ALREADY_USED)
						{
							converter.Close();
							return new CResult(WINERROR.NOT_SUPPORTED, string.Format(StrongTypedStringTable.CSourceSheetGallery_FailedToRenderImage, converter.ErrorCode));
						}
						// The JPEG is closed before the cache imports it, so the cache reads the
						// finished file.
						converter.CloseImage();
						// Cancellation is checked before each render and again after it, so a
						// cancel during rendering still stops before the page is imported.
						if (oProgress.IsCancelled())
						{
							return new CResult(WINERROR.CANCELLED, StrongTypedStringTable.OperationCancelled);
						}
						CImageInfo oImageInfo = null;
						// The returned image info gives the cached image path, which decides where
						// the .asl file goes.
						oResult = CImageCache.Get().ImportSingleImage(sImageFilename, out oImageInfo);
						if (oResult.Failed())
						{
							return oResult;
						}
						oResult = _ExtractVectorData(oProgress, pdfDocument, oImageInfo, oPages[i - 1]);
						if (oResult.Failed())
						{
							return oResult;
						}
						var cropBox = pdfDocument.Document.Page.CropBox;
						// A crop box whose lower-left corner is not at the origin only raises a
						// warning box. The page is still imported, and the warning can appear once
						// per page.
						if (cropBox.lowerLeftX != 0.0 || cropBox.lowerLeftY != 0.0)
						{
							MessageBox.Show(StrongTypedStringTable.CSourceSheetGallery_CropBoxWarning, StrongTypedStringTable.CSourceSheetGallery_HeaderText, MessageBoxButton.OK, MessageBoxImage.Exclamation);
						}
						oProgress.UpdateProgress(1.0);
					}
					return CResult.Success;
				}, CWpf.GetAncestor(this, typeof(Window)) as Window);
				cDlgProgress.CancelButton.Content = StrongTypedStringTable.ButtonCancel;
				// The dialog does not show its own errors, so the caller can suppress
				// cancellations and choose where errors are shown.
				cDlgProgress.m_bShowMessageBoxOnErrors = false;
				oResult = cDlgProgress.ShowDialog();
				if (oResult.Failed())
				{
					converter.Close();
					return oResult;
				}
				converter.Close();
				return CResult.Success;
			}
			catch (Exception ex)
			{
				return CResult.FromException(ex);
			}
		}

		/// <summary>
		/// Reads one page's vectors and filters them. A null read or a false simplification is
		/// reported as Cancelled, not as an error. Horizontal, vertical and grid lines are marked
		/// first and then removed, and elements shorter than the profile minimum are dropped last.
		/// The thresholds come from CDefaultProfile.
		/// </summary>
		protected virtual CResult _ExtractVectorData(IProgress oProgress, PdfDocument oVectorReader, CImageInfo oImageInfo, int nPageNumber)
		{
			try
			{
				PdfPage pdfPage = oVectorReader.Read(oProgress, nPageNumber);
				if (pdfPage == null)
				{
					return CResult.Cancelled;
				}
				if (!pdfPage.SimplifyLinework(oProgress, joinVectors: true, fastSync: true, bSplitPolylines: false))
				{
					return CResult.Cancelled;
				}
				pdfPage.MarkHorizontalLines();
				pdfPage.MarkVerticalLines();
				pdfPage.MarkGridLines(CDefaultProfile.fGrid_MinimumLineLength.Value, CDefaultProfile.fGrid_MaximumLineDistance.Value);
				pdfPage.DeleteGrids();
				pdfPage.DeleteHorizontalLines();
				pdfPage.DeleteVerticalLines();
				pdfPage.DeleteShortElements(CDefaultProfile.fMinimumLineLength.Value);
				// The .asl file shares the cached image's path, so "…/site_pg7.jpg" becomes
				// "…/site_pg7.asl". It is written only when some linework survives the filtering.
				string sAslFilename = Path.ChangeExtension(oImageInfo.GetImagePath(), "asl");
				if (pdfPage.m_oLinework.Count > 0)
				{
					pdfPage.Export(sAslFilename);
				}
				return CResult.Success;
			}
			catch (Exception ex)
			{
				return CResult.FromException(ex);
			}
		}

		protected virtual void _OnButtonDeleteSheet(object sender, RoutedEventArgs e)
		{
			_DeleteSelectedItems();
		}

		protected virtual void _OnMouseDoubleClickList(object sender, MouseButtonEventArgs e)
		{
			// Double-clicks on the list's scrollbar, such as quick clicks on its arrows, must not
			// open the extraction wizard.
			if (CWpf.GetAncestor(e.OriginalSource as DependencyObject, typeof(ScrollBar)) is ScrollBar)
			{
				return;
			}
			_OnButtonExtractCrossSection(null, null);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// At window level Delete removes the selected sheets after confirmation, Enter opens
			// the extraction wizard, and every other key goes to the base window.
			if (e.Key == Key.Delete)
			{
				e.Handled = true;
				_DeleteSelectedItems();
			}
			else if (e.Key == Key.Return || e.Key == Key.Enter)
			{
				_OnButtonExtractCrossSection(null, null);
				e.Handled = true;
			}
			else
			{
				base.OnKeyDown(e);
			}
		}

		/// <summary>
		/// Asks for confirmation, removes the selected thumbnails from the list, then deletes their
		/// images from the cache inside a progress dialog that has no owner window. The list is not
		/// reloaded afterwards. Errors from the dialog are shown, and exceptions are caught and
		/// dropped.
		/// </summary>
		protected virtual void _DeleteSelectedItems()
		{
			try
			{
				if (CMessageBox.ShowYesNo(this, StrongTypedStringTable.CSourceSheetGallery_DeleteImageConfirmation) != MessageBoxResult.Yes)
				{
					return;
				}
				List<CSinglePage> oDeleteList = new List<CSinglePage>();
				// The selection is copied first because removing items from the list changes
				// SelectedItems, which cannot then be enumerated safely.
				foreach (CSinglePage cSinglePage in m_oListPages.SelectedItems)
				{
					oDeleteList.Add(cSinglePage);
				}
				foreach (CSinglePage item in oDeleteList)
				{
					m_oListPages.Items.Remove(item);
				}
				CDlgProgress cDlgProgress = new CDlgProgress(StrongTypedStringTable.CSourceSheetGallery_DeleteProgressTitle, delegate(IProgress oProgress)
				{
					oProgress.SetProgressRange(oDeleteList.Count);
					foreach (CSinglePage oDelete in oDeleteList)
					{
						oProgress.SetProgressText(string.Format(StrongTypedStringTable.CSourceSheetGallery_DeleteProgressText, oDelete.GetImageInfo().GetDisplayName()));
						CImageCache.Get().DeleteImage(oDelete.GetImageInfo());
						oProgress.UpdateProgress(1.0);
					}
					return CResult.Success;
				}, null);
				cDlgProgress.CancelButton.Content = StrongTypedStringTable.ButtonCancel;
				cDlgProgress.m_bShowMessageBoxOnErrors = false;
				CResult oResult = cDlgProgress.ShowDialog();
				if (oResult.Failed())
				{
					CMessageBox.ShowError(this, oResult.m_sError);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Uses only SelectedItem, the first selected page, even when several are selected. The
		/// wizard edits a clone, so cancelling leaves the page and cache untouched. On confirm, the
		/// thumbnail is rebuilt from the clone and the cached image is updated.
		/// </summary>
		protected virtual void _OnButtonExtractCrossSection(object sender, RoutedEventArgs e)
		{
			try
			{
				CSinglePage cSinglePage = m_oListPages.SelectedItem as CSinglePage;
				if (cSinglePage == null)
				{
					CMessageBox.ShowError(this, StrongTypedStringTable.CSourceSheetGallery_NoPageSelected);
					return;
				}
				CImageInfo cImageInfo = cSinglePage.GetImageInfo().Clone();
				if (!new CDlgExtractionWizard(cImageInfo, CWpf.GetParentWnd(this)).ShowDialog())
				{
					return;
				}
				cSinglePage.Initialize(cImageInfo, bUseThumbnailImage: true);
				CImageCache.Get().UpdateCachedImage(cImageInfo);
			}
			catch (Exception)
			{
			}
		}

		protected virtual void _OnButtonImportImages(object sender, RoutedEventArgs e)
		{
			try
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				// Several images may be picked at once. They are imported as one batch, and
				// _ImportImages rebuilds the thumbnails itself.
				openFileDialog.Multiselect = true;
				openFileDialog.FilterIndex = 1;
				openFileDialog.Title = StrongTypedStringTable.CSourceSheetGallery_SelecImagesTitle;
				openFileDialog.Filter = StrongTypedStringTable.CSourceSheetGallery_ImportImageFilter;
				if (openFileDialog.ShowDialog() == false)
				{
					return;
				}
				CResult cResult = _ImportImages(openFileDialog.FileNames.ToList());
				if (!cResult.Failed())
				{
					return;
				}
				if (cResult.m_nError != WINERROR.CANCELLED)
				{
					CMessageBox.ShowError(this, cResult.m_sError);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Imports the files into the cache inside a progress dialog owned by the enclosing window.
		/// On success it rebuilds the whole list from the cache instead of adding only the new
		/// images. Errors are returned, not shown.
		/// </summary>
		protected virtual CResult _ImportImages(List<string> oFilenames)
		{
			try
			{
				List<CImageInfo> oNewImages = null;
				CDlgProgress cDlgProgress = new CDlgProgress(StrongTypedStringTable.CSourceSheetGallery_ImportImagesTitle, delegate(IProgress oProgress)
				{
					List<CImageInfo> oImportedImages = null;
					CResult oImportResult = CImageCache.Get().ImportImages(oFilenames, oProgress, out oImportedImages);
					if (oImportResult.Failed())
					{
						return oImportResult;
					}
					oNewImages = oImportedImages;
					return CResult.Success;
				}, CWpf.GetAncestor(this, typeof(Window)) as Window);
				cDlgProgress.CancelButton.Content = StrongTypedStringTable.ButtonCancel;
				cDlgProgress.m_bShowMessageBoxOnErrors = false;
				CResult oResult = cDlgProgress.ShowDialog();
				if (oResult.Failed())
				{
					return oResult;
				}
				oResult = _LoadThumbnailsFromCache();
				if (oResult.Failed())
				{
					return oResult;
				}
				return CResult.Success;
			}
			catch (Exception ex)
			{
				return CResult.FromException(ex);
			}
		}

		/// <summary>
		/// Clears the list and adds one CSinglePage per cached image, in the order the cache
		/// returns them. Each page is added to the list before it is initialized.
		/// </summary>
		protected virtual CResult _LoadThumbnailsFromCache()
		{
			try
			{
				m_oListPages.Items.Clear();
				foreach (CImageInfo allImage in CImageCache.Get().GetAllImages())
				{
					CSinglePage cSinglePage = new CSinglePage();
					m_oListPages.Items.Add(cSinglePage);
					cSinglePage.Initialize(allImage, bUseThumbnailImage: true);
				}
				// Forces a layout pass so item containers exist before the first item is selected
				// and focused.
				m_oListPages.UpdateLayout();
				m_oListPages.SelectAndFocusFirstItem();
				// The button states are refreshed by hand after the rebuild, so Delete and Extract
				// match the new selection.
				_OnListPagesSelectionChanged(null, null);
			}
			catch (Exception ex)
			{
				return CResult.FromException(ex);
			}
			return CResult.Success;
		}

		/// <summary>
		/// Closes the project registry and the image cache, then reloads the default database with
		/// templates, then the cached images, then the thumbnails. If the database fails to load,
		/// the cache is not loaded. Any later failure is shown in one message box.
		/// </summary>
		protected virtual void _OnLoaded(object sender, RoutedEventArgs e)
		{
			try
			{
				if (m_bLoaded)
				{
					return;
				}
				m_bLoaded = true;
				((CXmlRegistry)CProjectRegistry.Get()).Close();
				CImageCache.Get().Close();
				CResult cResult = ((CXmlRegistry)CProjectRegistry.Get()).LoadDefaultDatabase(bIncludeTemplates: true);
				if (cResult.Failed())
				{
					CMessageBox.ShowError(this, cResult.m_sError);
					return;
				}
				cResult = CImageCache.Get().LoadImagesFromCache();
				if (!cResult.Failed())
				{
					cResult = _LoadThumbnailsFromCache();
					if (!cResult.Failed())
					{
						return;
					}
				}
				CMessageBox.ShowError(this, cResult.m_sError);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Rotates each selected page and saves its image info straight away. If one page fails,
		/// the pages before it stay rotated and saved, and the exception is returned as a failed
		/// result.
		/// </summary>
		public virtual CResult RotateSelectedSheets(double nRotation)
		{
			try
			{
				using (IEnumerator<CSinglePage> enumerator = m_oListPages.SelectedItems.Cast<CSinglePage>().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						CSinglePage current = enumerator.Current;
						current.RotatePage(nRotation);
						current.GetImageInfo().SaveToDisk();
					}
				}
				return CResult.Success;
			}
			catch (Exception ex)
			{
				return CResult.FromException(ex);
			}
		}
	}
}
