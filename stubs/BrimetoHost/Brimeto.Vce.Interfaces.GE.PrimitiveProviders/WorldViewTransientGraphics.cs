// Stand-in for Brimeto.Vce.Interfaces.GE.PrimitiveProviders.WorldViewTransientGraphics of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.GE.PrimitiveProviders
{
    public class WorldViewTransientGraphics
    {
        private static readonly Dictionary<object, WorldViewTransientGraphics> instances = new Dictionary<object, WorldViewTransientGraphics>();
        private readonly List<DirectRefresh> drawers = new List<DirectRefresh>();

        /// <summary>The transient graphics drawn over the world views of the project.</summary>
        public static WorldViewTransientGraphics Instance(Brimeto.Vce.Interfaces.Client.IProject project)
        {
            object key = (object)project ?? typeof(WorldViewTransientGraphics);
            lock (instances)
            {
                if (!instances.TryGetValue(key, out var graphics))
                    instances[key] = graphics = new WorldViewTransientGraphics();
                return graphics;
            }
        }

        /// <summary>Adds the drawer unless it is there already.</summary>
        public void EnsureAdded(DirectRefresh drawer)
        {
            if (!drawers.Contains(drawer)) drawers.Add(drawer);
        }

        /// <summary>Removes the drawer; the views redraw without it (no views here).</summary>
        public void EnsureRemovedAndInvalidate(DirectRefresh drawer, bool invalidate)
        {
            drawers.Remove(drawer);
        }

        /// <summary>How many times the views were asked to draw the transient graphics again.</summary>
        public int InvalidateCount { get; private set; }

        /// <summary>The drawers the views call for the transient graphics.</summary>
        public IReadOnlyList<DirectRefresh> Drawers => drawers;

        public void EnsureAddedAndInvalidate(DirectRefresh drawer, bool invalidate)
        {
            EnsureAdded(drawer);
            Invalidate(invalidate);
        }

        public void Invalidate(bool invalidate)
        {
            if (invalidate) InvalidateCount++;
        }

        public void EnsureRemoved(DirectRefresh drawer) => drawers.Remove(drawer);

        /// <summary>Whether the views stop drawing the transient graphics (while a command works on the model).</summary>
        public bool Paused { get; private set; }

        public void Pause() => Paused = true;

        public void Unpause() => Paused = false;

        /// <summary>Adds the drawer; with direct access the views redraw at once (here: counted as asked to draw again).</summary>
        public void EnsureAddedAndInvalidate(DirectRefresh drawer, bool directAccess, bool invalidate = true)
            => EnsureAddedAndInvalidate(drawer, directAccess || invalidate);

        /// <summary>Removes the drawer; the views redraw without it (no views here).</summary>
        public void EnsureRemovedAndInvalidate(DirectRefresh drawer, bool directAccess, bool invalidate = true)
            => EnsureRemovedAndInvalidate(drawer, directAccess || invalidate);
    }
}
