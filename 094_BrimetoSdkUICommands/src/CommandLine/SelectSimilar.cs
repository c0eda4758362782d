/*
 * Implements a command-line command that picks a source entity in the assumed project, optionally
 * shows a properties dialog through PropertiesManager, and then selects every member of the
 * source's site that has the same type and matching chosen properties. Execute runs a loop.
 * SelectSourceEntity prompts for a source, and SelectProperty prompts for another source or the
 * Select keyword. While that prompt is open, model-event subscriptions keep the dialog in step
 * with the source. The loop state, sourceEntity and canceledByProcess, is shared between Execute
 * and the lambdas it builds. DoSelect does the matching, and any serial numbers it produces
 * replace the global selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    public class SelectSimilar : ICommandLineCommand, ILicense
    {
        private const string ShowDialogKeywordName = "ShowDialog";
        private const string SelectKeywordName = "Select";
        /// <summary>
        /// Read by CreateShowDialogKeyword to decide whether the dialog keyword starts out active.
        /// </summary>
        private const string ShowDialogSettingName = "SelectSimilar_ShowDialog";
        /// <summary>
        /// Assigned by the static constructor and returned through LicenseCodes.
        /// </summary>
        public static Feature[] LicenseFeatures;

        public string ImageName => "";

        public string Key => "";

        public string CommandName => StringTable.CommandLine_SelectSimilar_CommandName;

        private Action commandCancelledAction;

        /// <summary>
        /// Returns null when there is no assumed project; otherwise returns the array of matched
        /// serial numbers, which is empty when no source was confirmed.
        /// </summary>
        public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
        {
            if (platform.ClientSupport.InputSettings.AssumedProject == null)
            {
                platform.WriteToConsole(StringTable.SelectSimilar_Execute_Project_required_to_select_similar);
                return null;
            }
            IProject project = platform.ClientSupport.InputSettings.AssumedProject;
            ISnapIn sourceEntity = null;
            // An existing selection is reused as the source only when it holds exactly one item
            // and that item is a project entity. Any other selection is cleared so the prompt
            // starts fresh.
            if (platform.ClientSupport.GlobalSelection.Items.Count == 1 && platform.ClientSupport.GlobalSelection.Items.OfType<ISnapIn>().FirstOrDefault() is IProjectEntity)
            {
                sourceEntity = platform.ClientSupport.GlobalSelection.Items.OfType<ISnapIn>().FirstOrDefault();
            }
            else
            {
                platform.ClientSupport.GlobalSelection.ClearSelection();
            }
            PropertiesSetting propertiesSetting = new PropertiesSetting();
            ICommandSettings commandSettings = platform.ClientSupport.CommandSettings;
            KeywordGroup showDialogKeyword = CreateShowDialogKeyword(commandSettings);
            // The saved property choices are loaded before the manager is built, so the manager
            // starts from them.
            propertiesSetting.LoadSelectSimilarSetting(commandSettings);
            PropertiesManager propertiesManager = new PropertiesManager(propertiesSetting, showDialogKeyword, true);
            bool canceledByProcess = false;
            // Closing the dialog cancels the pending prompt and raises canceledByProcess, so the
            // loop treats the resulting Cancel as a retry rather than an exit.
            propertiesManager.DialogClosed = () =>
            {
                platform.CancelCurrentInput();
                canceledByProcess = true;
            };

            // Refreshes the dialog only when the modified entity's serial number equals the
            // current source's.
            Action<Brimeto.Vce.Core.EntityEventArgs> entityModified = (@event) =>
            {
                if (sourceEntity != null && @event.EntitySerialNumber == ((IUnique)sourceEntity).SerialNumber)
                {
                    propertiesManager.SetEntity(sourceEntity);
                }
            };
            // When the source itself is deleted, this clears it, cancels the open prompt and ends
            // the manager. Unless canceledByProcess was also set, the loop then stops with no
            // source and nothing is selected.
            Action<Brimeto.Vce.Core.EntityEventArgs> entityDeleted = (@event) =>
            {
                if (sourceEntity != null && @event.EntitySerialNumber == ((IUnique)sourceEntity).SerialNumber)
                {
                    sourceEntity = null;
                    platform.CancelCurrentInput();
                    propertiesManager.End();
                }
            };

            // Each pass subscribes to the model events and disposes the subscriptions in finally,
            // so the handlers live only for one pass.
            while (platform.CommandRunning)
            {
                // Collects the Dispose delegates with +=. It stays null when both observables are
                // null.
                Action unsubscribe = null;
                // Any exception thrown during a pass, including the default-branch throws in the
                // prompt helpers, is ignored, and the loop runs again while CommandRunning holds.
                try
                {
                    if (sourceEntity == null)
                    {
                        sourceEntity = await SelectSourceEntity(platform, propertiesManager);
                    }
                    // A null source means the prompt was cancelled. A cancel raised by the dialog
                    // retries the prompt, and a cancel from the user ends the command.
                    if (sourceEntity == null)
                    {
                        if (canceledByProcess)
                        {
                            canceledByProcess = false;
                            continue;
                        }
                        break;
                    }

                    // As sourceEntity is in site now, Selecting the sourceEntity ensures that even selected property can be shown.
                    platform.ClientSupport.GlobalSelection.SetSelection(((IUnique)sourceEntity).SerialNumber);

                    // The dialog is pointed at the current source on every pass, including after
                    // the user picks a new source.
                    propertiesManager.SetEntity(sourceEntity);

                    //Monitor if sourceEntity Modified/Deleted on PropertiesPopup
                    if (platform.ClientSupport.ModelEvents.EntityModifiedObservable != null)
                    {
                        IDisposable modifiedSubscription = ObservableExtensions.Subscribe(platform.ClientSupport.ModelEvents.EntityModifiedObservable, entityModified);
                        unsubscribe += modifiedSubscription.Dispose;
                    }
                    if (platform.ClientSupport.ModelEvents.EntityDeletedObservable != null)
                    {
                        IDisposable deletedSubscription = ObservableExtensions.Subscribe(platform.ClientSupport.ModelEvents.EntityDeletedObservable, entityDeleted);
                        unsubscribe += deletedSubscription.Dispose;
                    }
                    (bool isSelected, ISnapIn selectedEntity) = await SelectProperty(platform, propertiesManager);
                    if (isSelected)
                    {
                        break;
                    }
                    if (selectedEntity != null)
                    {
                        sourceEntity = selectedEntity;
                        continue;
                    }
                    if (canceledByProcess)
                    {
                        canceledByProcess = false;
                        continue;
                    }
                    sourceEntity = null;
                    break;
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Runs on every exit from a pass, including continue and break, so no
                    // subscription outlives its pass.
                    unsubscribe?.Invoke();
                }
            }

            // Starts empty, so the return value is an empty array rather than null when nothing
            // was chosen.
            List<uint> selectSerials = new List<uint>();
            if (sourceEntity != null)
            {
                // The matching is passed to the observer as an action, and selectSerials holds
                // whatever that action assigned by the time OnNext returns.
                observer.OnNext((() =>
                {
                    selectSerials = SelectSimilar.DoSelect(project, sourceEntity, propertiesSetting, platform.WriteToConsole);
                }));
            }
            // The selection is replaced only when something matched; otherwise the source stays
            // selected.
            if (selectSerials != null && selectSerials.Any())
            {
                platform.ClientSupport.GlobalSelection.ClearSelection();
                platform.ClientSupport.GlobalSelection.SetSelection(selectSerials.ToArray());
            }
            // The manager is ended on every normal exit, including when nothing was selected.
            propertiesManager.End();
            return selectSerials.ToArray();
        }

        /// <summary>
        /// Re-prompts until it gets an entity or a cancel. Keyword replies only toggle the dialog
        /// keyword and never end the loop. Returns null if the command stops running.
        /// </summary>
        private static async Task<ISnapIn> SelectSourceEntity(ICommandLineCommandPlatform platform, PropertiesManager propertiesManager)
        {
            while (platform.CommandRunning)
            {
                IPlatformResponse<ISnapIn, ISelectEntityControl> response = await platform.GetEntityOrKeyword(
                    StringTable.CommandLine_MatchProperties_Prompt_SelectSource, 
                    new KeywordGroup[] {propertiesManager.ShowDialog},
                    null,
                    (control) => control.AddTypeFilter(typeof(IProjectEntity)),
                    control => control.Entity != null);
                switch (response.Status)
                {
                    case PlatformResponseStatus.Cancel:
                        return null;
                    case PlatformResponseStatus.Ok:
                        return response.Value;
                    case PlatformResponseStatus.Keyword:
                        // A keyword the group rejects prints an error and re-prompts. An accepted
                        // one notifies the manager so the dialog visibility follows it.
                        if (!propertiesManager.ShowDialog.SwapCurrentKeyword(response.Keyword.Value))
                            platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                        else
                            propertiesManager.ShowDialogChanged();
                        break;
                    default:
                        throw new Exception("Unexpected response value");
                }
            }

            return null;
        }

        /// <summary>
        /// A new Select keyword is created on each call and recognised by Equals.
        /// </summary>
        private async static Task<(bool isSelected, ISnapIn srcObject)> SelectProperty(ICommandLineCommandPlatform platform, PropertiesManager propertiesManager)
        {
            var selectKeyword = new Keyword("", "",
                StringTable.CommandLine_SelectSimilar_KeywordCaption_Select);
            while (platform.CommandRunning)
            {
                List<KeywordGroup> additionalKeywords = new List<KeywordGroup> {propertiesManager.ShowDialog};
                IPlatformResponse<ISnapIn, ISelectEntityControl> response = await platform.GetEntityOrKeyword(StringTable.CommandLine_SelectSimilar_Prompt_SelectPropertyOrSource,
                    additionalKeywords.ToArray(),
                    in_additionalKeyword : selectKeyword);
                switch (response.Status)
                {
                    case PlatformResponseStatus.Cancel:
                        return (false, null);
                    case PlatformResponseStatus.Ok:
                        return (false, response.Value);
                    case PlatformResponseStatus.Keyword:
                        if (selectKeyword.Equals(response.Keyword.Value))
                        {
                            return (true, null);
                        }
                        if (!propertiesManager.ShowDialog.SwapCurrentKeyword(response.Keyword.Value))
                            platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                        else
                            propertiesManager.ShowDialogChanged();
                        break;
                    default:
                        throw new Exception("Unexpected response value");
                }
            }

            return (false, null);
        }

        /// <summary>
        /// Scans the members of the source's site and keeps those whose runtime type equals the
        /// source's and whose chosen properties all compare equal. Graphics caching on the world
        /// view is paused during the scan and resumed in finally. Reports the count through
        /// writeResult when it is not null.
        /// </summary>
        public static List<uint> DoSelect(IProject project, ISnapIn sourceObject, PropertiesSetting propertiesSetting, Action<string> writeResult)
        {
            List<uint> selectSerials = new List<uint>();
            Brimeto.Vce.Core.Components.WorldView worldView =
                project.GetMemberContainer(MandatoryContainers.World) as Brimeto.Vce.Core.Components.WorldView;
            try
            {
                worldView.PauseGraphicsCache(true);
                var memberManagement = (sourceObject as IProjectEntity).GetSite() as IMemberManagement;
                // When the source has no member-managing site, the no-object message is written
                // and an empty list is returned. The finally block still resumes the cache.
                if (!(memberManagement != null))
                {
                    if (writeResult != null)
                    {
                        writeResult(StringTable.CommandLine_SelectSimilar_Result_NoObjectSelected);
                    }
                    return selectSerials;
                }
                var featureType = sourceObject.GetType();
                bool allAttributeHaveData;
                bool attributeNotInSite;
                var properties = propertiesSetting.GetAllUsePropertyGuid(sourceObject, true, out allAttributeHaveData, out attributeNotInSite);
                foreach (var target in memberManagement.OfType<ISnapIn>())
                {
                    // An exact runtime type match is required, so derived or sibling types are
                    // skipped even if their properties agree.
                    if (featureType != target.GetType())
                        continue;
                    // This keeps a target only if no chosen property differs. For example, with
                    // properties A and B, a target equal on A but different on B is skipped. An
                    // empty property list lets every same-type member through.
                    if (!properties.Any(a => !PropertiesHelper.EqualProperty(a, sourceObject, target)))
                    {
                        // When GetAllUsePropertyGuid reports attributeNotInSite, a target must
                        // also pass the feature-attribute comparison.
                        if (attributeNotInSite &&
                            !PropertiesHelper.EqualFeatureAttribute(propertiesSetting, target))
                            continue;
                        selectSerials.Add(((IUnique)target).SerialNumber);
                    }
                }
            }
            finally
            {
                worldView.PauseGraphicsCache(false);
            }
            // The success message is formatted with the number of matches, for example 3 serials
            // gives a count of 3.
            if(selectSerials.Any())
            {
                if (writeResult != null)
                {
                    writeResult(string.Format(StringTable.CommandLine_SelectSimilar_Result_ObjectSelected, selectSerials.Count));
                }
            }
            else
            {
                if (writeResult != null)
                {
                    writeResult(StringTable.CommandLine_SelectSimilar_Result_NoObjectSelected);
                }
            }

            return selectSerials;
        }

        /// <summary>
        /// Builds a group with a single keyword. The group's current keyword is set when GetBoolean
        /// returns true for the setting, with true passed as its second argument, and left null
        /// otherwise.
        /// </summary>
        private KeywordGroup CreateShowDialogKeyword(ICommandSettings commandSettings)
        {
            KeywordGroup group;
            IKeyword[] keywords = new Keyword[] {new Keyword("", "",
                    StringTable.CommandLine_MatchProperties_KeywordCaption_ShowDialog)};
            group = new KeywordGroup(keywords, "", true);
            if (commandSettings.GetBoolean(ShowDialogSettingName, true))
            {
                group.CurrentKeyword = group.Get("");
            }
            else
            {
                group.CurrentKeyword = null;
            }
            return group;
        }

        /// <summary>
        /// Stores the property choices and the dialog flag back into the command settings.
        /// </summary>
        private static void SaveSetting(ICommandSettings commandSettings, PropertiesSetting propertiesSetting, bool showDialog)
        {
            propertiesSetting.SaveSelectSimilarSetting(commandSettings);
            commandSettings.SetBoolean("ShowDialog", showDialog);
        }

        public string Caption => StringTable.CommandLine_SelectSimilar_Caption;

        public string HelpTopic => "";

        /// <summary>
        /// Plain get/set over commandCancelledAction.
        /// </summary>
        public Action CommandCancelledAction
        {
            get => this.commandCancelledAction;
            set => this.commandCancelledAction = value;
        }

        public Feature[] LicenseCodes => LicenseFeatures;

        /// <summary>
        /// Always returns true and does not consult LicenseFeatures.
        /// </summary>
        public bool IsLicenseValid()
        {
            return true;
        }

        /// <summary>
        /// Fills LicenseFeatures with two features before the class is first used.
        /// </summary>
        static SelectSimilar()
        {
            LicenseFeatures = new Feature[]
            {
                Feature.Average,
                Feature.InfraWorksDataPrep
            };
        }
    }
}
