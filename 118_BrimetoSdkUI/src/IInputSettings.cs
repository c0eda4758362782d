/*
 * Shared cursor and snap input state: pick aperture, grips, colors, running and ortho snaps, the
 * assumed project and view, and helper-command launching. Aperture and running-snap changes are
 * announced through events. The assumed project is also published through two observables, one for
 * the changing moment and one for the changed moment.
 */
using System;
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    public interface IInputSettings
    {
        ISnapCommand[] SnapCommandList { get; set; }
       
        CyrarexTheme Theme { get; }
        IObservable<IProject> AssumedProjectObservable { get; }
        IObservable<IProject> AssumedProjectChangingObservable { get; }
        IProject AssumedProject { get; }
        
        /// <summary>
        /// Returns an IDisposable, so the wait cursor can be scoped with a using block.
        /// </summary>
        IDisposable ShowWaitCursor();
      
        int PickAperture { get; set; }
      
        bool UseEntityGrips { get; set; }
        
        bool DisplayElevationInSelectedList { get; set; }
        
        bool RunningSnapsUsePicking { get; }
        
        Color BackgroundColor { get; set; }
        
        Color CursorColor { get; set; }
       
        SnapMode[] RunningSnaps { get; }
       
        bool OverrideEntityGrips { get; set; }
        
        bool DynamicPixelPickCursor { get; set; }
       
        /// <summary>
        /// Write-only, so callers can set this flag but never read it back through this contract.
        /// </summary>
        bool ClearVisualSnaps { set; }
       
        bool CoordinateEditorWithPixelPickerMode { get; }
       
        bool SelectPolygonsByFace { get; set; }
        
        IViewSupportsCursor AssumedCursorSupportingView { get; }

        bool OverrideHighlightLinesOnMove { get; set; }
        
        Color HighlightColor { get; }
        
        OrthoSnapModes RunningOrthoSnapMode { get; set; }

        OrthoSnapModes OrthoSnapMode { get; }
      
        ISubcommandLauncher CommandLauncher { get; }

       
        event EventHandler PickApertureChanged;

        /// <summary>
        /// Takes an explicit snap-mode array, unlike the parameterless RunningSnapsUsePicking
        /// property.
        /// </summary>
        bool SnapsUsePicking(SnapMode[] overrides);
       
        event EventHandler PixelPickApertureChanged;
        event EventHandler RunningSnapsChanged;
       
        SnapMode[] ValidateSnaps(SnapMode[] value);
        
        /// <summary>
        /// The params array lets a caller pass any number of extra arguments along with the helper
        /// command.
        /// </summary>
        void LaunchHelperCommand(string quickselect, EventHandler action, params object[] parameters);
      
        System.Collections.Generic.IEnumerable<Brimeto.Sdk.UserInterfaces.IMenuItemController> GetSelectionDependentContextVerbs(Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor sendingView, System.Drawing.Point clickPosition, ICollectionOfEntities alternateSelection);
       
        Action<uint> PostFilterAction { get; set; }
    }
}
