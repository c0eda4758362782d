// Stand-in for Brimeto.Vce.Interfaces.Client.MandatoryContainers of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Client
{
    /// <summary>The containers every project holds (the world view is the default).</summary>
    public enum MandatoryContainers
    {
        WorldView = 0,
        Root = 1,
        Layers = 2,
        TextStyles = 3,
        LineStyles = 4,
        PointList = 5,
        CoordinateSystems = 6,
        OtherProjectEntityContainer = 7,
        AssignmentsContainer,
        InputModelRoot,
        Project,
        ProjectVariableCollection,
        ProjectVariables,
        ProjectVariablesContainer,
        RootLayerContainer,
        SelectionSetContainer,
    }
}
