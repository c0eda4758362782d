/*
 * Synchronizes the client's assumed project through a view model built from the injected services
 * and the inherited project service. Progress goes to SetProgress, and exceptions from the run
 * become localized error messages. SaveProjectIfRequired asks the user whether to save when told
 * to, then runs the file-save command.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Reactive;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Microsoft.Extensions.Logging;

using Brimeto.MonSol.HttpApiClient.Exceptions;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Monitoring.ViewModel;
using Brimeto.Vce.Services.Monitoring;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MonitoringCommands.Commands
{
   [Command]
   [Guid("B644943D-3586-46A3-9091-9C30E3A87175")]
   public class SyncMonitoringProjectCmd : MonitoringDeliverabliesCommandBase, ICommandIconExtension
   {
      /// <summary>
      /// Only this dependency is null-checked; the others are stored as given and only used when
      /// the sync view model is built.
      /// </summary>
      private readonly ILoggerFactory _loggerFactory;

      private readonly IClientSupport _clientSupport;

      private readonly IMonitoringService _monitoringService;

      private readonly IMonitoringCloudSynchronizationService _monitoringCloudSynchronizationService;

      private readonly IMonitoringObjectsCollectionService _monitoringObjectsCollectionService;

      private readonly Data.Monitoring.Interfaces.IMonitoringPointsCollectionService _monitoringPointsCollectionService;

      private readonly IMonitoringVersionCompatibilityValidator _monitoringVersionCompatibilityValidator;

      public SyncMonitoringProjectCmd(
         ILoggerFactory loggerFactory,
         IClientSupport clientSupport,
         IMonitoringService MonitoringService,
         IMonitoringCloudSynchronizationService monitoringCloudSynchronizationService,
         IMonitoringObjectsCollectionService monitoringObjectsCollectionService,
         Data.Monitoring.Interfaces.IMonitoringPointsCollectionService monitoringPointsCollectionService,
         IMonitoringVersionCompatibilityValidator monitoringVersionCompatibilityValidator)
      {
         // A missing factory fails here at construction instead of later, when
         // SynchronizeProjectAsync calls CreateLogger.
         _loggerFactory = loggerFactory ?? throw new ArgumentNullException(nameof(loggerFactory));

         _clientSupport = clientSupport;

         _monitoringService = MonitoringService;

         _monitoringCloudSynchronizationService = monitoringCloudSynchronizationService;

         _monitoringObjectsCollectionService = monitoringObjectsCollectionService;

         _monitoringPointsCollectionService = monitoringPointsCollectionService;

         _monitoringVersionCompatibilityValidator = monitoringVersionCompatibilityValidator;
      }

      public override string Key => null;


      public override string Caption => StringTable.SyncMonitoringProjectCmd_Caption;


      public override string Category => ToolCategoryStrings.Monitoring;


      public override string CommandName => StringTable.SyncMonitoringProjectCmd_Name;


      /// <summary>
      /// Backing field for CommandUI; it stays null until assigned through the protected setter.
      /// </summary>
      private ContainerControl _ui = null;
      public override ContainerControl CommandUI { get => _ui; protected set { _ui = value; } }

      private async Task<bool> SynchronizeProjectAsync()
      {
         // A new view model is built on every call, so no synchronization state carries over
         // between runs.
         SyncMonitoringProjectCmdViewModel vm = new SyncMonitoringProjectCmdViewModel(_loggerFactory.CreateLogger<SyncMonitoringProjectCmdViewModel>(), _monitoringService, m_MonitoringProjectService,
                                                                                      _monitoringCloudSynchronizationService,
                                                                                      _monitoringObjectsCollectionService,
                                                                                      _monitoringPointsCollectionService,
                                                                                      _monitoringVersionCompatibilityValidator);

         // The project is read once, before synchronization starts, and is the one passed to
         // Synchronize.
         var project = _clientSupport.InputSettings.AssumedProject;

         // The file path in each progress tuple is ignored; only Progress is passed on, cast from
         // ushort to byte.
         IObserver<(string filepath, ushort Progress)> observer = Observer.Create<(string filepath, ushort Progress)>(f => SetProgress((byte)f.Progress));

         // This token is passed to Synchronize, and the TaskCanceledException handler checks it.
         var cts = new CancellationTokenSource();
         // Captured by the lambda, so every assignment made inside it is visible after the await;
         // it stays empty unless Synchronize returns text or a handler sets a message.
         string error = "";
         Func<IObserver<(string filepath, ushort Progress)>, CancellationToken, Task> action = async (progressObserver, token) =>
         {
            try
            {
               // The string Synchronize returns becomes the error text; OnCompleted is reached
               // only when it does not throw.
               error = await vm.Synchronize(project, progressObserver, token);

               progressObserver.OnCompleted();
            }
            catch (ApiCallException pe)
            {
               // Both 403 Forbidden and 401 Unauthorized give the not-authorized message, 408
               // gives the timeout message, and any other status gives the undefined-error
               // message.
               switch (pe.StatusCode)
               {
                  case HttpStatusCode.Forbidden:
                     error = Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationNotAuthorized;
                     break;
                  case HttpStatusCode.Unauthorized:
                     error = Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationNotAuthorized;
                     break;
                  case HttpStatusCode.RequestTimeout:
                     error = Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationTimeout;
                     break;
                  default:
                     error = Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationUndefinedError;
                     break;
               }
            }
            catch (HttpRequestException)
            {
               // A direct HttpRequestException, such as a failed connection, is reported as having
               // no internet.
               error = Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationNoInternet;
            }
            catch (TaskCanceledException)
            {
               // A cancellation that was not requested through this token, such as an HttpClient
               // timeout, is reported as an undefined error; a requested cancellation leaves the
               // error text as it was.
               if (!token.IsCancellationRequested)
               {
                  error = Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationUndefinedError;
               }
            }
            catch (Exception e)
            {
               // An exception that wraps an HttpRequestException, for example an
               // AggregateException, is also reported as no internet; anything else is an
               // undefined error.
               if (e.InnerException is HttpRequestException)
               {
                  error = Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationNoInternet;
               }
               else
               {
                  error = Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationUndefinedError;
               }
            }
         };

         // The lambda runs at once and is awaited here, with the observer and the local token.
         await action(observer, cts.Token);

         return true;
      }

      /// <summary>
      /// When required is false, no question is asked and msg_result stays Yes, so the save runs
      /// anyway. When it is true, answering No skips the save. Returns true only when FileSave was
      /// executed.
      /// </summary>
      private bool SaveProjectIfRequired(bool required)
      {
         string text = StringTable.ShowMonitoringPointChartCmd_SaveProjectRequied_Text;
         string title = StringTable.ShowMonitoringPointChartCmd_SaveProjectRequied_MsgBox_Title;
         MessageBoxServiceResult msg_result = MessageBoxServiceResult.Yes;

         {
            if (required)
            {
               msg_result = _clientSupport.MessageBoxService.ShowQuestionYesNo(text, title);
            }
            if (msg_result == MessageBoxServiceResult.Yes)
            {
               // do not pass component
               new FileSave().Execute();
               return true;
            }
         }
         return false;
      }
   }
}
