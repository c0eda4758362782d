/*
 * Dialog for editing the project's list of label type names, stored as one string under
 * RK_LABELTYPES in the project registry. OnInitDialog loads that string and shows one label per
 * line. On OK the lines are split with empty lines dropped, checked for case-insensitive
 * duplicates and then for length, then joined back with DEFAULT_LABEL_SEPARATOR and written to the
 * registry. A failed check or failed write returns before base._OnButtonOk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;

using Brimeto.Sdk.Core;
using Brimeto.Vis.Model;
using Brimeto.Vis.UI.Core;
using Brimeto.Vce.UI.Core;
using Brimeto.Vce.UI.Controls;
using PdfExtractNET;


namespace Brimeto.Vis.UI.PdfCommands
{
  /// <summary>
  /// Interaction logic for CDlgManageLabelTypes.xaml
  /// </summary>
  public partial class CDlgManageLabelTypes : CDialog
  {
    /// <summary>
    /// Inclusive upper bound on characters per label: a 64-character label passes and a
    /// 65-character one is rejected by _ValidateLabelLength.
    /// </summary>
    public const int                      MAX_LABEL_LENGTH = 64;


    public CDlgManageLabelTypes( )
    {
      InitializeComponent();
      _TranslateText();
    }

    protected virtual void _TranslateText( )
    {
      Title = StrongTypedStringTable.CDlgManageLabelTypes_Title;
      m_oDialogHeader.HeaderDescription = StrongTypedStringTable.CDlgManageLabelTypes_HeaderDescription;
      m_oButtonCancel.Content = StrongTypedStringTable.ButtonCancel;
      m_oButtonOk.Content = StrongTypedStringTable.ButtonOK;
      m_oDialogHeader.HeaderText = StrongTypedStringTable.CDlgManageLabelTypes_Title;
      m_oLabelLabelTypes.Content = StrongTypedStringTable.CDlgManageLabelTypes_LabelTypes;
    }

    protected override void OnInitDialog( )
    {
      base.OnInitDialog();

      String sLabels = "";
      // If the registry read fails, the edit box is left as it is and no error is shown.
      if ( CProjectRegistry.Get().Get<string>( CRegKeys.RK_LABELTYPES, "", out sLabels ).Failed() )
        return;

      // change the separator ';' ==> '\n' to display the labels one per line
      sLabels = sLabels.Replace( Constants.DEFAULT_LABEL_SEPARATOR, "\n" );

      m_oEditLabels.Text = sLabels;
    }

    protected override void _OnButtonOk( object sender, RoutedEventArgs e )
    {
      string sLabels = m_oEditLabels.Text;
      // RemoveEmptyEntries drops blank lines, so "A\n\nB\n" yields two labels. An all-empty box
      // yields an empty array, which passes validation and is stored as an empty string.
      string[] oLabels = sLabels.Split( "\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries );
      if ( !_ValidateLabels( oLabels ) )
        return;

      // change the separator '\n' ==> ';'
      sLabels = string.Join( Constants.DEFAULT_LABEL_SEPARATOR, oLabels );


      CResult oResult = CProjectRegistry.Get().Set<string>( CRegKeys.RK_LABELTYPES, "", sLabels );
      if ( oResult.Failed() )
      {
        CMessageBox.ShowError( this, oResult.m_sError );
        return;
      }

      base._OnButtonOk( sender, e );
    }

    /// <summary>
    /// Duplicates are checked before lengths, so when both problems exist only the duplicate
    /// warning appears. An exception in either check returns false with no message.
    /// </summary>
    protected virtual bool _ValidateLabels( string[] oLabelTypes )
    { 
      try
      {
        if ( !_CheckForDuplicates( oLabelTypes ) )
          return false;

        if ( !_ValidateLabelLength( oLabelTypes ) )
          return false;

        return true;
      }
      catch ( Exception )
      {
        return false;
      }
    }

    protected virtual bool _ValidateLabelLength( string[] oLabelTypes )
    { 
      try
      {
        foreach ( var sLabel in oLabelTypes )
        {
          if ( sLabel.Length > MAX_LABEL_LENGTH )
          {
            CMessageBox.ShowWarning( this, string.Format( StrongTypedStringTable.CDlgManageLabelTypes_MaximumLabelLength, MAX_LABEL_LENGTH ) );
            return false;
          }
        }

        return true;
      }
      catch ( Exception )
      {
        return false;
      }
    }

    protected virtual bool _CheckForDuplicates( string[] oLabelTypes )
    { 
      try
      {
        List<string> oTokens = new List<string>();

        foreach ( var sLabel in oLabelTypes )
        {
          // The comparison ignores case, so "Pipe" followed by "PIPE" counts as a duplicate, and
          // the warning names the later entry.
          if ( oTokens.Find( sToken => string.Compare( sToken, sLabel, true ) == 0 ) != null )
          {
            CMessageBox.ShowWarning( this, string.Format( StrongTypedStringTable.CDlgManageLabelTypes_DuplicateLabelNameDetected, sLabel ) );
            return false;
          }
          oTokens.Add( sLabel );
        }

        return true;
      }
      catch ( Exception )
      {
        return false;
      }
    }
  }
}
