/*
 * Builds the sample command's panel by composing many small factory methods, each taking the
 * controls service and returning one UI element. The vertical stack in CreateControls holds most
 * of them, and each button wraps its action in a ReactiveCommand. Several setup callbacks store
 * the created control in a field (vb, vc, vd, ve, vq) so that a later button command can act on
 * that same instance. Those commands therefore rely on the matching setup callback having run
 * before the button is pressed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive;
using Microsoft.Extensions.Logging;
using ReactiveUI;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Data;
using Brimeto.Sdk.Features;
using Brimeto.Sdk.ForeignCad;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.MobileMapping;
using Brimeto.Sdk.Results;
using Brimeto.Sdk.UI.Commands.LinestringHelpers;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.Construction;
using Brimeto.Vce.Features.FeatureCoding;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Alignment;
using Brimeto.Vce.Interfaces.Features;
using Brimeto.Vce.Interfaces.Settings;
using Brimeto.Vce.Interfaces.Units;
using Unit = System.Reactive.Unit;

namespace Brimeto.Sdk.UI.Commands.UiCommands
{
  /// <summary>
  ///   An example for UI authoring with user interfaces API.
  /// </summary>
  public partial class CreateCodeBasedUiSample : IUiCommand
  {
    private IUIElementAdapter CreateControls( ICommandControlsService service )
    {
      // The factories are passed as method groups that take the service, not as built controls, so
      // the stack layout receives delegates rather than finished elements.
      return service.CreateStackLayout( CuiOrientation.Vertical, CreateHeaderControl, CreateSubHeaderControl,
        CreateColorPicker, CreateResetColorSelectionButton,
        CreateDistanceEditControl, CreateAreaEditControl, CreateButton1, CreateButton2,
        s =>
          s.CreateButton( "Test throw exception",
            ReactiveUI.ReactiveCommand.Create( () => throw new Exception( "Test exception" ) ) ),
        CreateProgressDialogExample, CreateFeatureCodesEditControl,
        CreateExpander1, CreateExpander2, CreateExpander3, CreateExpander4, CreateLayerPickerComboBoxEx_SnapIn,
        CreateChartExample );
    }

    private IUIElementAdapter CreateColorPicker( ICommandControlsService service )
    {
      return service.CreateCustomControl<IColorPicker>( control =>
      {
        // Both flags are switched on so the picker can offer the ByBlock and ByLayer choices
        // alongside ordinary colors.
        control.Control.IncludeByBlockColor = true;
        control.Control.IncludeByLayerColor = true;

        // The custom color list holds exactly one entry, a RandomCustomColorItem.
        control.Control.CustomColorItems = new List<ICustomColorItem> {new RandomCustomColorItem()};
        // The adapter is kept in vb so that CreateResetColorSelectionButton can later change this
        // picker's selection.
        vb = control;
      } );
    }

    private IUIElementAdapter CreateResetColorSelectionButton( ICommandControlsService service )
    {
      return service.CreateButton( "Set color to ByLayer",
        ReactiveCommand.Create( () => { vb.Control.SelectedColor = ByLayer.Color; } ) );
    }

    private IUIElementAdapter CreateDistanceEditControl( ICommandControlsService controlsService )
    {
      // The distance control receives uv as a whole, whereas the area control below receives only
      // its InputSettings and ImageService.
      return controlsService.CreateDistanceEditControl( uv );
    }

    private IUIElementAdapter CreateAreaEditControl( ICommandControlsService controlsService )
    {
      return controlsService.CreateAreaEditControl(
        uv.InputSettings, uv.ImageService );
    }

    private IUIElementAdapter CreateButton1( ICommandControlsService service )
    {
      return service.CreateButton( "Information", ReactiveCommand.Create( () =>
      {
        // Shows vt, which the text box built in IncludeDataTextBox overwrites with each new value
        // of its text.
        return uv.MessageBoxService.ShowInformation( vt );
      } ) );
    }

    private IUIElementAdapter CreateButton2( ICommandControlsService service )
    {
      return service.CreateButton( "Launch Simple Dialog", ReactiveCommand.Create( () =>
      {
        return uv.MessageBoxService.ShowInformation( "Button was pressed." );
      } ) );
    }

    private IUIElementAdapter CreateProgressDialogExample( ICommandControlsService service )
    {
      return service.CreateButton( "Launch progress dialog", ReactiveCommand.Create( () =>
      {
        // ProgressAsync is handed over as a method group, so the message box service decides when
        // to run it under the progress dialog.
        uv.MessageBoxService.RunWithProgressDialog( "Progress dialog example...", ProgressAsync );
      } ) );
    }

    private IUIElementAdapter CreateFeatureCodesEditControl( ICommandControlsService service )
    {
      // The numberOfControls argument of 3 is passed straight through to the feature codes
      // control.
      return service.CreateFeatureCodesEditControl( uv.InputSettings.AssumedProject,
        uv.InputSettings, uv.ImageService, numberOfControls: 3 );
    }

    private IUIElementAdapter CreateExpander1( ICommandControlsService service )
    {
      // Expanders 1 to 3 keep their adapters in vc, vd and ve; Expander 4 passes no capture
      // callback, so nothing keeps a reference to it.
      return service.CreateExpander( "CreateTextBox Example", IncludeTextBox, control => { vc = control; } );
    }

    private IUIElementAdapter CreateExpander2( ICommandControlsService service )
    {
      return service.CreateExpander( "CreateLayerPickerComboBoxEx_SnapIn Example",
        IncludeLayerPickerComboBoxEx_SnapIn,
        control => { vd = control; } );
    }

    private IUIElementAdapter CreateExpander3( ICommandControlsService service )
    {
      return service.CreateExpander( "CreateToggleVisibilityExample", Visibility_CheckboxExample, control => { ve = control; } );
    }

    private IUIElementAdapter CreateExpander4( ICommandControlsService service )
    {
      return service.CreateExpander( "Expander 4", CreateExpander4Content );
    }

    private IUIElementAdapter CreateLayerPickerComboBoxEx_SnapIn( ICommandControlsService service )
    {
      return service.CreateStackLayout( CuiOrientation.Horizontal, service2 =>
      {
        // These commands use the overload that takes a Unit and returns Unit.Default, unlike the
        // parameterless actions used above.
        return service2.CreateButton( "Select snap-in with the Serial Number of 8", ReactiveCommand.Create( ( Unit arg ) =>
        {
          // Sets serial number 8 on uz and marks the change as Programmatical; the next button
          // reads SelectedSerialNumber back to show the result.
          uz.Control.SetSelectedSerialNumber( 8, InputMethod.Programmatical );
          return Unit.Default;
        } ) );
      }, service2 =>
      {
        return service2.CreateButton( "Show the selection", ReactiveCommand.Create( ( Unit arg ) =>
        {
          uv.MessageBoxService.ShowInformation( string.Format( "The Serial Number of the selection is {0}", uz.Control.SelectedSerialNumber ) );
          return Unit.Default;
        } ) );
      }, service2 => service2.CreateButton( "Hide visibility toggle", ReactiveCommand.Create( ( Unit arg ) =>
      {
        // Each of the three buttons that follow assigns vs a different CuiVisibility value:
        // Hidden, Collapsed or Visible.
        vs.Visibility = CuiVisibility.Hidden;
        return Unit.Default;
      } ) ), service2 => service2.CreateButton( "Show visibility toggle", ReactiveCommand.Create( ( Unit arg ) =>
      {
        vs.Visibility = CuiVisibility.Collapsed;
        return Unit.Default;
      } ) ), service2 => service2.CreateButton( "Hide Itemtype The Control", ReactiveCommand.Create( ( Unit arg ) =>
      {
        vs.Visibility = CuiVisibility.Visible;
        return Unit.Default;
      } ) ) );
    }

    private IUIElementAdapter CreateToggleVisibilityExample( ICommandControlsService service )
    {
      // The filter is a (label, pattern) tuple array, so one entry limits the picker to *.csv
      // files.
      return service.CreateFilePicker( "Select a file", new[] { ("CSV Files(*.csv)", "*.csv") }, true, uv.PreferencesService, file =>
        {
          file.DialogType = enumFileDialogType.FileDialogType_Open;
          file.MultiSelect = true;
          // The handler runs on every selection change and fetches the current file each time.
          file.OnSelectedFileChange += () =>
          {
            var stream = file.GetCurrentFile();
          };
        } );
    }

    private IUIElementAdapter CreateButton3( ICommandControlsService service )
    {
      return service.CreateButton( "Clear graph", ReactiveCommand.Create( () =>
      {
        // Clears the series first and then blanks both titles, so the chart ends up fully empty.
        vq.ClearChartSeries();
        vq.ChartTitle = string.Empty;
        vq.AxesTitle = string.Empty;
      } ) );
    }

    private IUIElementAdapter CreateChartXY( ICommandControlsService service )
    {
      // The assignment makes vq the same ChartXY instance that is shown, which is the instance
      // CreateButton3 clears.
      return vq = new ChartXY( service, string.Empty, string.Empty, 5, 5 );
    }

    private IUIElementAdapter IncludeDataTextBox( TextBoxData data, ICommandControlsService service )
    {
      return service.CreateTextBox( a =>
      {
        //test reactiveUi
        a.Text.InvokeCommand( ReactiveCommand.Create( ( string item ) => { vt = item; } ) );
      } );
    }

    private IUIElementAdapter CreateGroupBox( ICommandControlsService service )
    {
      // The group box content comes from the CreateGroupBoxContent factory, which receives the
      // service in the same way as the other factories.
      return service.CreateGroupBox( "TestGroupBox", CreateGroupBoxContent );
    }

    private IUIElementAdapter CreateLabeledControl( ICommandControlsService service )
    {
      // The label "Test label" is paired with the text box built by CreateLabeledTextBox.
      return service.CreateLabeledControl( "Test label", CreateLabeledTextBox );
    }
  }
}
