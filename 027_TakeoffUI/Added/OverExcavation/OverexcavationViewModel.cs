// 027's own over-excavation view model, which the over-excavation command, its one caller, uses. It holds what the
// panel edits (the output surface's name, the boundaries, the depths beneath existing and finish ground, the stratum
// limit, the template and the reference surfaces), checks it on OK, finds or makes the output surface, and keeps the
// boundaries as the takeoff's over-excavation objects. OK hands over to the command's save; cancel closes the command.
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Takeoff.UI.OverExcavation
{
  public class OverexcavationViewModel : IDisposable
  {
    private readonly IMessageBoxService messageBoxService;
    private readonly IGlobalSelection globalSelection;
    private readonly ICommandSettings commandSettings;
    private readonly Func<IObserver<string>, CancellationToken, Task<bool>> save;
    private readonly Action close;

    public OverexcavationViewModel(IMessageBoxService messageBoxService, Project project, IGlobalSelection globalSelection,
      ICommandSettings commandSettings, Func<IObserver<string>, CancellationToken, Task<bool>> save, Action close)
    {
      this.messageBoxService = messageBoxService;
      CyrarexProject = project;
      this.globalSelection = globalSelection;
      this.commandSettings = commandSettings;
      this.save = save;
      this.close = close;
    }

    public Project CyrarexProject { get; private set; }

    public string HelpFile { get; set; }

    public string HelpTopic { get; set; }

    /// <summary>The name of the surface the over-excavation is made into.</summary>
    public string GeneratedSurfaceName { get; set; } = string.Empty;

    /// <summary>The boundaries (closed lines) inside which the ground is over-excavated.</summary>
    public List<uint> SelectedBoundarySerials { get; set; } = new List<uint>();

    /// <summary>Whether the takeoff's own existing and design surfaces are the reference surfaces.</summary>
    public bool UseTakeoffReportSurfaces { get; set; }

    public uint OverexcavationSurfaceSerialNumber { get; set; }

    public uint ReferenceExistingSurfaceSerialNumber { get; set; }

    public uint ReferenceFinishSurfaceSerialNumber { get; set; }

    /// <summary>The depths beneath the original ground (least and most) and beneath the finish surface.</summary>
    public double MinimumBeneathOriginalGround { get; set; }

    public double MaximumBeneathOriginalGround { get; set; }

    public double SpecifiedOverExcavationFinishDepth { get; set; }

    /// <summary>Whether the over-excavation stops at the top of a stratum, and that stratum's surface.</summary>
    public bool LimitToTopOfStratum { get; set; }

    public uint SelectedStrataSerial { get; set; }

    public uint SelectedTemplateSerial { get; set; }

    /// <summary>What the panel's OK checks: an output name, a boundary, and depths that are not negative with the most beneath
    /// the original ground not less than the least.</summary>
    public ValidationResult ValidateOnOK()
    {
      if (string.IsNullOrWhiteSpace(GeneratedSurfaceName))
        return new ValidationResult(AssemblyContext.GetResourceString("OX_Error_NoOutputSurfaceName", true), new[] { nameof(GeneratedSurfaceName) });
      if (SelectedBoundarySerials == null || SelectedBoundarySerials.Count == 0)
        return new ValidationResult(AssemblyContext.GetResourceString("OX_Error_NoBoundaries", true), new[] { nameof(SelectedBoundarySerials) });
      if (MinimumBeneathOriginalGround < 0 || MaximumBeneathOriginalGround < MinimumBeneathOriginalGround || SpecifiedOverExcavationFinishDepth < 0)
        return new ValidationResult(AssemblyContext.GetResourceString("OX_Error_Depths", true), new[] { nameof(MinimumBeneathOriginalGround) });
      return ValidationResult.Success;
    }

    /// <summary>Whether the output name can't be a file's name: valid tells whether it can, filename gives the name or why not.</summary>
    public bool InvalidOutputFileName(out bool valid, out string filename)
    {
      string name = (GeneratedSurfaceName ?? string.Empty).Trim();
      valid = name.Length > 0 && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
      filename = valid ? name : string.Format(AssemblyContext.GetResourceString("OX_Error_InvalidOutputName", true), name);
      return !valid;
    }

    /// <summary>The output surface in the world view: the over-excavation surface of that name, made when there is none (or
    /// put in place of a surface of another kind when asked to replace it). A surface of another kind of that name is given
    /// back with a message, and nothing is made.</summary>
    public IModel3D EnsureOverExcavationSurfaceExists(bool replace, out string message)
    {
      message = string.Empty;
      var world = (WorldView)CyrarexProject.GetMemberContainer(MandatoryContainers.WorldView);
      string name = (GeneratedSurfaceName ?? string.Empty).Trim();
      Model3D existing = Model3D.FindName(world, name);
      if (existing is OverExcavationSurface surface)
        return surface;
      if (existing != null)
      {
        if (!replace)
        {
          message = string.Format(StringTable.OX_WrongTypeOutputSurfaceExists, name);
          return existing;
        }
        world.Remove(existing.SerialNumber);
      }
      surface = world.Add<OverExcavationSurface>();
      surface.Name = name;
      return surface;
    }

    /// <summary>Keeps the boundaries as the takeoff's over-excavation objects (none when cleared) and gives them back.</summary>
    public ISelectionOfEntities UpdateTakeoffUserSelection(bool clear)
    {
      var boundaries = new OverExcavationCmd.RelatedEntities(clear ? new List<uint>() : SelectedBoundarySerials);
      TakeoffSettings.ProvideObject(CyrarexProject).OverExcavationObjects = boundaries;
      return boundaries;
    }

    /// <summary>The panel's OK: the command's save.</summary>
    public Task<bool> Ok() => save(null, CancellationToken.None);

    /// <summary>The panel's cancel: the command closes.</summary>
    public void Cancel() => close();

    public void Dispose()
    {
      CyrarexProject = null;
    }
  }
}
