/*
 * Implements a user-interface command that asks the user to confirm a warning and, on OK, removes
 * the currently selected monitoring points from the assumed project through the monitoring
 * service. The descriptive properties and the caption and image events forward to a
 * UiCommandBaseImplementation built in the constructor, while CanExecute and CanExecuteChanged go
 * to a handler fed by the assumed project observable. Execute reads the project and selection from
 * the client support and places begin and end marks on the project's transaction manager. Between
 * those marks it runs the confirmation and deletion inside a TransactMethodCall, which it commits
 * before closing.
 */
using Autofac;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Brimeto.Sdk.Core.Algorithm.LeastSquares;
using Brimeto.Sdk.Core.FileFormats;
using Brimeto.Sdk.Core.FileFormats.CustomFileFormats;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Docking;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.Utilities.Rx;
using Brimeto.Vce.Core;
using Brimeto.Vce.Importing;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Monitoring;
using Brimeto.Vce.License;
using Brimeto.Vce.Scripting;
using Brimeto.Vce.ViewModel.UiCommands;
using Brimeto.Vce.Services.Construction;
using Brimeto.Vce.Services.Construction.Interfaces;
using Brimeto.Vce.Attributes;
using Brimeto.Vce.Monitoring;
using Brimeto.Vce.Services.Monitoring;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using MonitoringPoint = Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using StronglyTypedStringTable = Brimeto.Vce.Monitoring.StronglyTypedStringTable;

namespace Brimeto.Vce.ViewModel.UiCommands
{
    // Disable warning 1591 caused by missing comments on methods generated here.
#pragma warning disable 1591

    /// <summary>
    /// Deletes the selected Monitoring Points and all achived epochs.
    /// </summary>
    [Guid("FC091498-B3FB-48F3-8F9E-DCA6C71CF549"), UiCommand]
    public class DeleteMonitoringPointCmd : IUiCommand, ILicense, ILicensedCommand
	{
        /// <summary>
        /// Key has no setter and is not assigned in the constructor's initializer, so it returns
        /// whatever the base implementation was constructed with.
        /// </summary>
        public string Key { get { return _uiCommandBaseImplementation.Key; } }

        public string Caption { get { return _uiCommandBaseImplementation.Caption; } set { _uiCommandBaseImplementation.Caption = value; } }
        public string Category { get { return _uiCommandBaseImplementation.Category; }  set { _uiCommandBaseImplementation.Category = value; } }
        public string CommandName { get { return _uiCommandBaseImplementation.CommandName; }  set { _uiCommandBaseImplementation.CommandName = value; } }
        public bool Hidden { get { return _uiCommandBaseImplementation.Hidden; } set { _uiCommandBaseImplementation.Hidden = value; } }
        /// <summary>
        /// HelpTopic, ImageName, ShortCaption and the two tooltip texts are read-only here; their
        /// values come only from the object initializer in the constructor.
        /// </summary>
        public string HelpTopic { get { return _uiCommandBaseImplementation.HelpTopic; } }
        public ICommandTool[] InternalTools { get { return _uiCommandBaseImplementation.InternalTools; } set { _uiCommandBaseImplementation.InternalTools = value; } }
        public string ImageName { get { return _uiCommandBaseImplementation.ImageName; } }
        public string ShortCaption { get { return _uiCommandBaseImplementation.ShortCaption; } }
        public string ToolTipTitle { get { return _uiCommandBaseImplementation.ToolTipTitle; } }
        public string ToolTipText { get { return _uiCommandBaseImplementation.ToolTipText; } }
        public string DescriptionOnMenu { get { return _uiCommandBaseImplementation.DescriptionOnMenu; } }
        /// <summary>
        /// Returns the field's array itself rather than a copy; it holds the single
        /// Feature.Monitoring entry set in the constructor.
        /// </summary>
        public Feature[] LicenseCodes { get { return _licenseCodes; } }

        private static string DefaultImageName { get { return ""; } }

        public event EventHandler CaptionChanged { add { _uiCommandBaseImplementation.CaptionChanged += value; } remove { _uiCommandBaseImplementation.CaptionChanged -= value; } }
        public event EventHandler ImageNameChanged { add { _uiCommandBaseImplementation.ImageNameChanged += value; } remove { _uiCommandBaseImplementation.ImageNameChanged -= value; } }
        /// <summary>
        /// Subscribers go to the can-execute handler rather than the base implementation, so when
        /// this event fires is decided by that handler.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { _canExecuteHandler.CanExecuteChanged += value; } remove { _canExecuteHandler.CanExecuteChanged -= value; } }

        // Generated Don't modify this constructor
        public DeleteMonitoringPointCmd(IClientSupport clientSupport, IMessageBoxService messageBoxService, IMonitoringService monitoringService)
        {
            // The only licensed feature this command reports through LicenseCodes.
            _licenseCodes = new Feature[] { Feature.Monitoring };
            _clientSupport = clientSupport;
            // The handler receives this instance and the assumed project observable, so enabling
            // follows that observable rather than any state kept in this class.
            _canExecuteHandler = new ProjectNotNullCanExecuteImplementation(this, clientSupport.InputSettings.AssumedProjectObservable);
            // Category is set to the hidden tool category while Hidden stays false; the two are
            // separate settings on the base implementation.
            _uiCommandBaseImplementation = new UiCommandBaseImplementation("") { ImageName = DefaultImageName, Caption = StronglyTypedStringTable.DeleteMonitoringPointsCmd_Caption, Category = ToolCategoryStrings.Hidden, CommandName = StronglyTypedStringTable.DeleteMonitoringPointsCmd_Name, ShortCaption = StronglyTypedStringTable.DeleteMonitoringPointsCmd_Caption, Hidden = false, HelpTopic = HelpKeys.EditDeleteMultipoint, ToolTipTitle = StronglyTypedStringTable.DeleteMonitoringPointsCmd_ToolTip_Title, ToolTipText = StronglyTypedStringTable.DeleteMonitoringPointsCmd_ToolTip_Text };
            _messageBoxService = messageBoxService;
            _monitoringService = monitoringService;
        }

        // Generated Don't modify this field
        private readonly IClientSupport _clientSupport;
        /// <summary>
        /// command will only execute if a CanExecute == true
        /// </summary>
        /// <param name="parameter"></param>
        public bool CanExecute(Object parameter) { return _canExecuteHandler.CanExecute(parameter); } 
        // Generated Don't modify this field
        private readonly IHandleCanExecuteForICommands _canExecuteHandler;
        // Generated Don't modify this field
        private readonly UiCommandBaseImplementation _uiCommandBaseImplementation;

        /// <summary>
        /// Used only by Execute: the monitoring service performs the deletion and the message box
        /// service shows the confirmation.
        /// </summary>
        private readonly IMonitoringService _monitoringService;
        private readonly IMessageBoxService _messageBoxService;
        private readonly Feature[] _licenseCodes;

        // Generated Don't modify this method command signature
        /// <summary>
        /// called by the framework to implement the command
        /// </summary>
        /// <param name="parameter"></param>
        public void Execute(Object parameter)
        {
            ITransactionControl transactionManager;
            // No null check: if no project is assumed, project.TransactionManager throws, so
            // Execute must only be called when CanExecute allowed it.
            IProject project = _clientSupport.InputSettings.AssumedProject;         
            IEnumerable<MonitoringPoint.IMonitoringPointBase> monitoringPoints;
            //Get objects that are required for the execute method
            transactionManager = project.TransactionManager;
            // OfType is deferred, so the selection is filtered only when the monitoring service
            // enumerates it, after the user has answered the warning; selected members of other
            // types are skipped.
            monitoringPoints = _clientSupport.GlobalSelection.SelectedMembers.OfType<MonitoringPoint.IMonitoringPointBase>();

            // Opens a bracket labelled with ShortCaption that the matching AddEndMark closes after
            // the transaction has been disposed.
            transactionManager.AddBeginMark(CommandGranularity.NoUiCommandGranularity, ShortCaption);

            // transaction this operation
            using (TransactMethodCall transaction = new TransactMethodCall(transactionManager as ITransactionCollector))
            {
                // Show information box
                if (_messageBoxService.ShowWarningOkCancel(StronglyTypedStringTable.DeleteMonitoringPointsCmd_MsgBox_DeleteAllEpochsWarning) == ButtonPressed.OK)
                { 
                    // Delete selected points
                    _monitoringService.DeleteMonitoringPoints(monitoringPoints, project, true, false);
                }

                // Commit runs whether OK or Cancel was pressed; after Cancel the transaction is
                // committed without DeleteMonitoringPoints having been called.
                transaction.Commit();
            }

            // Closes the bracket opened by AddBeginMark using the same granularity value.
            transactionManager.AddEndMark(CommandGranularity.NoUiCommandGranularity);
        }

        public bool IsLicenseValid()
        {
            // Delegates the check to the shared extension method, passing this command as its
            // argument.
            return IUiCommandExtensions.IsLicenseValidExt(this);
        }
		
		// Enable warning 1591 again.
		#pragma warning restore 1591
	}
}
