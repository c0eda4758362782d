/*
 * Dialog for editing two numbers, an offset and an elevation, held in public fields. The caller
 * sets m_nOffset and m_nElevation before showing it, OnInitDialog copies them into the edit boxes,
 * and on OK the boxes are parsed back into the same fields for the caller to read.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

using Brimeto.Vce.Model;
using Brimeto.Vis.Model;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Core;
using Brimeto.Vis.UI.Core;
using Brimeto.Vce.UI.Core;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.UI.Controls;
using PdfExtractNET;


namespace Brimeto.Vis.UI.PdfCommands
{
  /// <summary>
  /// Interaction logic for CDlgEditPoint.xaml
  /// </summary>
  public partial class CDlgEditPoint : CDialog
  {
    /// <summary>
    /// Both default to 1.0, the same fallback passed to CWpf.GetValue when the boxes are read back.
    /// </summary>
    public double                 m_nOffset = 1.0;
    public double                 m_nElevation = 1.0;


    public CDlgEditPoint( )
    {
      InitializeComponent();
      _TranslateText();
    }

    protected virtual void _TranslateText( )
    {
      Title = StrongTypedStringTable.CDlgEditPoint_Title;
      m_oButtonOk.Content = StrongTypedStringTable.ButtonOK;
      m_oDialogHeader.HeaderText = StrongTypedStringTable.CDlgEditPoint_Title;
      m_oDialogHeader.HeaderDescription = StrongTypedStringTable.CDlgEditPoint_HeaderDescription;
      m_oLabelElevation.Content = StrongTypedStringTable.CDlgEditPoint_LabelElevation;
      m_oButtonCancel.Content = StrongTypedStringTable.ButtonCancel;
      m_oLabelOffset.Content = StrongTypedStringTable.CDlgEditPoint_LabelOffset;
    }

    protected override void OnInitDialog( )
    {
      base.OnInitDialog();

      // Rounding to 8 decimals hides floating-point noise, e.g. 0.1 + 0.2 = 0.30000000000000004 is
      // shown as 0.3.
      m_oEditOffset.Text = Math.Round( m_nOffset, 8 ).ToString();
      m_oEditElevation.Text = Math.Round( m_nElevation, 8 ).ToString();
    }

    protected override void _OnButtonOk( object sender, RoutedEventArgs e )
    {
      m_nOffset = CWpf.GetValue<double>( m_oEditOffset, 1.0 );
      // A NaN result means the text was not a usable number. The warning is shown and returning
      // here skips base._OnButtonOk. Offset is checked before elevation, so only the first bad box
      // is reported.
      if ( double.IsNaN( m_nOffset ) )
      {
        CMessageBox.ShowWarning( this, StrongTypedStringTable.CDlgEditPoint_OffsetValueInvalid );
        return;
      }

      m_nElevation = CWpf.GetValue<double>( m_oEditElevation, 1.0 );
      if ( double.IsNaN( m_nElevation ) )
      {
        CMessageBox.ShowWarning( this, StrongTypedStringTable.CDlgEditPoint_ElevationValueInvalid );
        return;
      }

      base._OnButtonOk( sender, e );
    }
  }
}
