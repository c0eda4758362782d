/*
 * Deletes project entities from the command line. Execute needs an assumed project and takes the
 * deletable items from the global selection; if there are none, it asks the user to pick entities
 * through SelectObjectsToDelete. It then passes a deletion action to the observer, together with a
 * log string from GetLogInfo. DeleteObjects clears the selection and groups the entities by the
 * member manager that holds them. It removes each group while that view's graphics cache is
 * paused, marks the project for recompute, and then runs the delete command on any UI wrappers
 * that handle deletion themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.Results;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.Controls;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
  /// <summary>
  /// Command to delete Objects from the project.
  /// </summary>
  public class Delete : ICommandLineCommand, ILicense
  {
    private Action mCommandCancelledAction;

    /// <summary>
    /// Static list of license features, shared by every instance and exposed through LicenseCodes.
    /// </summary>
    public static Feature[] LicenseFeatures;

    public string ImageName => "Delete";
    public string Key => "Geomatics.Edit.Delete";
    public string CommandName => StringTable.CommandLine_Delete_CommandName;

    /// <summary>
    /// The method that is called to execute the command.
    /// </summary>
    public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
    {
      if (platform.ClientSupport.InputSettings.AssumedProject == null)
      {
        platform.WriteToConsole(StringTable.Delete_Execute_Project_required_to_delete);
        return null;
      }

      IProject project = platform.ClientSupport.InputSettings.AssumedProject;

      // Starts as an empty array, so the early returns give callers an empty result instead of
      // null.
      uint[] deletedObjectSerials = new uint[] { };
      try
      {
        List<ISnapIn> deletedObjects;

        // Null stands for an empty selection; the check below treats that the same as a selection
        // with nothing deletable, and both lead to the interactive prompt.
        if (platform.ClientSupport.GlobalSelection.Items.Empty)
        {
          deletedObjects = null;
        }
        else
        {
          deletedObjects = new List<ISnapIn>();

          foreach (ISnapIn item in platform.ClientSupport.GlobalSelection.Items)
          {
            if (IsDeletable(project, item))
              deletedObjects.Add(item);
          }
        }

        if (deletedObjects == null || !deletedObjects.Any())
        {
          deletedObjects = await SelectObjectsToDelete(platform);

          // Null means the prompt ended with Complete or the command is no longer running, so the
          // command stops with the empty array.
          if (deletedObjects == null)
            return deletedObjectSerials;
        }

        if (deletedObjects.Any())
        {
          // The deletion runs inside the observer's action. Execute returns whatever the captured
          // array holds when it reaches its return, so the result shows the deletion only if the
          // observer has run the action by then.
          observer.OnNext(() => { deletedObjectSerials = DeleteObjects(project, deletedObjects, () => { platform.ClientSupport.GlobalSelection.ClearSelection(); }, (a) => { platform.WriteToConsole(a); }, (a) => { return platform.ClientSupport.EntityWrapperFactory.Create(a); }); platform.WriteToConsole(string.Format(StringTable.Delete_Execute_NumberOfDeletedObjects, deletedObjectSerials.Count().ToString())); }, GetLogInfo(platform, deletedObjects.ToArray()));
        }
      }
      catch (Exception) { }
      // Any exception from selection or deletion is caught above, and the array is returned as it
      // stands.
      return deletedObjectSerials;
    }

    private static string GetLogInfo(ICommandLineCommandPlatform platform, ISnapIn[] deletedObjects)
    {
      // A single named entity logs as "TypeDescription:Name", or just its name if no wrapper is
      // created; a single unnamed project member logs its description. Any other case, such as
      // three entities, logs as "3:" followed by the deleted-objects text.
      if (deletedObjects.Length == 1)
      {
        var firstObject = deletedObjects[0];
        var named = firstObject as IName;
        if (named != null)
        {
          var wrapper = platform.ClientSupport.EntityWrapperFactory.Create(firstObject);
          if (wrapper != null)
          {
            return wrapper.TypeDescription + ":" + named.Name;
          }
          return named.Name;
        }

        var member = firstObject as IProjectMember;
        if (member != null)
          return member.Description;
      }

      return deletedObjects.Length.ToString() + ":" + StringTable.CommandLine_Delete_GetLogInfo_Objects_deleted;
    }

    private async static Task<List<ISnapIn>> SelectObjectsToDelete(ICommandLineCommandPlatform platform)
    {
      IProject project = platform.ClientSupport.InputSettings.AssumedProject;

      // Returns null without prompting once the command has stopped running.
      if (!platform.CommandRunning)
        return null;

      var response = await platform.GetEntityCollection(StringTable.CommandLine_Delete_Prompt_SelectToDelete, (metm) =>
      {
        // The validity callback looks up each candidate through the project's concordance and
        // accepts it only if it is deletable. The second predicate is true when at least one
        // selected member is deletable.
        metm.IsEntityValidCallback = (m => { return IsDeletable(project, ((IProjectInternals)project).Concordance.Lookup(m)); });
      }, (metm) => { return (metm.SelectedMembers(platform.ClientSupport.InputSettings.AssumedProject).Cast<ISnapIn>().Any(n => IsDeletable(project, n))); }, null, true);

      var selectedObjects = new List<ISnapIn>();

      // Complete carries no entities and is reported as null; Continue carries the picks, which
      // are filtered again. Any other status throws, and Execute catches it.
      if (response.Status == PlatformResult.Complete)
      {
        return null;
      }
      else if (response.Status == PlatformResult.Continue)
      {
        foreach (ISnapIn memberOrCollection in response.Value)
        {
          if (IsDeletable(project, memberOrCollection))
            selectedObjects.Add(memberOrCollection);
        }

        return selectedObjects;
      }
      else
      {
        throw new Exception("Unexpected result type from entity selection");
      }
    }

    /// <summary>
    /// Deletes the objects from the datamodel
    /// </summary>
    /// <param name="project"></param>
    /// <param name="entitiesToDelete">Entities to delete</param>
    /// <param name="clearGlobalSelection">the function to clear the global selection</param>
    /// <param name="showErrorMessage">the function to show an error message</param>
    /// <param name="createWrapper">function that creates a ui entity wrapper</param>
    /// <returns>Serial numbers of the objects that were deleted</returns>
    public static uint[] DeleteObjects(IProject project, IEnumerable<ISnapIn> entitiesToDelete, Action clearGlobalSelection, Action<string> showErrorMessage, Func<ISnapIn, IUIEntityWrapper> createWrapper)
    {
      bool changed = false;
      var deletedObjectSerials = new List<uint>();

      if (clearGlobalSelection != null)
      {
        // The selection is cleared before any entity is removed.
        clearGlobalSelection();
      }

      var projectMemberManagers = new List<(IMemberManagement projectMember, List<ISnapIn> snapInsToDelete)>();
      var transact = project.GetMemberContainer(MandatoryContainers.WorldView) as WorldView;

      var additionalOperations = new List<IUIEntityWrapper>();

      foreach (var entityToDelete in entitiesToDelete)
      {
        var limitBox = entityToDelete as LimitBox;
        var limitBox2d = entityToDelete as LimitBox2d;
        // A limit box that uses a proxy is detached from the world view's observers and removed
        // from the concordance directly. It then still goes through the wrapper and parent
        // handling below.
        if ((limitBox != null && limitBox.UsingProxy) || (limitBox2d != null && limitBox2d.UsingProxy))
        {
          ((IProjectInternals)project).Concordance.RemoveObserver(entityToDelete.SerialNumber, transact.SerialNumber);
          ((IProjectInternals)project).Concordance.Remove(entityToDelete.SerialNumber);
          changed = true;
        }

        var wrapper = createWrapper == null ? null : createWrapper(entityToDelete);

        // An entity whose wrapper can run the delete command skips the parent removal and adds no
        // serial. Only one wrapper per wrapper type is kept, so the command runs once per type, at
        // the end.
        if (wrapper is ICommandControl && ((ICommandControl)wrapper).CanExecute(DeleteEntityCommandKey.Key))
        {
          if (!additionalOperations.Any((a => a.GetType() == wrapper.GetType())))
            additionalOperations.Add(wrapper);

          continue;
        }

        // The parent is the entity's site, or failing that its composite container; an entity with
        // neither is neither removed nor counted.
        var parentCollection = ((IProjectEntity)entityToDelete).GetSite() as IMemberManagement;

        if (parentCollection == null)
        {
          var parent = entityToDelete as ICompositeContainerMember;
          if (parent != null)
          {
            parentCollection = parent.CompositeContainer;
          }
        }

        if (parentCollection != null)
        {
          // Parents are matched by serial number. The differing fallbacks (0 and 1) keep two
          // parents that are not ISnapIn from matching each other.
          var pair = projectMemberManagers.FirstOrDefault(a => (((a.projectMember as ISnapIn)?.SerialNumber ?? 0) == ((parentCollection as ISnapIn)?.SerialNumber ?? 1)));

          // FirstOrDefault yields the default tuple when no group exists yet. The new tuple shares
          // its list with the stored entry, so adding through pair fills the stored group.
          if (pair.Equals(default((IMemberManagement, List<ISnapIn>))))
          {
            projectMemberManagers.Add(pair = (parentCollection, new List<ISnapIn>()));
          }

          pair.snapInsToDelete.Add(entityToDelete);

          changed = true;
        }
      }

      foreach (var pair in projectMemberManagers)
      {
        var parent = pair.projectMember;
        try
        {
          // If we are the view, find the context. Otherwise assume the parent is a view
          var ctx = parent as ViewContainerBase;
          // A parent that is not itself a view gets its view through its view site.
          if (ctx == null)
          {
            var si = parent as ISnapIn;
            if (si != null)
            {
              si.GetViewSite(out var viewSite);
              ctx = viewSite as ViewContainerBase;
            }
          }

          try
          {
            // Caching is paused for the whole batch; the finally block resumes it even if a
            // removal throws.
            if (ctx != null)
              ctx.PauseGraphicsCache(true);

            foreach (var child in pair.snapInsToDelete)
            {
              var childSerNum = child.SerialNumber;
              if (parent.Contains(childSerNum))
              {
                parent.Remove(childSerNum);
              }

              // The serial is recorded even when the parent no longer contains the child.
              deletedObjectSerials.Add(childSerNum);
            }
          }
          finally
          {
            if (ctx != null)
              ctx.PauseGraphicsCache(false);
          }
        }
        catch (ObjectDisposedException) { }
        catch (NullReferenceException) { }
      }

      if (changed)
        ResultContainer.ProvideResultContainer(project).ProjectNeedsRecompute = true;

      if (additionalOperations.Count > 0)
      {
        foreach (var wrapper in additionalOperations)
        {
          // The delete command is called through reflection on a public method named Execute, with
          // the command key as its argument. A non-empty string result is shown as an error
          // message.
          var deleteMethod = wrapper.GetType().GetMethod("Execute");
          if (deleteMethod != null)
          {
            var values = new object[] { DeleteEntityCommandKey.Key };
            var result = (string)deleteMethod.Invoke(wrapper, values);
            if (!string.IsNullOrEmpty(result) && showErrorMessage != null)
            {
              showErrorMessage(result);
            }
          }
        }
      }

      return deletedObjectSerials.ToArray();
    }

    private static bool IsDeletable(IProject project, ISnapIn snapIn)
    {
      // Any IProjectEntity counts as deletable, which DeleteObjects relies on when it casts to
      // IProjectEntity to find the entity's site.
      return snapIn is IProjectEntity;
    }

    public string Caption => StringTable.CommandLine_Delete_Caption;
    public string HelpTopic => Contextids.Geomatics_Edit_Delete;

    public Action CommandCancelledAction
    {
      get
      {
        return mCommandCancelledAction;
      }
      set
      {
        mCommandCancelledAction = value;
      }
    }

    public Feature[] LicenseCodes => LicenseFeatures;
    /// <summary>
    /// The license check always passes.
    /// </summary>
    public bool IsLicenseValid() => true;
  }
}
