/*
 * Runs an interactive command that copies chosen properties from one source entity onto a set of
 * target entities. Execute builds a MatchSession holding the platform, project, settings, keyword
 * groups and a PropertiesManager. It then loops while the command runs: it prompts for a source
 * through SelectSourceAsync unless one is already held, watches model events for that source,
 * prompts for targets through SelectTargetsAsync, and hands the request's ApplyMatch to the
 * observer. When the dialog closes it sets the session's canceledByProcess flag, which makes an
 * empty prompt result restart the loop instead of ending the command. DoMatch does the copying for
 * each target and reports the counts through FormatResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.Utils;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
  public partial class MatchProperties : ICommandLineCommand, ILicense
  {
    private const string MatchAllKeyword = "MatchAllObjectType";
    private const string ShowDialogKeyword = "ShowDialog";
    private const string matchPropertiesLocalSettingKey = "MatchProperties_ShowDialog";
    public static Feature[] LicenseFeatures = new Feature[2]
    {
      (Feature) 2,
      (Feature) 12
    };
    private Action commandCancelledAction;

    public string ImageName => "";

    public string Key => "";

    public string CommandName => StringTable.CommandLine_MatchProperties_CommandName;

    public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
    {
      MatchSession session = new MatchSession();
      session.platform = platform;
      // Without an assumed project there is nothing to match against, so the command stops before
      // creating any session state and returns null rather than an empty array.
      if (session.platform.ClientSupport.InputSettings.AssumedProject == null)
      {
        session.platform.WriteToConsole(StringTable.MatchProperties_Execute_Project_required_to_match_properties);
        return null;
      }
      session.project = session.platform.ClientSupport.InputSettings.AssumedProject;
      session.sourceEntity = null;
      // A preselected source is kept only when exactly one item is selected and its first ISnapIn
      // is an IProjectEntity. Any other selection is cleared so that the source prompt starts
      // empty.
      if (session.platform.ClientSupport.GlobalSelection.Items.Count == 1
          && session.platform.ClientSupport.GlobalSelection.Items.OfType<ISnapIn>().FirstOrDefault() is IProjectEntity)
        session.sourceEntity = session.platform.ClientSupport.GlobalSelection.Items.OfType<ISnapIn>().FirstOrDefault();
      else
        session.platform.ClientSupport.GlobalSelection.ClearSelection();

      session.propertiesSetting = new PropertiesSetting();
      session.setting = session.platform.ClientSupport.CommandSettings;
      session.propertiesSetting.LoadMatchPropertiesSetting(session.setting);
      session.matchAllTypeKeyword = this.CreateMatchAllTypeKeyword(session.setting);
      // The match-all keyword starts active only when the loaded setting says so, which is why the
      // settings must be loaded before this step.
      if (session.propertiesSetting.MatchAllType)
        session.matchAllTypeKeyword.CurrentKeyword = session.matchAllTypeKeyword.Get("");
      else
        session.matchAllTypeKeyword.CurrentKeyword = null;
      session.showDialogKeyword = this.CreateShowDialogKeyword(session.setting);

      session.propertiesManager = new PropertiesManager(session.propertiesSetting, session.showDialogKeyword, false);
      // Closing the dialog cancels the pending prompt and sets canceledByProcess. The loop below
      // treats that as a retry rather than an exit.
      session.propertiesManager.DialogClosed = session.OnDialogClosed;
      session.matchedObjectSerials = new List<uint>();
      session.canceledByProcess = false;

      while (session.platform.CommandRunning)
      {
        // Collects the Dispose calls of this pass's event subscriptions. The finally block then
        // drops them on every pass, including when a prompt throws, so handlers never pile up
        // across iterations.
        Action unsubscribe = null;
        try
        {
          MatchRequest request = new MatchRequest();
          request.session = session;
          // The source persists in the session across passes. A new prompt happens only when
          // nothing was preselected on the first pass, or after OnEntityDeleted has cleared the
          // source.
          if (request.session.sourceEntity == null)
            request.session.sourceEntity = await SelectSourceAsync(request.session.platform, request.session.propertiesManager);

          if (request.session.sourceEntity == null)
          {
            // A null source with the flag set means the dialog closed the prompt, so the flag is
            // reset and the pass repeats. A plain user cancel ends the command.
            if (request.session.canceledByProcess)
            {
              request.session.canceledByProcess = false;
              continue;
            }
            break;
          }

          request.session.propertiesManager.SetEntity(request.session.sourceEntity);
          if (request.session.platform.ClientSupport.ModelEvents.EntityModifiedObservable != null)
          {
            // Edits to the source refresh the manager's view of it. Deleting the source cancels
            // the current input and clears it, so the next pass asks for a new one.
            IDisposable subscription = request.session.platform.ClientSupport.ModelEvents.EntityModifiedObservable.Subscribe(request.session.OnEntityModified);
            unsubscribe += subscription.Dispose;
          }
          if (request.session.platform.ClientSupport.ModelEvents.EntityDeletedObservable != null)
          {
            IDisposable subscription = request.session.platform.ClientSupport.ModelEvents.EntityDeletedObservable.Subscribe(request.session.OnEntityDeleted);
            unsubscribe += subscription.Dispose;
          }

          request.entitiesToMatch = await SelectTargetsAsync(request.session.platform, request.session.propertiesManager, request.session.matchAllTypeKeyword);
          // An empty target list is handled like a missing source: it is a retry after a dialog
          // close and an exit otherwise.
          if (request.entitiesToMatch == null || !request.entitiesToMatch.Any())
          {
            if (request.session.canceledByProcess)
            {
              request.session.canceledByProcess = false;
              continue;
            }
            break;
          }

          // The match is not run here. It is passed to the observer as an action bound to this
          // request.
          observer.OnNext(request.ApplyMatch);
        }
        catch (Exception)
        {
        }
        finally
        {
          unsubscribe?.Invoke();
        }
      }

      // The manager is ended once, after the loop, whatever way the loop was left.
      session.propertiesManager.End();
      return session.matchedObjectSerials.ToArray();
    }

    /// <summary>
    /// Re-prompts until one of three things happens: an entity with a valid property is picked, the
    /// prompt is cancelled, or the command stops. Picking an entity without valid properties prints
    /// an error and asks again.
    /// </summary>
    private static async Task<ISnapIn> SelectSourceAsync(ICommandLineCommandPlatform platform, PropertiesManager propertiesManager)
    {
      while (platform.CommandRunning)
      {
        IKeywordGroup[] keywordGroups = new KeywordGroup[] { propertiesManager.ShowDialog };
        IPlatformResponse<ISnapIn, ISelectEntityControl> response = await platform.GetEntityOrKeyword(
          StringTable.CommandLine_MatchProperties_Prompt_SelectSource,
          keywordGroups,
          null,
          null,
          control => control.Entity != null,
          null);

        if (response.Status == PlatformResponseStatus.Cancelled)
          return null;

        if (response.Status == PlatformResponseStatus.Success)
        {
          if (!PropertiesHelper.CheckHasValidProperty(response.Value, false))
          {
            platform.WriteToConsole(StringTable.CommandLine_MatchProperties_Error_NoValidProperty);
            continue;
          }
          return response.Value;
        }

        if (response.Status == PlatformResponseStatus.Keyword)
        {
          // Toggling the show-dialog keyword is applied at once through ShowDialogChanged. A
          // keyword the group does not accept is reported, and the prompt repeats.
          if (propertiesManager.ShowDialog.SwapCurrentKeyword(response.Keyword.Value))
            propertiesManager.ShowDialogChanged();
          else
            platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
        }
        else
        {
          throw new Exception("");
        }
      }
      return null;
    }

    /// <summary>
    /// Prompts for targets with both the show-dialog and match-all keywords on offer. It returns
    /// null on cancel or when the command stops.
    /// </summary>
    private static async Task<List<ISnapIn>> SelectTargetsAsync(
      ICommandLineCommandPlatform platform,
      PropertiesManager propertiesManager,
      KeywordGroup matchAllType)
    {
      IProject project = platform.ClientSupport.InputSettings.AssumedProject;
      // Rejects a selection that has no members in the assumed project, printing an error and
      // keeping the prompt open.
      Func<IMemberSelectionControl, bool> validateSelection = control =>
      {
        if (control.SelectedMembers(project).Empty)
        {
          platform.WriteToConsole(StringTable.CommandLine_MatchProperties_Error_NoTarget);
          return false;
        }
        return true;
      };

      while (platform.CommandRunning)
      {
        List<KeywordGroup> keywordGroups = new List<KeywordGroup>() { propertiesManager.ShowDialog, matchAllType };
        IKeywordGroup[] keywords = keywordGroups.ToArray();
        IPlatformResponse<ICollectionOfEntities, IMemberSelectionControl> response = await platform.GetEntityCollectionOrKeyword(
          StringTable.CommandLine_MatchProperties_Prompt_SelectTarget,
          keywords,
          null,
          validateSelection,
          null,
          true);

        if (response.Status == PlatformResponseStatus.Cancelled)
          return null;

        if (response.Status == PlatformResponseStatus.Success)
        {
          List<ISnapIn> targets = new List<ISnapIn>();
          // Members that are not ISnapIn are dropped, so a successful selection can still yield an
          // empty list, which Execute treats like a cancel.
          targets.AddRange(response.Value.OfType<ISnapIn>());
          return targets;
        }

        if (response.Status == PlatformResponseStatus.Keyword)
        {
          // A keyword is tried on the show-dialog group first and then on the match-all group. It
          // is reported as invalid only when neither group accepts it. The match-all toggle only
          // changes keyword state and triggers no callback.
          if (propertiesManager.ShowDialog.SwapCurrentKeyword(response.Keyword.Value))
            propertiesManager.ShowDialogChanged();
          else if (!matchAllType.SwapCurrentKeyword(response.Keyword.Value))
            platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
        }
        else
        {
          throw new Exception("");
        }
      }
      return null;
    }

    private static void SaveSettings(ICommandSettings settings, PropertiesSetting propSetting, bool showDlg)
    {
      // Persists the match settings together with the show-dialog flag.
      propSetting.SaveMatchPropertiesSetting(settings);
      settings.SetBoolean("MatchProperties_ShowDialog", showDlg);
    }

    /// <summary>
    /// Returns the serials of targets that actually changed, and writes a summary through
    /// writeResult when it is non-null.
    /// </summary>
    public static List<uint> DoMatch(IProject project, ISnapIn sourceObject, IEnumerable<ISnapIn> targetObjects, bool matchAll, PropertiesSetting propertiesSettings, Action<string> writeResult)
    {
      List<uint> list = new List<uint>();
      WorldView worldView = project.GetMemberContainer(MandatoryContainers.WorldView) as WorldView;
      int targetCount = targetObjects.Count();
      int skippedCount = 0;
      int sameObjectCount = 0;

      // Graphics caching stays paused for the whole loop and is resumed in the finally block even
      // if a property setter throws.
      worldView.PauseGraphicsCache(true);
      try
      {
        Guid[] propertyGuids = propertiesSettings.GetAllUsePropertyGuid(sourceObject, false, out bool useFeatureCodes, out bool useFeatureAttributes);
        // Only the feature attributes flagged true in the settings are passed on for copying.
        List<IAttributeBase> attrs = propertiesSettings.FeatureAttributes
          .Where(x => x.Value)
          .Select(x => x.Key)
          .ToList();

        foreach (ISnapIn target in targetObjects)
        {
          // The source appearing among its own targets is counted separately and never modified.
          if (target.SerialNumber == sourceObject.SerialNumber)
          {
            sameObjectCount++;
            continue;
          }

          // Unless matchAll is set, a target must have exactly the settings' EntityType as its
          // runtime type. A subclass counts as a mismatch.
          if (!matchAll && propertiesSettings.EntityType != target.GetType())
          {
            skippedCount++;
            continue;
          }

          bool changed = false;
          foreach (Guid propertyGuid in propertyGuids)
            changed |= PropertiesHelper.SetProperty(propertyGuid, sourceObject, target);

          if (useFeatureCodes)
            changed |= PropertiesHelper.SetFeatureCodes(sourceObject, target);

          if (useFeatureAttributes)
            changed |= PropertiesHelper.SetFeatureAttribute(sourceObject, target, attrs);

          if (changed)
            list.Add(target.SerialNumber);
        }
      }
      finally
      {
        worldView.PauseGraphicsCache(false);
      }

      int matchedCount = list.Count;
      // The remainder counts targets that were eligible but had nothing changed. For example, 10
      // targets with 1 being the source, 2 of the wrong type and 5 changed leaves 2.
      string message = FormatResult(matchedCount, skippedCount, sameObjectCount, targetCount - matchedCount - skippedCount - sameObjectCount);
      writeResult?.Invoke(message);
      return list;
    }

    /// <summary>
    /// Concatenates message fragments, leaving out any zero count except the first part, which is
    /// always either the changed or the not-changed text. For example, 0 matched and 3 skipped
    /// yields the not-changed text followed by the skipped text.
    /// </summary>
    private static string FormatResult(int matchedCount, int skippedCount, int sameObjectCount, int noPropsCount)
    {
      string result = "";
      string skipped = "";
      string sameObject = "";
      string noProps = "";

      if (matchedCount != 0)
        result = string.Format(StringTable.CommandLine_MatchProperties_Result_ObjectChanged, matchedCount.ToString());
      else
        result = StringTable.CommandLine_MatchProperties_Result_ObjectNotChanged;

      if (skippedCount != 0)
        skipped = string.Format(StringTable.CommandLine_MatchProperties_Result_ObjectSkipped, skippedCount.ToString());

      if (sameObjectCount != 0)
        sameObject = string.Format(StringTable.CommandLine_MatchProperties_Result_SameObjectSkipped, sameObjectCount.ToString());

      if (noPropsCount != 0)
        noProps = string.Format(StringTable.CommandLine_MatchProperties_Result_NoPropertiesToMatch, noPropsCount.ToString());

      return result + skipped + sameObject + noProps;
    }

    /// <summary>
    /// A single-keyword group whose initial state is set by Execute from the loaded settings.
    /// </summary>
    private KeywordGroup CreateMatchAllTypeKeyword(ICommandSettings settings)
    {
      IKeyword[] keywords = new Keyword[1]
      {
        new Keyword("", "", StringTable.CommandLine_MatchProperties_KeywordCaption_AllObjectType)
      };
      return new KeywordGroup(keywords, "", true);
    }

    private KeywordGroup CreateShowDialogKeyword(ICommandSettings settings)
    {
      IKeyword[] keywords = new Keyword[1]
      {
        new Keyword("", "", StringTable.CommandLine_MatchProperties_KeywordCaption_ShowDialog)
      };
      KeywordGroup option = new KeywordGroup(keywords, "", true);
      // The stored boolean sets whether the show-dialog keyword starts active. It defaults to on
      // when nothing is stored.
      if (settings.GetBoolean("", true))
        option.CurrentKeyword = option.Get("");
      else
        option.CurrentKeyword = null;
      return option;
    }

    public string Caption => StringTable.CommandLine_MatchProperties_Caption;

    public string HelpTopic => "Brimeto.Sdk.UI.Commands.CommandLine.MatchPropertiesCommand";

    public Action CommandCancelledAction
    {
      get => this.commandCancelledAction;
      set => this.commandCancelledAction = value;
    }

    public Feature[] LicenseCodes => MatchProperties.LicenseFeatures;

    public bool IsLicenseValid() => true;

    /// <summary>
    /// Mutable state shared between the Execute loop and the dialog and model-event callbacks,
    /// which can change it while a prompt is awaited.
    /// </summary>
    private sealed class MatchSession
    {
      public ICommandLineCommandPlatform platform;
      public bool canceledByProcess;
      public ISnapIn sourceEntity;
      public PropertiesManager propertiesManager;
      public PropertiesSetting propertiesSetting;
      public KeywordGroup matchAllTypeKeyword;
      public IProject project;
      public List<uint> matchedObjectSerials;
      public ICommandSettings setting;
      public KeywordGroup showDialogKeyword;

      internal void OnDialogClosed()
      {
        // Cancelling the input makes the awaited prompt return, and the flag tells the loop that
        // this cancel was not the user's.
        this.platform.CancelCurrentInput();
        this.canceledByProcess = true;
      }

      internal void OnEntityModified(EntityEventArgs args)
      {
        if (this.sourceEntity != null && args.EntitySerialNumber == this.sourceEntity.SerialNumber)
          this.propertiesManager.SetEntity(this.sourceEntity);
      }

      internal void OnEntityDeleted(EntityEventArgs args)
      {
        if (this.sourceEntity != null && args.EntitySerialNumber == this.sourceEntity.SerialNumber)
        {
          this.platform.CancelCurrentInput();
          this.sourceEntity = null;
          // The manager is ended here, and once more when the loop exits.
          this.propertiesManager.End();
        }
      }

      internal void AddMatchedSerial(uint serial)
      {
        // Adds to the list that Execute returns as its result.
        this.matchedObjectSerials.EnsureAdded(serial);
      }
    }

    private sealed partial class MatchRequest
    {
      /// <summary>
      /// One pass of the loop: the targets chosen for the session's current source.
      /// </summary>
      public List<ISnapIn> entitiesToMatch;
      public MatchSession session;
    }
  }
}
