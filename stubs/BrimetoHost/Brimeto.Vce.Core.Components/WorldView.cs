// Stand-in for Brimeto.Vce.Core.Components.WorldView of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Core.Components
{
    /// <summary>The container of what the views show.</summary>
    public partial class WorldView : ComponentMemberContainer, Brimeto.Vce.Interfaces.Client.IWorldView
    {
        public WorldView(uint serialNumber) : base(serialNumber) { }
        public LineMarkingSettings LineMarkingSettings { get; } = new LineMarkingSettings();

        /// <summary>How many callers have paused the graphics cache; it rebuilds when the last one resumes.</summary>
        public int GraphicsCachePauseCount { get; private set; }

        public void PauseGraphicsCache(bool isPaused)
        {
            GraphicsCachePauseCount = isPaused ? GraphicsCachePauseCount + 1 : Math.Max(0, GraphicsCachePauseCount - 1);
        }

        /// <summary>Whether views draw every line solid, whatever its line style.</summary>
        public bool ShowAllLinesAsSolid { get; set; }
        /// <summary>How the plan view draws its grid lines and scale bar.</summary>
        public Brimeto.Vce.Graphics.GridLines GridLines { get; } = new Brimeto.Vce.Graphics.GridLines();

        /// <summary>The coordinate system the world view's coordinates are in (the project's grid).</summary>
        public Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition CoordinateSystemDefinition => Brimeto.Vce.Core.GridCoordinateSystem.Instance;

        /// <summary>The plot scale (world units per sheet unit).</summary>
        public double PlotScale { get; set; } = 1.0;
    }
}
