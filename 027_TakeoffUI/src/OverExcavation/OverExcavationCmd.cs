/*
 * Runs an exclusive takeoff command that opens an over-excavation window. Its view model is seeded
 * with the currently selected boundaries and with the takeoff's existing and design surfaces, and
 * related commands are attached as internal toolbar buttons. The view model is given CheckAndSave
 * as its save callback and CloseCommand as its close callback. CheckAndSave validates the input
 * and makes sure the output surface exists, then writes that surface's settings inside a
 * transaction and asks it to recalculate. CloseCommand removes the command from the host and
 * disposes the window and view model, so the next Execute builds both again. RelatedEntities
 * exposes a list of serial numbers as an entity collection whose Add skips duplicates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.Logging;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Data.Construction.Takeoff;
using Brimeto.Vce.Gem;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.Construction;
using Brimeto.Vce.UI.Construction.Takeoff;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager.Controls;
using Brimeto.Vce.UI.UIManager.WpfControlHost;
using Brimeto.Vce.UI.Wpf.Extensions;
using Brimeto.Vce.UI.Wpf.ViewModels;
using Brimeto.Vce.UI.Wpf.Views;
using Brimeto.Vce.UI.Wrapper;
using Brimeto.Sdk;
using Brimeto.Sdk.UiCommands;
using Brimeto.Vce.Settings;
using Brimeto.Vce.Settings.Project;
using Brimeto.Vce.UI.BaseViews.Construction;
using Brimeto.Vce.UI.Construction.Dialogs;
using Brimeto.Vce.UI.UIManager.WindowManager;
using Brimeto.Vce.ViewModel.Construction.CommandViewModels;
using Brimeto.Sdk.ForeignCad;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.UI.Commands;
using Brimeto.Vce.UI.UiCommands;
using Brimeto.Vce.UI.UIManager.Commands;
using Brimeto.Vce.UI.UIManager.Pallets;
using AssemblyContext = Takeoff.UI.AssemblyContext;
using Brimeto.Vce.MeasurementSystem.Converters;

namespace Takeoff.UI.OverExcavation
{
  /// <summary>
  /// Command for the interactive over-excavation
  /// </summary>
  [CommandAttribute]
  [GuidAttribute("58155010-2b48-11de-a882-001c231647e0")]
  public partial class OverExcavationCmd : CommandBase, ILicense, ICommandIconExtension
  {
    /// <summary>
    /// Registration key of the command; RunThisCmd passes it to the command processor, and the
    /// resource lookups append suffixes to it.
    /// </summary>
    private static readonly string commandKey = "Takeoff.UI.OverExcavation";

    /// <summary>
    /// Injected factory; Execute asks it for a view-model logger.
    /// </summary>
    private readonly ILoggerFactory loggerFactory;
    private readonly ILogger<OverExcavationCmd> logger;
    /// <summary>
    /// Created on each fresh Execute, then disposed and set back to null in CloseCommand.
    /// </summary>
    private OverexcavationWindow overexcavationWindow;
    /// <summary>
    /// Control handed to the command host; it stays null until Execute builds it from the window.
    /// </summary>
    private ContainerControl commandUI;

    #region Constructors

    /// <summary>
    /// Constructor for the OverExcavationCmd command
    /// </summary>
    public OverExcavationCmd(ILoggerFactory loggerFactory, ILogger<OverExcavationCmd> logger)
      : base()
    {
      IsExclusive = (true);
      this.loggerFactory = loggerFactory;
      this.logger = logger;
    }
    #endregion Constructors

		#region Interface ICommandBasics

		/// <summary>
		/// Unique string that defines the command
		/// </summary>
		public override string Key
		{
			get { return commandKey; }
		}

		/// <summary>
		/// Name of the primary command
		/// </summary>
		public override string CommandName
		{
			get 
			{
				// Resource name is the key plus a suffix, so the lookup asks for
				// "Takeoff.UI.OverExcavationCommandName".
				return AssemblyContext.GetResourceString(Key + "CommandName", true); 
			}
		}

		/// <summary>
		/// Caption shown for the command
		/// </summary>
		public override string Caption
		{
			get 
			{
				return AssemblyContext.GetResourceString(Key + "Caption", true); 
			}
		}

		/// <summary>
		/// Category under which this command is placed
		/// </summary>
		public override string Category
		{
			get 
			{ 
				return ToolCategoryStrings.Takeoff; 
			}
		}

		/// <summary>
		/// Convey the help topic for accessing context help
		/// </summary>
		public override string HelpTopic
		{
			get
			{
				// Fixed help topic id; Execute also passes it to the view model and sets it on the
				// main window while the command opens.
				return "Takeoffovertopic";
			}
		}
		#endregion Interface IBaseCommand

		#region Interface ICommandUI
		/// <summary>
		/// UI to be used by windowing system to display for command
		/// </summary>
		public override ContainerControl CommandUI
		{
			get
			{
				// Null until Execute assigns the window-built control through the setter.
				return commandUI;
			}
			protected set
			{
				commandUI = value;
			}
		}
		#endregion

		#region Interface ICommand

    /// <summary>
    /// Save callback given to the view model. It returns a completed task: true once validation
    /// passed and the transaction block ran, false when the view model is missing, validation fails
    /// or a check below stops the save. All work happens synchronously before the task is returned.
    /// </summary>
    private Task<bool> CheckAndSave(IObserver<string> loggingService, CancellationToken cancellationToken)
    {
      // Stays false unless the whole guarded block runs, so the caller sees no save when
      // ValidateOnOK reports anything other than Success.
      bool saved = false;
      if (OverExcavationViewModel != null && OverExcavationViewModel.ValidateOnOK() == ValidationResult.Success)
      {
        // Wait cursor covers the whole save and is removed when the using block exits, including
        // on the early returns.
        using (PostWaitCursor postWaitCursor = new PostWaitCursor())
        {
          // Cleaned caption names the transaction begin mark and titles the message boxes below.
          var cleanedName = base.CleanCaption();

          string message;
          // In report-surface mode the reference surfaces come from the takeoff settings rather
          // than the user's picks. The output surface serial is recorded before the transaction
          // starts.
          if (OverExcavationViewModel.UseTakeoffReportSurfaces)
          {
              TakeoffSettings TO = TakeoffSettings.ProvideObject(OverExcavationViewModel.CyrarexProject);
              IModel3D overExcavationSurface = OverExcavationViewModel.EnsureOverExcavationSurfaceExists(false, out message);

            // A missing surface yields serial 0; otherwise its serial is stored, e.g. a surface
            // with serial 42 stores 42u.
            OverExcavationViewModel.OverexcavationSurfaceSerialNumber = (uint)(overExcavationSurface != null ? (int)overExcavationSurface.SerialNumber : 0);
            OverExcavationViewModel.ReferenceExistingSurfaceSerialNumber = TO.ExistingSurface;
            OverExcavationViewModel.ReferenceFinishSurfaceSerialNumber = TO.DesignSurface;
          }

          // Verify that the output file can be created
          bool valid;
          // Only a reported problem with valid set to false aborts the save; the out string is
          // what the error box shows.
          if (OverExcavationViewModel.InvalidOutputFileName(out valid, out var filename))
          {
            if (!valid)
            {
              VceMessageBox.ShowError(filename, base.CleanCaption());
              return Task.FromResult<bool>(false);
            }
          }

          // The view model's project is used directly as a Project, because its transaction
          // manager groups the changes below.
          var project = OverExcavationViewModel.CyrarexProject as Project;

          var tc = project.TransactionManager;
          // Opens a command-level group named after the caption; AddEndMark below closes it after
          // the transaction block.
          tc.AddBeginMark(CommandGranularity.Command, cleanedName);
          try
          {
            // Changes made inside this block are committed through tm.Commit at its end.
            using (var tm = new TransactMethodCall(tc))
            {
              // A surface returned together with a non-empty message leads to a yes/no question
              // built from the wrong-type text. Yes calls again with true to get a surface to use;
              // no stops the save. No surface at all shows an error and stops.
              IModel3D overExcavationSurface = OverExcavationViewModel.EnsureOverExcavationSurfaceExists(false, out message);
              if (overExcavationSurface == null || String.IsNullOrEmpty(message) == false)
              {
                if (overExcavationSurface != null)
                {
                  if (VceMessageBox.ShowQuestionYesNo(null, String.Format(StringTable.OX_WrongTypeOutputSurfaceExists, OverExcavationViewModel.GeneratedSurfaceName.Trim()),
                    CleanCaption()) == System.Windows.Forms.DialogResult.No)
                  {
                    return Task.FromResult<bool>(false);
                  }
                  overExcavationSurface = OverExcavationViewModel.EnsureOverExcavationSurfaceExists(true, out message);
                }
                else
                {
                  VceMessageBox.ShowError(filename, base.CleanCaption());
                  return Task.FromResult<bool>(false);
                }
              }

              // With user-chosen surfaces, both serials must be non-zero and different; for
              // example, finish 12 and existing 12 stop with the same-surface error.
              if (!OverExcavationViewModel.UseTakeoffReportSurfaces)
              {
                if (OverExcavationViewModel.ReferenceFinishSurfaceSerialNumber == 0)
                {
                    VceMessageBox.ShowError(StringTable.OX_Error_FinishSurfacesNotDefined, CleanCaption());
                    return Task.FromResult<bool>(false);
                }
                if (OverExcavationViewModel.ReferenceExistingSurfaceSerialNumber == 0)
                {
                    VceMessageBox.ShowError(StringTable.OX_Error_ExistingSurfacesNotDefined, CleanCaption());
                  return Task.FromResult<bool>(false);
                }
                if (OverExcavationViewModel.ReferenceFinishSurfaceSerialNumber == OverExcavationViewModel.ReferenceExistingSurfaceSerialNumber)
                {
                    VceMessageBox.ShowError(StringTable.OX_Error_FinishExistingSurfacesSame, CleanCaption());
                    return Task.FromResult<bool>(false);
                }
              }

              // Settings are written and recalculation requested only when the surface is an
              // OverExcavationSurface; any other model goes straight to the commit.
              OverExcavationSurface overExcavationGenerated = overExcavationSurface as OverExcavationSurface;

              if (overExcavationGenerated != null)
              {
                // Save settings so recalc will use these
                OverExcavationSettingsCollection overExcavationSettings = OverExcavationSettingsCollection.ProvideOverExcavationSettingsCollection(project, false);
                if (overExcavationSettings != null)
                {
                  // The active serial is first set from the view model so that the selection set
                  // saved next belongs to that surface. It is switched to the generated surface
                  // after its settings are written.
                  overExcavationSettings.ActiveOverExcavationSurfaceSerial = OverExcavationViewModel.OverexcavationSurfaceSerialNumber;

                  // Save the selection set of the currently active surface
                  OverExcavationSettings activeOverExcavationSettings = overExcavationSettings.FindSettings(overExcavationSettings.ActiveOverExcavationSurfaceSerial) as OverExcavationSettings;
                  if (activeOverExcavationSettings != null)
                  {
                    activeOverExcavationSettings.SaveSelectionSet();
                  }

                  // Boundary selection from the view model is stored with the surface's settings
                  // below.
                  var boundarySelectionSet = OverExcavationViewModel.UpdateTakeoffUserSelection(false);

                  // Store the current parameters on the active surface
                  OverExcavationSettings currentOverExcavationSettings = overExcavationSettings.FindSettings(overExcavationGenerated.SerialNumber) as OverExcavationSettings;
                  // Existing settings for this surface are overwritten field by field; otherwise
                  // Create adds an entry carrying the same values.
                  if (currentOverExcavationSettings != null)
                  {
                    currentOverExcavationSettings.OverExcavationDefaultDepthExisting = OverExcavationViewModel.MinimumBeneathOriginalGround;
                    currentOverExcavationSettings.OverExcavationDepthExistingMax = OverExcavationViewModel.MaximumBeneathOriginalGround;
                    currentOverExcavationSettings.OverExcavationDefaultDepthFinish = OverExcavationViewModel.SpecifiedOverExcavationFinishDepth;
                    currentOverExcavationSettings.OverExcavationObjects = boundarySelectionSet;
                    currentOverExcavationSettings.OverExcavateSurfaceSerial = overExcavationGenerated.SerialNumber;
                    // Zero is stored when the user does not limit the excavation to the top of a
                    // stratum.
                    currentOverExcavationSettings.OverExcavateStrataLimitSurface = OverExcavationViewModel.LimitToTopOfStratum ? OverExcavationViewModel.SelectedStrataSerial : 0;
                    currentOverExcavationSettings.OverExcavationTemplate = OverExcavationViewModel.SelectedTemplateSerial;
                    currentOverExcavationSettings.ReferenceFinishSurfaceSerialNumber = OverExcavationViewModel.ReferenceFinishSurfaceSerialNumber;
                    currentOverExcavationSettings.ReferenceExistingSurfaceSerialNumber = OverExcavationViewModel.ReferenceExistingSurfaceSerialNumber;
                    currentOverExcavationSettings.UseTakeoffReportSurfaces = OverExcavationViewModel.UseTakeoffReportSurfaces;
                  }
                  else
                  {
                    overExcavationSettings.Create(OverExcavationViewModel.UseTakeoffReportSurfaces, overExcavationGenerated.SerialNumber, 
                      OverExcavationViewModel.ReferenceExistingSurfaceSerialNumber, OverExcavationViewModel.ReferenceFinishSurfaceSerialNumber, OverExcavationViewModel.SelectedStrataSerial,
                      OverExcavationViewModel.SelectedTemplateSerial,
                      OverExcavationViewModel.MinimumBeneathOriginalGround, OverExcavationViewModel.MaximumBeneathOriginalGround,
                      OverExcavationViewModel.SpecifiedOverExcavationFinishDepth,
                      boundarySelectionSet);
                  }

                  // Leaves the generated surface as the active one before the recalculation notice
                  // is sent to it.
                  overExcavationSettings.ActiveOverExcavationSurfaceSerial = overExcavationGenerated.SerialNumber;
                }

                // Generate
                overExcavationGenerated.Message(NotificationMessage.OverExcavatedSurfaceNeedsRecalc, null);
              }

              // Complete the transaction
              tm.Commit();
            }
          }
          catch (PathTooLongException)
          {
          }

          // Reached after the commit or after a PathTooLongException leaves the block; both paths
          // then mark the save as done.
          tc.AddEndMark(CommandGranularity.Command);

          saved = true;
        }
      }

      // Completed task; nothing here is awaited.
      return Task.FromResult(saved);
    }

    /// <summary>
    /// Close the specified command
    /// </summary>
    /// <param name="command"></param>
    public void CloseCommand(ICommand command)
    {
      // Only this command type is handled; any other command passed in is ignored.
      if (command is OverExcavationCmd == true)
      {
        // The host removes the command first. The window and view model are then disposed and
        // their fields cleared, so a later Execute starts fresh.
        BrimetoOffice.TheOffice.MainWindow.CommandHost.CloseCommand(command);

        if (overexcavationWindow != null)
        {
          overexcavationWindow.Dispose();
        }
        overexcavationWindow = null;

        if (OverExcavationViewModel != null)
        {
          OverExcavationViewModel.Dispose();
        }
        OverExcavationViewModel = null;
      }
    }
		#endregion Interface ICommand

		#region Methods

    /// <summary>
    /// Create a toolbar button for the named command
    /// </summary>
    /// <param name="CommandName">Name of the command to create a button for</param>
    private ButtonTool GetCommandAsTool(string CommandName)
    {
      // The command list is keyed by lower-case names, so "OverExcavationReportCmd" is looked up
      // as "overexcavationreportcmd".
      IUiCommand iUiCommand = BrimetoOffice.TheOffice.CommandProcessor.CommandList[CommandName.ToLowerInvariant()];
      ICommand iCommand = iUiCommand as ICommand;
      ButtonTool commandTool;
      // A full ICommand supplies its own caption and image. A plain IUiCommand is wrapped in an
      // adapter with the image service to get them.
      if (iCommand != null)
      {
        // Create a button tool for the command, and initialize it.
        commandTool =
            new ButtonTool(iCommand.Key + "#HID_" + CommandName);
        commandTool.SharedProps.Caption = iCommand.CleanCaption();
        commandTool.SharedProps.AppearancesSmall.Appearance.Image =
            iCommand.ImageSmall.ToBitmap(false);
        return commandTool;
      }
      if (iUiCommand != null)
      {
        commandTool = new ButtonTool(iUiCommand.Key + "#HID_" +
                                                         CommandName);
        IImageService imageService = ((IManageLifetimeScope)Server.TheServer).ResolveService<IImageService>();
        var commandAdapter = new UiCommandAdapter(iUiCommand, imageService);
        commandTool.SharedProps.Caption = commandAdapter.CleanCaption();
        commandTool.SharedProps.AppearancesSmall.Appearance.Image =
            commandAdapter.ImageSmall.ToBitmap(false);
        return commandTool;
      }
      // Null when the name matches neither kind of command; that null is still placed in the tool
      // array by Execute.
      return null;
    }

    /// <summary>
    /// Run the over-excavation command
    /// </summary>
    public static void RunThisCmd()
    {
      // Static entry point that asks the command processor to run this command by its key.
      BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(commandKey);
    }
    #endregion Methods

		#region Properties

    /// <summary>
    /// Current project
    /// </summary>
    public Project CurrentProject => BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

    private OverexcavationViewModel overExcavationViewModel;
    /// <summary>
    /// Holds settings for the command
    /// </summary>
    private OverexcavationViewModel OverExcavationViewModel { get => overExcavationViewModel; set => overExcavationViewModel = value; }

		#endregion Properties

		#region Interface IGeneralCommand

		/// <summary>
		/// Execute the command
		/// </summary>
		/// <param name="Parameters">None expected</param>
		public override void Execute(params object[] Parameters)
    {
      // If the host already holds this command, it is raised instead of building a second window
      // and view model.
      if (BrimetoOffice.TheOffice.MainWindow.CommandHost.GetCommand(this.Key) is ICommand command)
      {
        BrimetoOffice.TheOffice.MainWindow.CommandHost.BringCommandToTop(command);
      }
      else
      {
        Project project = this.CurrentProject;

        loggerFactory.CreateLogger<OverexcavationViewModel>();

        List<uint> allBoundaries = new List<uint>();

        // The view model gets CheckAndSave as its save callback and a lambda that closes this
        // command as its close callback.
        this.OverExcavationViewModel = new OverexcavationViewModel(
          ((IManageLifetimeScope)Server.TheServer).ResolveService<IMessageBoxService>(),
          BrimetoOffice.TheOffice.CurrentProject.VceCoreProject,
          ((IManageLifetimeScope)Server.TheServer).ResolveService<IGlobalSelection>(),
          (ICommandSettings)ConstructionCommandsSettings.ProvideObject(project),
          CheckAndSave, () => CloseCommand(this))
        {
          HelpFile = BrimetoOffice.TheOffice.HelpFile,
          HelpTopic = HelpTopic
        };

        // Get boundaries in a collection of serial numbers
        foreach (var instance in GlobalSelection.SelectedMembers(project))
        {
          // Selected members may be snap-in objects or raw uint serials; both become serials, and
          // anything else is skipped.
          var snapinInstance = instance as ISnapIn;
          if (snapinInstance != null)
          {
            allBoundaries.Add(snapinInstance.SerialNumber);
          }
          else if (instance is uint)
          {
            // The generic member is boxed to object before unboxing, so the conversion to uint
            // compiles.
            var serialNumber = (uint)(object)instance;
            allBoundaries.Add(serialNumber);
          }
        }

        // Update with current selection
        this.OverExcavationViewModel.SelectedBoundarySerials = allBoundaries;

        TakeoffSettings TO = TakeoffSettings.ProvideObject(this.OverExcavationViewModel.CyrarexProject);
        // Defaults come from the takeoff's existing-ground and design surfaces; CheckAndSave
        // re-checks them when the user supplies surfaces manually.
        this.OverExcavationViewModel.ReferenceExistingSurfaceSerialNumber = TakeoffSettings.GetSurface(TO, LayerSurfaceCategory.ExistingGround);
        this.OverExcavationViewModel.ReferenceFinishSurfaceSerialNumber = TakeoffSettings.GetSurface(TO, LayerSurfaceCategory.Design);

        // Tool buttons are built only when no internal tools exist yet, so later opens reuse the
        // same array.
        if (InternalTools == null || InternalTools.Length < 1)
        {
          var menuProjectExport = GetCommandAsTool("CommandTakeoffExport");
          var menuOverExcavationReport = GetCommandAsTool("OverExcavationReportCmd");
          var menuPrepareCoordinates = GetCommandAsTool("PrepareCoordinatesCmd");
          var menuPutPolylineIntoTakeoffBoundary = GetCommandAsTool("PutPolylineIntoTakeoffBoundaryCmd");
          var menuReportTakeoffProblems = GetCommandAsTool("ReportTakeoffProblemsCmd");
          var menuReportProblematicGround = GetCommandAsTool("ReportProblematicGroundCmd");
          var menuApplyOverExcavationLayout = GetCommandAsTool("OverExcavationApplyCmd");
          var menuTopsoilCoverageCmd = GetCommandAsTool("TopsoilCoverageCmd");

          InternalTools = new ToolBase[] {
          menuProjectExport,
          menuOverExcavationReport,
          menuPrepareCoordinates,
          menuPutPolylineIntoTakeoffBoundary,
          menuReportTakeoffProblems,
          menuReportProblematicGround,
          menuApplyOverExcavationLayout,
          menuTopsoilCoverageCmd
        };
        }

        // The window must exist before CommandUI is built from it and the host is asked to show
        // the command.
        this.overexcavationWindow = new OverexcavationWindow(this, this.OverExcavationViewModel);
        try
        {
          // The help topic applies while the command is shown; the finally block resets it even if
          // showing throws.
          BrimetoOffice.TheOffice.MainWindow.SetHelpTopic(HelpTopic);

          CommandUI = this.overexcavationWindow?.ToCommandUI(this, this.OverExcavationViewModel);
          BrimetoOffice.TheOffice.MainWindow.CommandHost.ShowCommand(this);
        }
        finally
        {
          BrimetoOffice.TheOffice.MainWindow.ResetHelpTopic();
        }
      }
    }

    /// <summary>
    /// Icon is loaded from the named image resource each time the property is read.
    /// </summary>
    public override IRasterBitmap ImageSmall =>GetCommandImage("OverExcavationCommand.png", false);
    /// <summary>
    /// Update the tool in the toolbar when something changes.
    /// </summary>
    /// <param name="Tool">Tool in the toolbar being updated</param>
    /// <param name="CurrentProject">Current project, null if none loaded</param>
    public override void UpdateTool(ToolBase Tool,
                           UIProject CurrentProject)
    {
      // The button is enabled only while a project is loaded.
      Tool.SharedProps.Enabled = (CurrentProject != null);
    }

    /// <summary>
    /// Handle menu items below this one
    /// </summary>
    /// <param name="e">Tool click event to access</param>
    public override void ToolClick(ToolClickEventArgs e)
    {
      // Tool key is split on dots and the last segment is run as a command name; a key
      // "A.B.ReportCmd" runs "ReportCmd".
      string[] parts = e.Tool.Key.Split(".".ToCharArray());
      if (parts.Length > 0)
      {
            string last = parts[parts.Length - 1];
            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(last, false);
      }
    }

    /// <summary>
    /// Read-only property telling the products this chargeable command falls within.
    /// </summary>
    public override Feature[] LicenseCodes => new Feature[] { Feature.Takeoff };

    public partial class RelatedEntities : ISelectionOfEntities, ICollectionOfEntities, ICollection, IEnumerable
    {
      /// <summary>
      /// Serial list behind the collection. Add skips duplicates, but the constructor copies its
      /// input as given, so {5, 5} keeps a Count of 2.
      /// </summary>
      private readonly List<uint> boundarySerialNumbers = new List<uint>();

      public RelatedEntities(List<uint> selectedBoundarySerials)
      {
        // Clear on a new list has no effect; AddRange copies the caller's serials so later changes
        // to that list are not seen here.
        boundarySerialNumbers.Clear();
        boundarySerialNumbers.AddRange(selectedBoundarySerials);
      }

      public bool Empty => boundarySerialNumbers.Count == 0;

      public int Count => boundarySerialNumbers.Count;

      /// <summary>
      /// No synchronization object is offered; IsSynchronized reports false to match.
      /// </summary>
      public object SyncRoot => null;

      public bool IsSynchronized => false;

      public void Add(uint serial)
      {
        if (boundarySerialNumbers.Contains(serial) == false)
        {
          boundarySerialNumbers.Add(serial);
        }
      }

      public void Clear()
      {
        boundarySerialNumbers.Clear();
      }

      public bool Contains(uint serial)
      {
        return boundarySerialNumbers.Contains(serial);
      }

      /// <summary>
      /// Reads from the given array into this collection, adding each item's serial through Add so
      /// duplicates are skipped.
      /// </summary>
      public void CopyTo(ISnapIn[] array, int index)
      {
        foreach (var item in array)
        {
          Add(item.SerialNumber);
        }
      }

      /// <summary>
      /// Only ISnapIn items contribute serials; other elements of the array are ignored.
      /// </summary>
      public void CopyTo(Array array, int index)
      {
        foreach (var item in array)
        {
          if (item is ISnapIn instance)
          {
            Add(instance.SerialNumber);
          }
        }
      }

      /// <summary>
      /// Enumerates the serials as boxed uint values through the non-generic interface.
      /// </summary>
      public IEnumerator GetEnumerator()
      {
        return boundarySerialNumbers.GetEnumerator();
      }

      /// <summary>
      /// Removes the first matching serial; an absent serial leaves the list unchanged.
      /// </summary>
      public void Remove(uint serial)
      {
        boundarySerialNumbers.Remove(serial);
      }
    }
    #endregion Properties
  }
}
