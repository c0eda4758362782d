/*
 * Shows one page of a source-sheet gallery as a list item, with its display name, a vector-data
 * indicator and rotate buttons. Initialize must run first: it stores the CImageInfo, sets the
 * labels, shows or collapses the vector icon and loads the image into m_oImageView, turning any
 * exception into a CResult. A rotate click is routed by selection state: if the hosting
 * ListBoxItem is selected, the enclosing CSourceSheetGallery rotates all selected sheets,
 * otherwise only this page rotates.
 */
namespace Brimeto.Vis.UI.PdfCommands;

using System;
using System.Windows;
using System.Windows.Controls;
using Brimeto.Vis.Model;
using Brimeto.Vis.UI.Core;

[System.ComponentModel.ToolboxItem(false)]
public partial class CSinglePage : UserControl {
	/// <summary>
	/// The dependency property defaults to 0.0 and is exposed through the ToolOpacity wrapper
	/// below.
	/// </summary>
	public static readonly DependencyProperty ToolOpacityProperty = DependencyProperty.Register("ToolOpacity", typeof(double),  typeof(CSinglePage),  new UIPropertyMetadata(0.0));
 
	protected bool    m_bUseThumbnailImage = false;
	/// <summary>
	/// Cleared both when a rotation throws and when the rotate animation completes.
	/// </summary>
	protected bool    m_bAnimationActive = false;
	protected CImageInfo m_oImageInfo;
	public virtual CResult Initialize (CImageInfo oImageInfo, bool    bUseThumbnailImage) {
		try {
		// Save this image info for the caller to use.
		m_oImageInfo = oImageInfo;
		m_bUseThumbnailImage = bUseThumbnailImage;
		m_oLabelFilename.Text = m_oImageInfo.GetDisplayName();
		m_oLabelFilename.ToolTip = m_oImageInfo.GetDisplayName();
		// When the page has vector data the icon stays visible with an explanatory tooltip;
		// otherwise it is collapsed so it takes no layout space.
		if (oImageInfo.HasVectorData()) {
			this.m_oImageVectorDataAvailable.ToolTip = Brimeto.Vis.UI.PdfCommands.StrongTypedStringTable.CSinglePage_PageHasVectorData;
		} else {
			this.m_oImageVectorDataAvailable.Visibility = System.Windows.Visibility.Collapsed;
		}
		// A failed load is returned as is, leaving the labels already set.
		CResult oResult = m_oImageView.LoadImage(oImageInfo, m_bUseThumbnailImage);
		if (oResult.Failed()) {
			return oResult;
		}
		} catch (System.Exception oEx) {
			return CResult.FromException(oEx);
		}
		return CResult.Success;
	}

	public double ToolOpacity
	{
	  get { return (double) GetValue(ToolOpacityProperty); }
	  set { SetValue(ToolOpacityProperty, value); }
	}



	public CSinglePage() {
		InitializeComponent();
		// Setup the button click event handlers.
		this.m_oButtonRotateLeft.Click += this._OnButtonRotateLeft;
		// Right rotation passes +90 directly, while left goes through _OnButtonRotateLeft with
		// -90.
		this.m_oButtonRotateRight.Click += (sender, e) =>  this._OnButtonRotate(90);
	}

	protected virtual void _OnButtonRotateLeft(object sender, RoutedEventArgs e) {
		this._OnButtonRotate(-90);
	}

	protected virtual void _OnButtonRotate(double nRotate) {
		// Make sure the selected list item is the same as this image view.
		ListBoxItem oSelected = Brimeto.Vis.UI.Core.CWpf.GetAncestor(this, typeof(System.Windows.Controls.ListBoxItem)) as ListBoxItem;
		// Requires this control to sit inside a ListBoxItem within a CSourceSheetGallery, since
		// both ancestor lookups are used without null checks.
		if (oSelected.IsSelected == true) {
			CSourceSheetGallery oPdfImport = Brimeto.Vis.UI.Core.CWpf.GetAncestor(this, typeof(Brimeto.Vis.UI.PdfCommands.CSourceSheetGallery)) as CSourceSheetGallery;
			oPdfImport.RotateSelectedSheets(nRotate);
		} else {
			RotatePage(nRotate);
		}
	}

	/// <summary>
	/// Exceptions from the image view are swallowed here, and only the animation flag is reset.
	/// </summary>
	public virtual void RotatePage(double nRotation) {
		try {
			this.m_oImageView.RotatePage(nRotation);
		} catch (Exception) {
			m_bAnimationActive = false;
		}
	}

	protected virtual void _OnRotateAnimationComplete(object sender, EventArgs e) {
		m_bAnimationActive = false;
	}

	/// <summary>
	/// Returns the info stored by Initialize, which is null if Initialize has not run.
	/// </summary>
	public virtual CImageInfo GetImageInfo() {
		return m_oImageInfo;
	}
}
