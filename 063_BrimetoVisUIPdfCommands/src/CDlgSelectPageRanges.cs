/*
 * Asks the user which pages of a PDF to use and at what resolution. The constructor only stores
 * the file name. OnInitDialog then opens the PDF with the Pdftools converter to read its page
 * count, prefills the range text box with every page, closes the file and fills the DPI combo box.
 * On OK, the range text is parsed against that page count into m_oPageRanges. A parse error keeps
 * the dialog open. Otherwise m_nDpi is taken from the combo box, and the caller reads both public
 * fields after the dialog closes.
 */
namespace Brimeto.Vis.UI.PdfCommands;

using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Controls;
using Brimeto.Vis.UI.Core;

public partial class CDlgSelectPageRanges : CDialog {
	/// <summary>
	/// Assigned through the out parameter of ParsePageRanges on every OK click, failed ones
	/// included, so callers should read it only after the dialog has closed through OK.
	/// </summary>
	public System.Collections.Generic.List<System.Int32> m_oPageRanges;
	/// <summary>
	/// The PDF is not touched here; it is opened only in OnInitDialog, which relies on
	/// m_sPdfFilename being set by this constructor.
	/// </summary>
	public CDlgSelectPageRanges(string    sPdfFilename, Window    oWndOwner) : base (oWndOwner) {
		InitializeComponent();
		_TranslateText();
		this.m_sPdfFilename = sPdfFilename;
	}

	protected virtual void _TranslateText() {
		this.Title = Brimeto.Vis.UI.PdfCommands.StrongTypedStringTable.CDlgSelectPageRanges_Title;
		this.m_oDialogHeader.HeaderDescription = Brimeto.Vis.UI.PdfCommands.StrongTypedStringTable.CDlgSelectPageRanges_HeaderDescription;
		this.m_oLabelPageRanges.Content = Brimeto.Vis.UI.PdfCommands.StrongTypedStringTable.CDlgSelectPageRanges_LabelPageRanges;
		this.m_oDialogHeader.HeaderText = Brimeto.Vis.UI.PdfCommands.StrongTypedStringTable.CDlgSelectPageRanges_HeaderText;
		this.m_oButtonOk.Content = Brimeto.Vis.UI.PdfCommands.StrongTypedStringTable.ButtonOK;
		this.m_oLabelPageRangeExamples.Text = Brimeto.Vis.UI.PdfCommands.StrongTypedStringTable.CDlgSelectPageRanges_LabelPageRangeExamples;
		this.m_oButtonCancel.Content = Brimeto.Vis.UI.PdfCommands.StrongTypedStringTable.ButtonCancel;
		this.m_oLabelDpi.Content = Brimeto.Vis.UI.PdfCommands.StrongTypedStringTable.CDlgSelectPageRanges_LabelDpi;
	}

	/// <summary>
	/// The default matches the combo entry preselected in OnInitDialog and the fallback used in
	/// _OnButtonOk.
	/// </summary>
	public int    m_nDpi = 43;
	protected string m_sPdfFilename;
	/// <summary>
	/// This is the upper bound passed to ParsePageRanges. It is replaced by the real page count
	/// only when the PDF opens successfully.
	/// </summary>
	protected int m_nDocumentPageCount = 14;
	protected override void OnInitDialog() {
		try {
			base.OnInitDialog();
			bool bSuccess = Pdftools.Pdf2Img.Converter.SetLicenseKey(Brimeto.Vis.PdfImporter.PdfToolsLicenseKeys.ConverterKey);
			bool isValid = Pdftools.Pdf2Img.Converter.LicenseIsValid;

			Pdftools.Pdf2Img.Converter oConverter = new Pdftools.Pdf2Img.Converter();
			// If the file cannot be opened, an error is shown and a close is posted, and the
			// method returns before the text box and combo box are filled.
			if (oConverter.Open(this.m_sPdfFilename, "")==false) {
				Brimeto.Vis.UI.Core.CMessageBox.ShowError(this, string.Format(Brimeto.Vis.UI.PdfCommands.StrongTypedStringTable.CDlgSelectPageRanges_FailedToOpenFile, m_sPdfFilename));
				PostCloseMessage();
				return;
			}
			this.m_oDialogHeader.HeaderText = Brimeto.Vis.UI.PdfCommands.StrongTypedStringTable.CDlgSelectPageRanges_HeaderText + " '" + System.IO.Path.GetFileName(m_sPdfFilename) + "'";

			// Add the page range template string.
			if (oConverter.PageCount == 1) {
				// A one-page document gets "1" and anything larger gets a full range, e.g. a
				// 5-page PDF yields "1-5".
				m_oEditPageRanges.Text = "1";
			} else {
				m_oEditPageRanges.Text = string.Format("1-{0}", oConverter.PageCount);
			}
			// The page count is copied before Close so the validation in _OnButtonOk can still use
			// it once the file is released.
			this.m_nDocumentPageCount = oConverter.PageCount;
			// Close the document so the file is available for future commands.
			oConverter.Close();

			// Fill the DPI/image Resolution combo box with supported values.
			Brimeto.Vis.UI.Core.CWpf.AddItem(m_oComboDpi, "45% / 43 dpi", 43);
			Brimeto.Vis.UI.Core.CWpf.AddItem(m_oComboDpi, "63% / 60 dpi", 60);
			Brimeto.Vis.UI.Core.CWpf.AddItem(m_oComboDpi, "100% / 96 dpi", 96);

			// The 43 dpi entry is preselected, matching the initial value of m_nDpi.
			Brimeto.Vis.UI.Core.CWpf.SelectItemFromData(m_oComboDpi, 43);
		} catch(Exception oEx) {
			// Any exception during setup, including from the converter, is shown as a message and
			// a close is posted instead of leaving a half-initialised dialog.
			Brimeto.Vis.UI.Core.CMessageBox.ShowError(this, oEx.Message);
			PostCloseMessage();
		}
	}

	protected override void _OnButtonOk(object sender, RoutedEventArgs e) {
		// Parse the range string, and make sure it's valid.
		Brimeto.Vis.Model.CResult oResult = CSourceSheetGallery.ParsePageRanges(m_oEditPageRanges.Text, m_nDocumentPageCount, out m_oPageRanges);
		// On a parse error the dialog stays open with focus back in the range box, so the user can
		// correct the text.
		if (oResult.Failed()) {
			CMessageBox.ShowError(this, oResult.m_sError);
			m_oEditPageRanges.Focus();
			return;
		}
		// The data value of the selected entry is read, with 43 used if nothing is selected.
		m_nDpi = Brimeto.Vis.UI.Core.CWpf.GetSelectedItemData<int>(m_oComboDpi, 43);
		base._OnButtonOk(sender, e);
	}
}
