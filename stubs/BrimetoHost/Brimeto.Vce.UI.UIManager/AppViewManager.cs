// Stand-in for the host application's view area manager: opens the view windows (classes marked [ViewWindow] with a Guid) and lists the open ones.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Brimeto.Vce.UI.Interfaces;

namespace Brimeto.Vce.UI.UIManager
{
    public class AppViewManager : IViewWindowManager, IViewActivationManager, IViewManager
    {
        private readonly List<ViewWindowBase> views = new List<ViewWindowBase>();

        public IViewWindow[] Views => views.ToArray<IViewWindow>();

        /// <summary>Creates the view window class of that Guid from the loaded assemblies; null when none has it.</summary>
        public IViewWindow AddViewWindow(Guid viewWindowId)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(LoadableTypes)
                .FirstOrDefault(t => IsViewWindowType(t) && !t.IsAbstract
                    && t.GetCustomAttribute<ViewWindowAttribute>() != null
                    && t.GetCustomAttribute<GuidAttribute>() is GuidAttribute guid && new Guid(guid.Value) == viewWindowId);
            if (type == null)
            {
                return null;
            }
            var view = (ViewWindowBase)Activator.CreateInstance(type);
            views.Add(view);
            ViewAdded?.Invoke(this, EventArgs.Empty);
            return view;
        }

        // A type whose fields name an assembly that is not here (WPF under Mono) is no view window that can open.
        private static bool IsViewWindowType(Type type)
        {
            try
            {
                return typeof(ViewWindowBase).IsAssignableFrom(type);
            }
            catch (TypeLoadException)
            {
                return false;
            }
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        /// <summary>The view the user works in: the one opened last.</summary>
        public ViewWindowBase ActiveView => views.LastOrDefault();

        IViewWindow IViewManager.ActiveView => ActiveView;

        private readonly Dictionary<Guid, Tuple<Guid[], Brimeto.Vce.GraphicsEngine.OverlayBag>> overlays = new Dictionary<Guid, Tuple<Guid[], Brimeto.Vce.GraphicsEngine.OverlayBag>>();

        /// <summary>The overlay bags drawn over the views, by bag id, with the ids of the views they are drawn in.</summary>
        public IReadOnlyDictionary<Guid, Tuple<Guid[], Brimeto.Vce.GraphicsEngine.OverlayBag>> Overlays => overlays;

        /// <summary>Draws the bag over the views of those ids (in place of a bag of the same id).</summary>
        public void AddOverlayGeometry(Guid[] viewIds, Brimeto.Vce.GraphicsEngine.OverlayBag bag)
        {
            overlays[bag.Id] = Tuple.Create(viewIds, bag);
        }

        public void RemoveOverlayGeometry(Guid bagId)
        {
            overlays.Remove(bagId);
        }

        /// <summary>How many times the view windows were asked to redraw.</summary>
        public int RefreshCount { get; private set; }

        /// <summary>Redraws the view windows (the stand-in's views draw nothing).</summary>
        public void RefreshViewWindows() => RefreshCount++;
            public event EventHandler ViewAdded;

        /// <summary>Takes the window off the open views.</summary>
        public void RemoveViewWindow(System.Windows.Forms.Form window) => views.RemoveAll(v => (object)v == window);
    
        /// <summary>Raised when another view becomes the active one.</summary>
        public event EventHandler ViewActivated;

        public void ActivateView(IViewWindow view) => ViewActivated?.Invoke(view, EventArgs.Empty);

        /// <summary>Closes the view window: it leaves the views.</summary>
        public void CloseViewWindow(IViewWindow window) => views.RemoveAll(v => ReferenceEquals(v, window));

        /// <summary>Gives a view's tab its colours (the stand-in draws no tabs).</summary>
        public void SetTabSettings(Infragistics.Win.UltraWinTabbedMdi.MdiTabSettings settings, System.Drawing.Color tabColor, System.Drawing.Color selectedTabColor, bool bold, bool update)
        {
            settings.TabColor = tabColor;
            settings.SelectedTabColor = selectedTabColor;
        }
    
        private static readonly List<WeakReference<AppViewManager>> managers = new List<WeakReference<AppViewManager>>();

        public AppViewManager()
        {
            managers.Add(new WeakReference<AppViewManager>(this));
        }

        /// <summary>The view managers of the application's windows (the host has one, the main window's).</summary>
        public static IEnumerable<AppViewManager> Managers
            => managers.Select(w => w.TryGetTarget(out var manager) ? manager : null).Where(m => m != null).ToList();
    }
}
